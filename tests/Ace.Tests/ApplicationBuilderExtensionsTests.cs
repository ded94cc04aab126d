/*
 * Tests AddAce and AddAceUI through a hand-written Application that queues the callbacks they
 * register and runs them on Run. That one object acts as context, resources builder and resources
 * proxy at once. Each test registers, runs, then checks which packages and which ids reached the
 * builder. Known decides whether the proxy reports the core package as already present.
 */
using System;
using System.Collections.Generic;
using Ace.Platform;
using Ace.ResourceLoading;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ace.Tests
{
    public class ApplicationBuilderExtensionsTests
    {
        /// <summary>
        /// The caller's side: the application builder, its context, its resources builder and the
        /// resources proxy, in one class that runs its callbacks for NodeHTTP.
        /// </summary>
        private class Application : IApplicationBuilder, IRequiredResourcesContext, IRequiredResourcesBuilder, IResourcesProxy
        {
            /// <summary>
            /// Backs GetByIdOrDefault; any id missing here makes the proxy return null.
            /// </summary>
            public readonly Dictionary<string, IResourceDefinition> Known = new Dictionary<string, IResourceDefinition>();
            public readonly List<ResourcePackage> Packages = new List<ResourcePackage>();
            public readonly List<string> Ids = new List<string>();
            private readonly List<Action<IRequiredResourcesContext, IRequiredResourcesBuilder>> _callbacks = new List<Action<IRequiredResourcesContext, IRequiredResourcesBuilder>>();

            public Application()
            {
                // The instance registers itself, so anything resolving IResourcesProxy from
                // Services reads Known on this same object.
                this.Services = new ServiceCollection().AddSingleton<IResourcesProxy>(this).BuildServiceProvider();
            }

            /// <summary>
            /// Fixed to NodeHTTP, which is why Core below is built for NodeHTTP.
            /// </summary>
            public PlatformTypeEnum PlatformType => PlatformTypeEnum.NodeHTTP;
            public IServiceProvider Services { get; }

            public IApplicationBuilder ConfigureRequiredResources(Action<IRequiredResourcesContext, IRequiredResourcesBuilder> configure)
            {
                this._callbacks.Add(configure);
                return this;
            }

            public void Run()
            {
                this._callbacks.ForEach(callback => callback(this, this));
            }

            public void AddDependencyResource(ResourcePackage package) => this.Packages.Add(package);
            public void AddDependencyResourceById(string id) => this.Ids.Add(id);
            public IResourceDefinition GetByIdOrDefault(string id) => this.Known.GetValueOrDefault(id);
        }

        private static readonly ResourcePackage Core = CommonPlatformPackageDefinitions.GetAceFrameworkPackage(PlatformTypeEnum.NodeHTTP);

        [Fact]
        public void AddAceAddsTheCorePackageForTheContextPlatformAndItsId()
        {
            var application = new Application();
            application.AddAce();
            application.Run();

            var package = Assert.Single(application.Packages);
            Assert.Equal(Core.PackageResource.Id, package.PackageResource.Id);
            // Resources are compared by id and in order, not by reference.
            Assert.Equal(Core.Resources.ConvertAll(resource => resource.Id), package.Resources.ConvertAll(resource => resource.Id));
            // The id is expected as well as the package, not instead of it.
            Assert.Equal(new[] { Core.PackageResource.Id }, application.Ids);
        }

        [Fact]
        public void AddAceAddsOnlyTheIdWhenTheProxyKnowsTheCorePackage()
        {
            var application = new Application();
            application.Known[Core.PackageResource.Id] = Core.PackageResource;
            application.AddAce();
            application.Run();

            // With the core package known, nothing is added as a package, yet its id still is.
            Assert.Empty(application.Packages);
            Assert.Equal(new[] { Core.PackageResource.Id }, application.Ids);
        }

        [Fact]
        public void AddAceUIAddsTheUIPackageAndNotTheCorePackage()
        {
            var ui = CommonPlatformPackageDefinitions.GetAceUIPackage(PlatformTypeEnum.NodeHTTP);
            var application = new Application();
            application.AddAceUI();
            application.Run();

            // Only the UI package and its id are expected; AddAceUI adds neither the core package
            // nor its id.
            var package = Assert.Single(application.Packages);
            Assert.Equal(ui.PackageResource.Id, package.PackageResource.Id);
            Assert.Equal(new[] { ui.PackageResource.Id }, application.Ids);
        }
    }
}
