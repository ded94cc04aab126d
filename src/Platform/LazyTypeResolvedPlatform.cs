/*
 * Exposes the serialiser and the cloner as services taken from a service provider on first access
 * and then cached per type. After the first successful resolution, each property returns that same
 * instance.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace Ace.Platform
{
    public class LazyTypeResolvedPlatform : IPlatform
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly Dictionary<Type, object> _resolvedCache;

        public LazyTypeResolvedPlatform(IServiceProvider provider)
        {
            this._serviceProvider = provider;
            this._resolvedCache = new Dictionary<Type, object>();
        }

        public IObjectSerialiser Serialiser => this.GetLazyResolvedType<IObjectSerialiser>();
        public IObjectCloner Cloner => this.GetLazyResolvedType<IObjectCloner>();

        private T GetLazyResolvedType<T>() where T : class
        {
            Type type = typeof(T);
            
            if (this._resolvedCache.ContainsKey(type))
            {
                return (T)this._resolvedCache[type];
            }
                
            // GetRequiredService throws when the type is not registered. A missing registration
            // therefore shows up on the first property read rather than in the constructor, and
            // nothing is cached for that type.
            var resolved = (T)this._serviceProvider.GetRequiredService(type);
                
            if (resolved != null)
            {
                this._resolvedCache[type] = resolved;
            }

            return resolved;
        }
    }
}
