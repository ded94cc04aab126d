using System.Collections.Generic;

namespace Ace.ResourceLoading
{
    /// <summary>
    /// A package resource with every resource it brings, the package itself included.
    /// </summary>
    public class ResourcePackage
    {
        public IResourceDefinition PackageResource { get; private set; }
        public List<IResourceDefinition> Resources { get; private set; }

        public ResourcePackage(IResourceDefinition package, List<IResourceDefinition> resources)
        {
            this.PackageResource = package;
            this.Resources = resources;
        }
    }
}
