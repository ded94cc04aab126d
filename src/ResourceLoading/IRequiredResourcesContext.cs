/*
 * Gives resource callbacks the platform being built and its services.
 */
using System;
using Ace.Platform;

namespace Ace.ResourceLoading
{
    public interface IRequiredResourcesContext
    {
        PlatformTypeEnum PlatformType { get; }
        IServiceProvider Services { get; }
    }
}
