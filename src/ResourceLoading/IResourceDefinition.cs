/*
 * A resource known by its id, the key IResourcesProxy looks up.
 */
namespace Ace.ResourceLoading
{
    public interface IResourceDefinition
    {
        string Id { get; }
    }
}
