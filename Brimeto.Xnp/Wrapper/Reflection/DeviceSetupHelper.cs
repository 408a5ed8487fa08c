using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    internal static partial class DeviceSetupHelper
    {
        #region helper lists
        private static List<string> _additionalDirectories;

        // Simple knob to control if the default assemblies are loaded or not.
        public static bool LoadDefaultAssemblies
        {
            get;
            set;
        }

        // The next maps are used for lookup. Not to change

        // All different value types
        public static TypeCollection ValueTypes
        {
            get;
            private set;
        }

        // All different request method names
        public static FunctionMap RequestFunctions
        {
            get;
            private set;
        }

        // All different response method names
        public static FunctionMap ResponseFunctions
        {
            get;
            private set;
        }

        // All different device event method names
        public static FunctionMap DeviceEventFunctions
        {
            get;
            private set;
        }

        // All different driver event method names
        public static FunctionMap ClientEventFunctions
        {
            get;
            private set;
        }

        // All trace channel variables (not mapped)
        public static TraceChannelMap TraceChannels
        {
            get;
            private set;
        }

        // All different client side variables
        public static VariableMap Variables
        {
            get;
            private set;
        }
        
        // All different device types (used for lookup)
        public static List<Type> DeviceTypeEnumTypes
        {
            get;
            private set;
        }

        // All different capability ids (used for lookup)
        public static List<Type> CapabilityIdEnumTypes
        {
            get;
            private set;
        }

        // All enum types (used for lookup)
        public static List<Type> EnumTypes
        {
            get;
            private set;
        }
        
        /// <summary>
        /// List of additional driver assembly search patterns. 
        /// AdditionalAssemblyPaths. This is used in detector tools to  locate assemblies in a larger scale.
        /// </summary>
        public static List<string> AdditionalAssemblySearchPatterns
        {
            get;
            private set;
        }
        
        /// <summary>
        /// List of additional driver assembly file paths. 
        /// </summary>
        public static List<string> AdditionalAssemblyPaths
        {
            get;
            private set;
        }
 
        /// <summary>
        /// List of loaded assemblies so far. It can be cleared before load again. 
        /// </summary>
        public static List<Assembly> LoadedAssemblies
        {
            get;
            private set;
        }
        #endregion

        #region constructor
        /// <summary>
        /// Runs once on first access to any member, so every map and list exists before
        /// LoadAllAssemblies is called and no property is ever null.
        /// </summary>
        static DeviceSetupHelper()
        {
            ValueTypes = new TypeCollection("ValueTypes");

            RequestFunctions = new FunctionMap();

            ResponseFunctions = new FunctionMap();

            DeviceEventFunctions = new FunctionMap();

            ClientEventFunctions = new FunctionMap();

            TraceChannels = new TraceChannelMap();

            EnumTypes = new List<Type>();

            DeviceTypeEnumTypes = new List<Type>();

            CapabilityIdEnumTypes = new List<Type>();

            Variables = new VariableMap();

            LoadedAssemblies = new List<Assembly>();

            AdditionalAssemblyPaths = new List<string>();

            _additionalDirectories = new List<string>();

            AdditionalAssemblySearchPatterns = new List<string>();

            // Set before LoadAllAssemblies so the default is already in place when the initial
            // load runs.
            LoadDefaultAssemblies = true;

            LoadAllAssemblies();
        }
        #endregion

          
        /// <summary>
        /// Searches all types in this assembly and obtains all required information from it.
        /// </summary>
        public static void Reload()
        {
            // Reset comes first; LoadAssembly skips any assembly already in LoadedAssemblies, so
            // without it a reload would add nothing.
            ResetAll();
            LoadAllAssemblies();
        }

        /// <summary>
        /// Use this method to load a specific assembly (e.g. for a private driver)
        /// </summary>
        /// <param name="assembly"></param>
        public static void Load(Assembly assembly)
        {
            LoadAssembly(assembly);
        }

       
        public static string GetDeviceName(int deviceType)
        {
            return string.Empty;
        }

        public static CapabilityIdDescriptor GetCapabilityDescriptor(int capabilityId)
        {
            return new CapabilityIdDescriptor(capabilityId, string.Empty, string.Empty);
        }

        /// <summary>
        /// Use this method to load a specific assembly (e.g. for a private driver)
        /// </summary>
        /// <param name="assembly"></param>
        public static void LoadAssembly(Assembly assembly)
        {
            // Makes loading idempotent: a second call with the same assembly leaves every map
            // unchanged.
            if (LoadedAssemblies.Contains(assembly))
                return;

            // The assembly is added to LoadedAssemblies only after all handlers return; if one
            // throws (for example from GetTypes or a constructor), it stays unmarked and a retry
            // runs every handler again.
            HandleValueTypes(assembly);
            HandleProtocolInterfaces(assembly);
            HandleVariables(assembly);
            HandleTraceChannels(assembly);
            HandleEnumTypes(assembly);

            LoadedAssemblies.Add(assembly);
        }

        #region Additional OEM support (especially for detector tools)

        /// <summary>
        /// Tries to obtain all protocol interface drivers from the filesystem.
        /// </summary>
        /// <param name="paths">An array of DirectoryInfo as search paths </param>
        /// <param name="assemblies">a reference to a list of assemblies</param>        
        /// <param name="searchPattern">the search pattern, typically *.dll</param>
        /// <param name="assemblyVersions">The list of supported assemblyVersions. If null, all assembly versions are loaded.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "That is just what we want here")]
        internal static void GetProtocolAssemblies(DirectoryInfo[] paths, ref List<Assembly> assemblies, string searchPattern, List<VersionTagAttribute> assemblyVersions)
        {
            // Null or empty path arrays leave the caller's list untouched.
            if (paths == null)
                return;

            int count = paths.Length;
            if (count == 0)
                return;

            // Just search all driver base directories
            foreach (var path in paths)
            {
                try
                {
                    // Enable recursive loading of drivers in subdirectories
                    var files = path.GetFiles(searchPattern, SearchOption.AllDirectories);
                    if (files.Length > 0)
                        foreach (var file in files)
                        {
                            Assembly assembly;
                            try
                            {
                                // Files that cannot be loaded as assemblies, such as native DLLs,
                                // are skipped silently; the loop goes on with the next file.
                                assembly = Assembly.LoadFrom(file.FullName);
                            }
                            catch
                            {
                                continue;
                            }

                            // We are betting on brimeto drivers here, so we need to validate first. Anything else will not be drivers.
                            if (assembly != null)
                            {
                                // A null or empty version list turns filtering off and accepts
                                // every loadable assembly.
                                if (assemblyVersions != null && assemblyVersions.Count > 0)
                                {
                                    var versionTagAttributes = (VersionTagAttribute[])assembly.GetCustomAttributes(typeof(VersionTagAttribute), false);
                                    // Exactly one VersionTagAttribute is required; none or several
                                    // exclude the assembly.
                                    if (versionTagAttributes.Length != 1)
                                        continue;

                                    // Both Tag and Number must match a single entry, so a matching
                                    // tag with another number is rejected.
                                    if (!assemblyVersions.Where(x => x.Tag == versionTagAttributes[0].Tag && x.Number == versionTagAttributes[0].Number).Any())
                                        continue;
                                }
                                
                                // Check if assembly is already there
                                if (!assemblies.Contains(assembly))
                                    assemblies.Add(assembly);
                            }
                        }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region private helper

        private static void LoadAllAssemblies()
        {
            if (LoadDefaultAssemblies)
                LoadAssembly(typeof(DeviceSetupHelper).GetTypeInfo().Assembly);

            var assemblies = new List<Assembly>();
            var paths = AdditionalAssemblyPaths.Select(path => new DirectoryInfo(path)).ToArray();
            foreach (var searchPattern in AdditionalAssemblySearchPatterns)
                GetProtocolAssemblies(paths, ref assemblies, searchPattern, null);
            assemblies.ForEach(LoadAssembly);
        }

        #region Type resolution 

        private static void HandleValueTypes(Assembly assembly)
        {
            CollectValueTypes(assembly, ValueTypes);
        }

        private static void CollectValueTypes(Assembly assembly, TypeCollection valueTypes)
        {
            // Collect all data types
            var types = assembly.GetTypes();
            foreach (var type in types)
            {
                // Only types marked with DataAttribute and derived from DeviceValueType are
                // collected; each needs a public parameterless constructor or Activator throws.
                if (type.GetTypeInfo().GetCustomAttributes(typeof(DataAttribute), false).Count() == 0)
                    continue;

                if (!type.GetTypeInfo().IsSubclassOf(typeof(DeviceValueType)))
                    continue;

                var obj = (DeviceValueType) Activator.CreateInstance(type);
                valueTypes.Add(obj);
            }
        }
        #endregion
         
        private static void HandleProtocolInterfaces(Assembly assembly)
        {
            // Collect all functions
            foreach (var attr in assembly.GetCustomAttributes())
            {
                // Each ProtocolInterfaceAttribute on the assembly triggers a full type scan per
                // function kind, so an assembly with no such attribute contributes no functions at
                // all.
                var cpa = attr as ProtocolInterfaceAttribute;
                if (cpa == null)
                    continue;

                // Narrowing to byte keeps only the low 8 bits of the id, so interface ids must lie
                // within 0 to 255 to compare equal with Func_InterfaceId below.
                var interfaceID = (byte)cpa.Id;

                // assembly needs a description first (see ProtocolInterfaceAttribute)
                HandleSingleProtocolInterface<RequestAttribute>(assembly, interfaceID, RequestFunctions);
                HandleSingleProtocolInterface<ResponseAttribute>(assembly, interfaceID, ResponseFunctions);
                HandleSingleProtocolInterface<DeviceEventAttribute>(assembly, interfaceID, DeviceEventFunctions);
                HandleSingleProtocolInterface<ClientEventAttribute>(assembly, interfaceID, ClientEventFunctions);
            }
        }

        /// <summary>
        /// Adds a function object from an assembly to the local map if not the assembly contains not the given function map.
        /// </summary>
        /// <typeparam name="t">Type of the protocol interface, can be any protocol interface (e.g. Response or DeviceEvent)</typeparam>
        /// <param name="assembly">The assembly that is probably containing an implementation for the requested function</param>
        /// <param name="interfaceId">the interface id</param>
        /// <param name="functionMap">the function map, there the implementation will be stored</param>
        private static void HandleSingleProtocolInterface<t>(Assembly assembly, int interfaceId, FunctionMap functionMap)
        {

            var types = assembly.GetTypes();
            foreach (var type in types)
            {
                var attributes = type.GetTypeInfo().GetCustomAttributes(typeof(t), false).ToArray();
                if (attributes.Length == 0)
                    continue;

                // A type carrying the attribute but not deriving from DeviceFuncBase is ignored
                // rather than rejected.
                if (!type.GetTypeInfo().IsSubclassOf(typeof(DeviceFuncBase)))
                    continue;

                // An instance is built only to read its ids; the same instance is the one stored
                // in the map.
                var devFuncBase = (DeviceFuncBase) Activator.CreateInstance(type);

                // Filters out functions that belong to other interfaces declared in the same
                // assembly.
                if (devFuncBase.Func_InterfaceId != interfaceId)
                    continue;

                // Generate 32 bit key
                var key = FunctionMap.GetKey(devFuncBase.Func_InterfaceId, devFuncBase.Func_Id);

                // The first function registered under a key is kept; later duplicates, including
                // those from assemblies loaded afterwards, are dropped.
                if (functionMap.ContainsKey(key))
                    continue;

                functionMap.Add(key, devFuncBase);
            }
        }

        /// <summary>
        /// Inits the trace channel map from an assembly
        /// </summary>
        /// <param name="assembly"></param>
        private static void HandleTraceChannels(Assembly assembly)
        {
            const string noDescription = "No Description";
            var types = assembly.GetTypes();
            foreach (var type in types)
            {
                // Matched by simple name only, so an enum named TraceChannel in any namespace
                // counts.
                if (!type.Name.Equals("TraceChannel"))
                    continue;

                // Trace Channel needs to be an enum
                if (!type.GetTypeInfo().IsEnum)
                    continue;

                var fields = type.GetFields();
                foreach (var field in fields)
                {
                    // Enum types have a hidden instance field named value__ holding the underlying
                    // value; it is excluded because GetValue(null) applies only to the static
                    // members.
                    if (field.Name != "value__")
                    { 
                        var id = Convert.ToInt32(field.GetValue(null));

                        var name = field.Name;
                        // A negative enum value wraps to a large uint, for example -1 becomes
                        // 4294967295.
                        var key = (uint) id;
                        // The first name seen for a channel id wins, also across assemblies and
                        // for aliased enum members.
                        if (!TraceChannels.ContainsKey(key))
                            TraceChannels.Add(key, new TraceChannelInfo(name, noDescription));
                    }
                }
            }
        }
        #endregion

        #region private helper classes
        /// <summary>
        /// Plain holder for an id with its name and description.
        /// </summary>
        internal class CapabilityIdDescriptor 
        {
            /// <summary>
            /// Property CapabilityId
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Property Name
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Property Description
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// ctor
            /// </summary>
            /// <param name="id">the unique Id</param>
            /// <param name="name">a method name</param>
            /// <param name="description">a method description</param>
            public CapabilityIdDescriptor(int id, string name, string description)
                {
                Id = id;
                Name = name;
                Description = description;
            }
        }
        #endregion
    }
}
