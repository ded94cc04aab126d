using System;

namespace Ace.Platform
{
    /// <summary>
    /// The runtimes a package can be built for. Each has its own bit, so a value can name both.
    /// </summary>
    [Flags]
    public enum PlatformTypeEnum
    {
        Browser = 1,
        NodeHTTP = 2
    }
}
