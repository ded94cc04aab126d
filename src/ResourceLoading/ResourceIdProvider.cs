namespace Ace.ResourceLoading
{
    public static class ResourceIdProvider
    {
        /// <summary>
        /// The same namespace and name always give the same id.
        /// </summary>
        public static string GetResourceId(string resourceNamespace, string name)
        {
            return $"{resourceNamespace}:{name}";
        }
    }
}
