/*
 * Defines the standard resource packages, with one factory method per package. Each method chains
 * steps on a new PlatformPackageBuilder and then calls Build with the requested platform type.
 * Platform filtering therefore happens only inside Build, when the recorded steps are replayed.
 * The core package is built with no package dependencies. The other four each pass the core
 * package name as their single dependency, and the builder turns that name into a resource id. All
 * package and library names are read from StringTable, and every call produces a new
 * ResourcePackage.
 */
using Ace.Platform.Packages;
using Ace.ResourceLoading;
using Ace.Strings;

namespace Ace.Platform
{
    public static class CommonPlatformPackageDefinitions
    {
        /// <summary>
        /// Builds the core package: one executable resource, then libraries in the listed order,
        /// which becomes the order of the package's dependency ids. An AddPlatformLibrary entry is
        /// kept only if every flag of the requested platform is also set in the entry's flag. For a
        /// Browser build, the Browser entries pass that test while the NodeHTTP entries pass only
        /// if Browser's bits lie within NodeHTTP.
        /// </summary>
        public static ResourcePackage GetAceFrameworkPackage(PlatformTypeEnum platformTypeEnum)
        {
            return
                new PlatformPackageBuilder(StringTable.GetCorePackageName(), null)
                    .AddExecutableResource(StringTable.GetExecutableResourceName())
                    .AddLibrary(StringTable.GetStringEntry06())
                    .AddLibrary(StringTable.GetStringEntry07())
                    .AddLibrary(StringTable.GetStringEntry08())
                    .AddLibrary(StringTable.GetStringEntry09())
                    .AddLibrary(StringTable.GetStringEntry10())
                    .AddPlatformLibrary(StringTable.GetStringEntry11(), PlatformTypeEnum.Browser)
                    .AddPlatformLibrary(StringTable.GetStringEntry12(), PlatformTypeEnum.NodeHTTP)
                    .AddLibrary(StringTable.GetStringEntry13())
                    .AddPlatformLibrary(StringTable.GetStringEntry14(), PlatformTypeEnum.Browser)
                    .AddPlatformLibrary(StringTable.GetStringEntry15(), PlatformTypeEnum.NodeHTTP)
                    .AddLibrary(StringTable.GetStringEntry16())
                    .AddLibrary(StringTable.GetStringEntry17())
                    .AddPlatformLibrary(StringTable.GetStringEntry18(), PlatformTypeEnum.Browser)
                    .AddPlatformLibrary(StringTable.GetStringEntry19(), PlatformTypeEnum.NodeHTTP)
                    .AddLibrary(StringTable.GetStringEntry20())
                    .AddLibrary(StringTable.GetStringEntry21())
                    .AddLibrary(StringTable.GetStringEntry22())
                    .AddLibrary(StringTable.GetStringEntry23())
                    .AddLibrary(StringTable.GetStringEntry24())
                    .AddPlatformLibrary(StringTable.GetStringEntry25(), PlatformTypeEnum.Browser)
                    .AddPlatformLibrary(StringTable.GetStringEntry26(), PlatformTypeEnum.NodeHTTP)
                    .AddLibrary(StringTable.GetStringEntry27())
                    .AddLibrary(StringTable.GetStringEntry28())
                    .Build(platformTypeEnum);
        }
        
        /// <summary>
        /// The announcements modals package depends on the core package. It adds two libraries for
        /// every platform, plus a third that is kept only for builds whose platform flags lie
        /// within Browser.
        /// </summary>
        public static ResourcePackage GetAceAnnouncementsModalsPackage(PlatformTypeEnum platformTypeEnum)
        {
            return
                new PlatformPackageBuilder(StringTable.GetAnnouncementsModalsPackageName(), new [] { StringTable.GetCorePackageName() })
                    .AddLibrary(StringTable.GetStringEntry30())
                    .AddLibrary(StringTable.GetStringEntry31())
                    .AddPlatformLibrary(StringTable.GetStringEntry32(), PlatformTypeEnum.Browser)
                    .Build(platformTypeEnum);
        }
        
        /// <summary>
        /// Mixes five unconditional libraries with six Browser-flagged entries and one
        /// NodeHTTP-flagged entry. The resulting resource list therefore changes size with the
        /// platform. For example, if the two flags share no bits, a Browser build keeps 6 + 5 = 11
        /// libraries and a NodeHTTP build keeps 1 + 5 = 6.
        /// </summary>
        public static ResourcePackage GetAceUIPackage(PlatformTypeEnum platformTypeEnum)
        {
            return 
                new PlatformPackageBuilder(StringTable.GetUIPackageName(), new[] { StringTable.GetCorePackageName() })
                    .AddPlatformLibrary(StringTable.GetStringEntry34(), PlatformTypeEnum.Browser)
                    .AddPlatformLibrary(StringTable.GetStringEntry35(), PlatformTypeEnum.Browser)
                    .AddLibrary(StringTable.GetStringEntry36())
                    .AddPlatformLibrary(StringTable.GetStringEntry37(), PlatformTypeEnum.Browser)
                    .AddPlatformLibrary(StringTable.GetStringEntry38(), PlatformTypeEnum.Browser)
                    .AddPlatformLibrary(StringTable.GetStringEntry39(), PlatformTypeEnum.NodeHTTP)
                    .AddLibrary(StringTable.GetStringEntry40())
                    .AddPlatformLibrary(StringTable.GetStringEntry41(), PlatformTypeEnum.Browser)
                    .AddLibrary(StringTable.GetStringEntry42())
                    .AddPlatformLibrary(StringTable.GetStringEntry43(), PlatformTypeEnum.Browser)
                    .AddLibrary(StringTable.GetStringEntry44())
                    .AddLibrary(StringTable.GetStringEntry45())
                    .Build(platformTypeEnum);
        }
        
        /// <summary>
        /// Smallest package: a single library for every platform, with the core package as its only
        /// package dependency.
        /// </summary>
        public static ResourcePackage GetAceAnalyticsPackage(PlatformTypeEnum platformTypeEnum)
        {
            return
                new PlatformPackageBuilder(StringTable.GetAnalyticsPackageName(), new[] { StringTable.GetCorePackageName() })
                    .AddLibrary(StringTable.GetStringEntry47())
                    .Build(platformTypeEnum);
        }

        /// <summary>
        /// One library for every platform, plus one that is kept only for builds whose platform
        /// flags lie within Browser.
        /// </summary>
        public static ResourcePackage GetAceMessagingPackage(PlatformTypeEnum platformTypeEnum)
        {
            return
                new PlatformPackageBuilder(StringTable.GetMessagingPackageName(), new[] { StringTable.GetCorePackageName() })
                    .AddLibrary(StringTable.GetStringEntry49())
                    .AddPlatformLibrary(StringTable.GetStringEntry50(), PlatformTypeEnum.Browser)
                    .Build(platformTypeEnum);
        }
    }
}
