using System.Collections.Generic;
using Ace.Linq;
using Ace.Strings;

namespace Ace.ResourceLoading
{
    /// <summary>
    /// A file, library or package resource. Its id is its type, as the namespace, with its name.
    /// </summary>
    public class ResourceDefinition : IResourceDefinition
    {
        /// <summary>
        /// Differs from every file resource's type, so a library's id never equals its file's id.
        /// </summary>
        private const string LibraryResourceType = "libraries";

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string Type { get; private set; }
        public string Path { get; private set; }
        public IReadOnlyList<string> Dependencies { get; private set; }

        /// <summary>
        /// A file resource, with no dependencies.
        /// </summary>
        public ResourceDefinition(string name, string type, string path)
            : this(name, type, path, new string[0])
        {
        }

        /// <summary>
        /// The dependencies are copied, so later changes to the given sequence do not show here.
        /// </summary>
        private ResourceDefinition(string name, string type, string path, IEnumerable<string> dependencies)
        {
            this.Id = ResourceIdProvider.GetResourceId(type, name);
            this.Name = name;
            this.Type = type;
            this.Path = path;
            this.Dependencies = dependencies.ToList();
        }

        public static ResourceDefinition CreateLibrary(string name, IEnumerable<string> dependencies)
        {
            return new ResourceDefinition(name, LibraryResourceType, null, dependencies);
        }

        /// <summary>
        /// Packages use the namespace under which dependency package names become ids, so a
        /// package's id is the id that the packages depending on it name.
        /// </summary>
        public static ResourceDefinition CreatePackage(string name, IEnumerable<string> dependencies)
        {
            return new ResourceDefinition(name, StringTable.GetResourceIdNamespace(), null, dependencies);
        }
    }
}
