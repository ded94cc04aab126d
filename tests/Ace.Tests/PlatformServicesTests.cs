/*
 * Tests how the cloner handles arrays, plain objects and null, whether the lazy platform caches
 * resolved services, and which entries the manifest builder produces.
 */
using System;
using System.Collections.Generic;
using Ace.Manifests;
using Ace.Platform;
using Ace.Strings;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ace.Tests
{
    public class PlatformServicesTests
    {
        [Fact]
        public void ClonerCopiesCloneableValuesAndReturnsOthersAsTheyAre()
        {
            var cloner = new DefaultObjectCloner();
            var array = new[] { 1, 2 };
            var plain = new object();

            // Deep and shallow cloning are held to the same expectations.
            foreach (var clone in new Func<object, object>[] { cloner.DeepClone, cloner.ShallowClone })
            {
                var copy = (int[])clone(array);
                Assert.NotSame(array, copy);
                Assert.Equal(array, copy);
                // object is not ICloneable, so the same instance is expected back.
                Assert.Same(plain, clone(plain));
                Assert.Null(clone(null));
            }
        }

        [Fact]
        public void LazyPlatformResolvesOnceAndThrowsForUnregisteredServices()
        {
            // Transient means every resolution makes a new cloner, so the Same check below proves
            // the platform keeps its first one.
            var provider = new ServiceCollection().AddTransient<IObjectCloner, DefaultObjectCloner>().BuildServiceProvider();
            var platform = new LazyTypeResolvedPlatform(provider);

            Assert.IsType<DefaultObjectCloner>(platform.Cloner);
            Assert.Same(platform.Cloner, platform.Cloner);
            // No serialiser is registered; InvalidOperationException is what GetRequiredService
            // throws for a missing service.
            Assert.Throws<InvalidOperationException>(() => platform.Serialiser);
        }

        [Fact]
        public void ManifestHoldsItsThreeEntriesAndBuildReturnsTheSameDictionary()
        {
            var exports = new object();
            var builder = new ManifestBuilder("name", "1.0", exports);
            Dictionary<string, object> manifest = builder.Build();

            Assert.Equal(3, manifest.Count);
            Assert.Equal(StringTable.GetManifestSchemaValue(), manifest[StringTable.GetManifestSchemaKey()]);
            var properties = (LibraryManifestLibraryProperties)manifest[StringTable.GetLibraryPropertiesKey()];
            Assert.Equal(("name", "1.0"), (properties.Name, properties.Version));
            Assert.Same(exports, manifest[StringTable.GetExportsKey()]);
            // Build hands back the same dictionary each time, not a fresh copy.
            Assert.Same(manifest, builder.Build());
        }
    }
}
