/*
 * Fluent contract for describing a resource package. Each Add method returns the builder so calls
 * can be chained, and Build turns what was recorded into a ResourcePackage for one platform type.
 */
using System.Collections.Generic;
using Ace.ResourceLoading;

namespace Ace.Platform.Packages
{
    public interface IPlatformPackageBuilder
    {
        IPlatformPackageBuilder AddLibrary(string name);
        IPlatformPackageBuilder AddPlatformLibrary(string name, PlatformTypeEnum platformTypeEnum);
        IPlatformPackageBuilder AddExecutableResource(string name);
        IPlatformPackageBuilder AddDependency(string resourceId);
        IPlatformPackageBuilder AddDependencies(IEnumerable<string> resourceIds);
        ResourcePackage Build(PlatformTypeEnum platformTypeEnum);
    }
}
