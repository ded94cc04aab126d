/*
 * Checks the package definitions and PlatformPackageBuilder through the resources a build returns,
 * read back as ResourceDefinition. The helpers select file resources by their Type, which is the
 * folder name the tests pass, so order and membership can be compared by name. The tests cover
 * which libraries each platform's core package holds and the dependency on the core package. They
 * also cover name validation, the order a build lists resources in, platform filtering, and reuse
 * of one builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ace.Platform;
using Ace.Platform.Packages;
using Ace.ResourceLoading;
using Ace.Strings;
using Xunit;

namespace Ace.Tests
{
    public class PackageTests
    {
        private static List<ResourceDefinition> Resources(ResourcePackage package)
        {
            // Cast runs when ToList enumerates; any resource that is not a ResourceDefinition
            // throws InvalidCastException there.
            return package.Resources.Cast<ResourceDefinition>().ToList();
        }

        private static List<string> FileNames(ResourcePackage package, string folder)
        {
            // Keeps build order, so index 0 is the first file resource of that folder.
            return Resources(package).Where(resource => resource.Type == folder).Select(resource => resource.Name).ToList();
        }

        [Fact]
        public void CorePackageHoldsTheLibrariesOfItsPlatformOnly()
        {
            var browser = new[] { StringTable.GetStringEntry11(), StringTable.GetStringEntry14(), StringTable.GetStringEntry18(), StringTable.GetStringEntry25() };
            var node = new[] { StringTable.GetStringEntry12(), StringTable.GetStringEntry15(), StringTable.GetStringEntry19(), StringTable.GetStringEntry26() };
            // Each platform is paired with the folder its files are typed with, its own library
            // names and the other platform's library names.
            var builds = new[]
            {
                (PlatformTypeEnum.Browser, StringTable.GetClientResourceFolder(), browser, node),
                (PlatformTypeEnum.NodeHTTP, StringTable.GetSharedResourceFolder(), node, browser)
            };

            foreach (var (platform, folder, own, other) in builds)
            {
                var package = CommonPlatformPackageDefinitions.GetAceFrameworkPackage(platform);
                var files = FileNames(package, folder);

                Assert.Equal(StringTable.GetExecutableResourceName(), files[0]);
                // Twenty file resources are expected in the folder, with the executable first.
                Assert.Equal(20, files.Count);
                Assert.All(own, name => Assert.Contains(name, files));
                Assert.All(other, name => Assert.DoesNotContain(name, files));
            }
        }

        [Fact]
        public void EveryOtherDefinitionDependsOnTheCorePackage()
        {
            // The core id comes from the NodeHTTP build and is compared with Browser builds below,
            // so the id is expected not to depend on the platform.
            var coreId = CommonPlatformPackageDefinitions.GetAceFrameworkPackage(PlatformTypeEnum.NodeHTTP).PackageResource.Id;
            var definitions = new Func<PlatformTypeEnum, ResourcePackage>[]
            {
                CommonPlatformPackageDefinitions.GetAceAnnouncementsModalsPackage,
                CommonPlatformPackageDefinitions.GetAceUIPackage,
                CommonPlatformPackageDefinitions.GetAceAnalyticsPackage,
                CommonPlatformPackageDefinitions.GetAceMessagingPackage
            };

            foreach (var definition in definitions)
            {
                var package = (ResourceDefinition)definition(PlatformTypeEnum.Browser).PackageResource;
                // The core package is expected as the last dependency of each package.
                Assert.Equal(coreId, package.Dependencies.Last());
            }
        }

        [Fact]
        public void NodeBuildOfAnnouncementsModalsHasItsFirstTwoLibrariesOnly()
        {
            var package = CommonPlatformPackageDefinitions.GetAceAnnouncementsModalsPackage(PlatformTypeEnum.NodeHTTP);

            Assert.Equal(new[] { StringTable.GetStringEntry30(), StringTable.GetStringEntry31() }, FileNames(package, StringTable.GetSharedResourceFolder()));
        }

        [Fact]
        public void NullOrEmptyPackageNameThrows()
        {
            foreach (var name in new[] { null, "" })
            {
                // Assert.Throws matches the exact type, so a subclass of Exception would fail;
                // both null and the empty string must throw.
                var error = Assert.Throws<Exception>(() => new PlatformPackageBuilder(name, null));
                Assert.Equal(StringTable.GetPackageNameRequiredMessage(), error.Message);
            }
        }

        [Fact]
        public void BuildListsDirectResourcesThenFilesThenThePackageWithItsDependenciesInOrder()
        {
            // AddDependencies(null) must be accepted and add nothing, as the expected dependency
            // list below shows.
            var built =
                new PlatformPackageBuilder("package", new[] { "core" })
                    .AddExecutableResource("main")
                    .AddLibrary("library")
                    .AddDependency("first")
                    .AddDependencies(null)
                    .AddDependencies(new[] { "second" })
                    .Build(PlatformTypeEnum.Browser);
            var resources = Resources(built);
            // The constructor's dependency names are turned into ids; building a package named
            // core gives the id that core is expected to become.
            var coreId = new PlatformPackageBuilder("core", null).Build(PlatformTypeEnum.Browser).PackageResource.Id;

            // Trace: main is the executable, the first library is the library resource and the
            // second is its file, and the package comes last.
            Assert.Equal(new[] { "main", "library", "library", "package" }, resources.Select(resource => resource.Name));
            Assert.Equal(StringTable.GetClientResourceFolder(), resources[0].Type);
            Assert.Empty(resources[0].Dependencies);
            Assert.Equal(StringTable.GetClientResourceFolder(), resources[2].Type);
            // The library resource depends on its file, by the file's id.
            Assert.Equal(new[] { resources[2].Id }, resources[1].Dependencies);
            // The ids differ because a library's type never equals a file's type.
            Assert.NotEqual(resources[2].Id, resources[1].Id);
            Assert.Same(built.PackageResource, resources[3]);
            // Package dependencies: the direct resources' ids in order, then the constructor's
            // core id, then added dependencies in call order.
            Assert.Equal(new[] { resources[0].Id, resources[1].Id, coreId, "first", "second" }, resources[3].Dependencies);
        }

        [Fact]
        public void PlatformLibraryIsKeptOnlyForABuildWhosePlatformItIncludes()
        {
            var builder =
                new PlatformPackageBuilder("package", null)
                    .AddPlatformLibrary("browser", PlatformTypeEnum.Browser)
                    .AddPlatformLibrary("node", PlatformTypeEnum.NodeHTTP)
                    .AddPlatformLibrary("both", PlatformTypeEnum.Browser | PlatformTypeEnum.NodeHTTP);

            // both carries the Browser bit and the NodeHTTP bit, so it stays in either build,
            // after the library declared before it.
            Assert.Equal(new[] { "browser", "both" }, FileNames(builder.Build(PlatformTypeEnum.Browser), StringTable.GetClientResourceFolder()));
            Assert.Equal(new[] { "node", "both" }, FileNames(builder.Build(PlatformTypeEnum.NodeHTTP), StringTable.GetSharedResourceFolder()));
        }

        [Fact]
        public void BuildForBothPlatformsThrows()
        {
            var builder = new PlatformPackageBuilder("package", null).AddLibrary("library");

            // A value with both bits set is refused; only the start of the message is checked.
            var error = Assert.Throws<Exception>(() => builder.Build(PlatformTypeEnum.Browser | PlatformTypeEnum.NodeHTTP));
            Assert.StartsWith(StringTable.GetUnsupportedPlatformMessage(), error.Message);
        }

        [Fact]
        public void TwoBuildsOfOneBuilderShareNothing()
        {
            var builder = new PlatformPackageBuilder("package", null).AddLibrary("library");
            var first = builder.Build(PlatformTypeEnum.Browser);
            // Added after the first build, so only the second build may carry it.
            builder.AddDependency("later");
            var second = builder.Build(PlatformTypeEnum.Browser);

            Assert.DoesNotContain("later", Resources(first).Last().Dependencies);
            Assert.Contains("later", Resources(second).Last().Dependencies);
            // ResourceDefinition keeps default reference equality, so an empty intersection means
            // no resource instance is shared.
            Assert.Empty(first.Resources.Intersect(second.Resources));
        }
    }
}
