/*
 * Receives the packages, or only the ids, that a callback requires.
 */
namespace Ace.ResourceLoading
{
    public interface IRequiredResourcesBuilder
    {
        void AddDependencyResource(ResourcePackage package);
        void AddDependencyResourceById(string id);
    }
}
