namespace Ace.Manifests
{
    /// <summary>
    /// The library properties entry of a manifest.
    /// </summary>
    public class LibraryManifestLibraryProperties
    {
        public string Name { get; private set; }
        public string Version { get; private set; }

        public LibraryManifestLibraryProperties(string name, string version)
        {
            this.Name = name;
            this.Version = version;
        }
    }
}
