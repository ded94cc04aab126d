/*
 * Assembles a manifest as a string-keyed dictionary with three entries: a schema entry, library
 * properties built from the given name and version, and the caller's exports object. The keys and
 * the schema value all come from StringTable.
 */
using System.Collections.Generic;
using Ace.Manifests;
using Ace.Strings;

namespace Ace
{
    internal class ManifestBuilder
    {
        private readonly Dictionary<string, object> _dictionary;
        
        public ManifestBuilder(string name, string version, object exports)
        {
            this._dictionary = new Dictionary<string, object>();
            this._dictionary[StringTable.GetManifestSchemaKey()] = StringTable.GetManifestSchemaValue();
            this._dictionary[StringTable.GetLibraryPropertiesKey()] = new LibraryManifestLibraryProperties(name, version);
            this._dictionary[StringTable.GetExportsKey()] = exports;
        }

        [System.ScriptNameAttribute(PreserveCase = true)]
        public Dictionary<string, object> Build()
        {
            // Returns the stored dictionary itself, not a copy, so edits by the caller show up in
            // every later Build result.
            return this._dictionary;
        }
    }
}
