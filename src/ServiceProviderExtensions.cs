using System;
using Microsoft.Extensions.DependencyInjection;

namespace Ace
{
    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// Resolves T through the container and throws when it is not registered.
        /// </summary>
        public static T GetRequiredServiceAsT<T>(this IServiceProvider serviceProvider)
        {
            return (T)serviceProvider.GetRequiredService(typeof(T));
        }
    }
}
