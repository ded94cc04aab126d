/*
 * Declares two empty Preserve classes, one of them marked ScriptImport in a nested namespace, each
 * with only a default constructor.
 */
using System.Runtime.CompilerServices;

namespace Ace.Platform
{
    public class Preserve
    {
        public Preserve()
        {
        }
    }
}
namespace Ace.Platform.Ace.Platform
{
    [ScriptImport]
    public class Preserve
    {
        public Preserve()
        {
        }
    }
}
