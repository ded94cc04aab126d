// Stand-in for the script compiler's marker attributes, which no package registry serves. The
// compiler reads them when it turns C# into script; under .NET they only mark, so they hold nothing
// but the members this library sets.

namespace System
{
    internal sealed class ScriptNameAttribute : Attribute
    {
        public bool PreserveCase { get; set; }
    }
}

namespace System.Runtime.CompilerServices
{
    internal sealed class ScriptImportAttribute : Attribute
    {
    }
}
