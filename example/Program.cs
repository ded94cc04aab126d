/*
 * Exercises the library from a caller's side and prints only counts and booleans. Main first asks
 * the package definitions for the core package of each platform. It then resolves a cloner through
 * LazyTypeResolvedPlatform over a container that registers DefaultObjectCloner. Finally it builds
 * an application twice, each time with a different resources proxy. Each Run registers its proxy
 * as the container's IResourcesProxy, lets AddAce and AddAceUI queue their callbacks on
 * Application, and only then calls Build, which runs those callbacks against the same object
 * acting as context and resources builder.
 */
using System;
using System.Collections.Generic;
using Ace.Platform;
using Ace.ResourceLoading;
using Microsoft.Extensions.DependencyInjection;

namespace Example
{
    /// <summary>
    /// Uses the library as its callers do and prints counts only, never the library's strings.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            foreach (var platform in new[] { PlatformTypeEnum.Browser, PlatformTypeEnum.NodeHTTP })
            {
                var core = CommonPlatformPackageDefinitions.GetAceFrameworkPackage(platform);
                // PackageResource is typed as IResourceDefinition; the cast is needed to read
                // Dependencies and throws InvalidCastException if another implementation comes
                // back.
                var package = (ResourceDefinition)core.PackageResource;
                Console.WriteLine($"{platform} core package: {core.Resources.Count} resources, the package depends on {package.Dependencies.Count}");
            }

            var services = new ServiceCollection().AddTransient<IObjectCloner, DefaultObjectCloner>().BuildServiceProvider();
            var platformServices = new LazyTypeResolvedPlatform(services);
            var original = new[] { 1, 2, 3 };
            // DeepClone returns object, so the copy is cast back to int[].
            var copy = (int[])platformServices.Cloner.DeepClone(original);
            // string.Join compares the two arrays by contents, as the text 1,2,3.
            Console.WriteLine($"Cloned array: new object {!ReferenceEquals(original, copy)}, same contents {string.Join(",", copy) == string.Join(",", original)}");

            // Browser matches the platform Run builds for; keyed by its own id, this is the case
            // in which the tests expect AddAce to add only the id and no package.
            var known = CommonPlatformPackageDefinitions.GetAceFrameworkPackage(PlatformTypeEnum.Browser).PackageResource;
            Run("Empty resources proxy", new Proxy());
            Run("Proxy that knows the core package", new Proxy { { known.Id, known } });
        }

        private static void Run(string title, Proxy proxy)
        {
            // The proxy is registered as a singleton instance, so whatever resolves
            // IResourcesProxy from these services gets this very dictionary.
            var application = new Application(new ServiceCollection().AddSingleton<IResourcesProxy>(proxy).BuildServiceProvider());
            application.AddAce().AddAceUI();
            // Callbacks run only here; calling Build before AddAce would leave Packages and Ids
            // empty.
            application.Build(PlatformTypeEnum.Browser);
            Console.WriteLine($"{title}: {application.Packages.Count} packages added, {application.Ids.Count} package ids added");
        }

        private class Proxy : Dictionary<string, IResourceDefinition>, IResourcesProxy
        {
            public IResourceDefinition GetByIdOrDefault(string id)
            {
                // Returns null for an unknown id, as IResourcesProxy requires, where the indexer
                // would throw.
                return this.GetValueOrDefault(id);
            }
        }

        /// <summary>
        /// The application builder, its context and its resources builder, in one class.
        /// </summary>
        private class Application : IApplicationBuilder, IRequiredResourcesContext, IRequiredResourcesBuilder
        {
            /// <summary>
            /// Callbacks queued by ConfigureRequiredResources, kept in registration order until
            /// Build.
            /// </summary>
            private readonly List<Action<IRequiredResourcesContext, IRequiredResourcesBuilder>> _callbacks = new List<Action<IRequiredResourcesContext, IRequiredResourcesBuilder>>();

            public Application(IServiceProvider services)
            {
                this.Services = services;
            }

            public PlatformTypeEnum PlatformType { get; private set; }
            public IServiceProvider Services { get; private set; }
            public List<ResourcePackage> Packages { get; } = new List<ResourcePackage>();
            public List<string> Ids { get; } = new List<string>();

            public IApplicationBuilder ConfigureRequiredResources(Action<IRequiredResourcesContext, IRequiredResourcesBuilder> configure)
            {
                this._callbacks.Add(configure);
                return this;
            }

            public void Build(PlatformTypeEnum platformType)
            {
                // Set before the callbacks run, because they read the platform from this same
                // object as their context.
                this.PlatformType = platformType;
                this._callbacks.ForEach(callback => callback(this, this));
            }

            public void AddDependencyResource(ResourcePackage package)
            {
                this.Packages.Add(package);
            }

            public void AddDependencyResourceById(string id)
            {
                this.Ids.Add(id);
            }
        }
    }
}
