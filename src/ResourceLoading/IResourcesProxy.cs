namespace Ace.ResourceLoading
{
    /// <summary>
    /// The resources an application already knows. Implemented by the library's caller.
    /// </summary>
    public interface IResourcesProxy
    {
        /// <summary>
        /// Null when no resource has the id.
        /// </summary>
        IResourceDefinition GetByIdOrDefault(string id);
    }
}
