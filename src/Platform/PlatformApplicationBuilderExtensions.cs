/*
 * Adds extension methods that register the core package and the UI package as required resources
 * of an application. Each method works through a callback that receives the context, including the
 * platform type and services. The callback builds the package for that platform and adds its
 * definitions only when the resources proxy does not already return something for the package id.
 * In every case it then adds a dependency on that id, so a package already known to the proxy is
 * referenced without its definitions being added again.
 */
using Ace.ResourceLoading;

namespace Ace.Platform
{
    public static class PlatformApplicationBuilderExtensions
    {
        public static IApplicationBuilder AddAce(this IApplicationBuilder applicationBuilder)
        {
            return applicationBuilder.ConfigureRequiredResources((context, builder) =>
            {
                var packageResource = CommonPlatformPackageDefinitions.GetAceFrameworkPackage(context.PlatformType);
                var proxy = context.Services.GetRequiredServiceAsT<IResourcesProxy>();

                // The lookup uses the package id alone, so any resource already registered under
                // that id stops this package's definitions from being added.
                if (proxy.GetByIdOrDefault(packageResource.PackageResource.Id) == null)
                {
                    builder.AddDependencyResource(packageResource);
                }
                    
                builder.AddDependencyResourceById(packageResource.PackageResource.Id);
            });
        }

        /// <summary>
        /// Registers only the UI package. Its definition names the core package as a dependency id
        /// but does not add the core package's definitions itself.
        /// </summary>
        public static IApplicationBuilder AddAceUI(this IApplicationBuilder applicationBuilder)
        {
            return applicationBuilder.ConfigureRequiredResources((context, builder) =>
            {
                var packageResource = CommonPlatformPackageDefinitions.GetAceUIPackage(context.PlatformType);
                var proxy = context.Services.GetRequiredServiceAsT<IResourcesProxy>();

                if (proxy.GetByIdOrDefault(packageResource.PackageResource.Id) == null)
                {
                    builder.AddDependencyResource(packageResource);
                }
                    
                builder.AddDependencyResourceById(packageResource.PackageResource.Id);
            });
        }
    }
}
