using System;

namespace Ace.ResourceLoading
{
    /// <summary>
    /// Builds an application. Implemented by the library's caller, which runs the callbacks for the
    /// platform it builds.
    /// </summary>
    public interface IApplicationBuilder
    {
        IApplicationBuilder ConfigureRequiredResources(Action<IRequiredResourcesContext, IRequiredResourcesBuilder> configure);
    }
}
