/*
 * Records library and executable steps as deferred actions and replays them in a fresh
 * BuildContext on each Build call, so one builder can yield packages for different platform types.
 * A library step adds two definitions: a nested resource typed by the platform folder, and a
 * library definition that depends on it. An executable step adds a single definition.
 * Package-level dependency ids are stored separately and appended after the ids of the library and
 * executable definitions in the package's dependency list.
 */
using System;
using System.Collections.Generic;
using Ace.Linq;
using Ace.ResourceLoading;
using Ace.Strings;

namespace Ace.Platform.Packages
{
    public class PlatformPackageBuilder : IPlatformPackageBuilder
    {
        /// <summary>
        /// Holds the lists that the replayed steps fill during one Build call. A new instance is
        /// created for every Build, so nothing carries over between builds.
        /// </summary>
        public class BuildContext
        {
            public List<IResourceDefinition> DependantResources { get; private set; }
            public List<string> ExternalDependantResources { get; private set; }
            public List<IResourceDefinition> NestedResources { get; private set; }
            public PlatformTypeEnum PlatformType { get; private set; }
            
            public BuildContext(PlatformTypeEnum platformType)
            {
                this.PlatformType = platformType;
                this.DependantResources = new List<IResourceDefinition>();
                this.ExternalDependantResources = new List<string>();
                this.NestedResources = new List<IResourceDefinition>();
            }
        }
        
        /// <summary>
        /// Steps run in the order they were added, and that order sets both the resource order and
        /// the dependency-id order of the package.
        /// </summary>
        private readonly List<Action<BuildContext>> _commands;
        private readonly string _name;
        /// <summary>
        /// Unlike the steps, this list is changed directly and outlives each Build. AddDependency
        /// called after a Build affects later builds, and duplicate ids are kept as given.
        /// </summary>
        private readonly List<string> _dependencyResourcesIds;
        
        public PlatformPackageBuilder(string packageName, string[] dependencyPackages)
        {
            if(string.IsNullOrEmpty(packageName))
            {
                throw new Exception(StringTable.GetPackageNameRequiredMessage());
            }
            
            this._name = packageName;
            // A null array is treated as empty. Each package name is mapped to a resource id under
            // a namespace read from StringTable.
            this._dependencyResourcesIds = (dependencyPackages ?? new string[0]).Select(dependencyPackage => ResourceIdProvider.GetResourceId(StringTable.GetResourceIdNamespace(), dependencyPackage)).ToList();
            this._commands = new List<Action<BuildContext>>();
        }
        
        public IPlatformPackageBuilder AddLibrary(string name)
        {
            this._commands.Add(context => this.AddLibrary(name, context));
            
            return this;
        }
        
        public IPlatformPackageBuilder AddPlatformLibrary(string name, PlatformTypeEnum platformTypeEnum)
        {
            this._commands.Add(context =>
            {
                // Keeps the library only when every flag of the build platform is also set in the
                // entry's flag. For example, a Browser build against a Browser entry gives Browser
                // & Browser == Browser, so the library is kept.
                if ((context.PlatformType & platformTypeEnum) == context.PlatformType)
                {
                    this.AddLibrary(name, context);
                }
            });
            
            return this;
        }

        private void AddLibrary(string name, BuildContext context)
        {
            // The nested definition carries the actual resource, typed by the platform folder. The
            // library definition refers to it by id, so both are added to the context to end up in
            // the package's resource list.
            var nested =
                new ResourceDefinition(name, GetPlatformResourceType(context.PlatformType), name);
                
            var dependant =
                ResourceDefinition.CreateLibrary(name, new []{ nested.Id });
                
            context.NestedResources.Add(nested);
            context.DependantResources.Add(dependant);
        }
        
        public IPlatformPackageBuilder AddExecutableResource(string name)
        {
            this._commands.Add(context =>
            {
                // Executable resources get no wrapping library definition and join the dependant
                // list directly.
                var dependant = new ResourceDefinition(name, GetPlatformResourceType(context.PlatformType), name);
                
                context.DependantResources.Add(dependant);
            });
            
            return this;
        }

        public IPlatformPackageBuilder AddDependency(string resourceId)
        {
            this._dependencyResourcesIds.Add(resourceId);
            
            return this;
        }
        
        public IPlatformPackageBuilder AddDependencies(IEnumerable<string> resourceIds)
        {
	        // A null sequence is ignored, so the call leaves the ids unchanged.
	        if (resourceIds != null)
	        {
		        this._dependencyResourcesIds.AddRange(resourceIds);
	        }
            
            return this;
        }
        
        public ResourcePackage Build(PlatformTypeEnum platformTypeEnum)
        {
            var context = new BuildContext(platformTypeEnum);

            foreach (var command in this._commands)
            {
                command(context);
            }
            
            // Dependant definitions come first, then nested ones, and the package definition is
            // appended last.
            List<IResourceDefinition> resources =
                context.DependantResources.Concat(context.NestedResources).ToList();
            
            var package =
                ResourceDefinition.CreatePackage(this._name,
                    context.DependantResources.Select(resource => resource.Id).Concat(this._dependencyResourcesIds));
            
            resources.Add(package);

            return new ResourcePackage(package, resources);
        }
        
        private static string GetPlatformResourceType(PlatformTypeEnum platformTypeEnum)
        {
            // NodeHTTP is tested first, so a value lying within both flags gets the shared folder,
            // and a zero value passes this test too. A value lying within neither flag throws,
            // with the value appended to the message.
            if ((platformTypeEnum & PlatformTypeEnum.NodeHTTP) == platformTypeEnum)
            {
                return StringTable.GetSharedResourceFolder();
            }

            if ((platformTypeEnum & PlatformTypeEnum.Browser) == platformTypeEnum)
            {
                return StringTable.GetClientResourceFolder();
            }
            
            throw new Exception($"{StringTable.GetUnsupportedPlatformMessage()}{platformTypeEnum}");
        }
    }
}
