using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    internal static partial class DeviceSetupHelper
    {
        /// <summary>
        /// The folders searched for protocol assemblies: the folder of this assembly, then the
        /// additional paths that exist.
        /// </summary>
        public static DirectoryInfo[] GetAvaliblePaths()
        {
            var own = new DirectoryInfo(Path.GetDirectoryName(typeof(DeviceSetupHelper).GetTypeInfo().Assembly.Location));
            return new[] { own }.Concat(AdditionalAssemblyPaths.Where(Directory.Exists).Select(p => new DirectoryInfo(p))).ToArray();
        }

        /// <summary>
        /// Forgets every loaded assembly and everything registered from it.
        /// </summary>
        private static void ResetAll()
        {
            ValueTypes.Clear();
            RequestFunctions.Clear();
            ResponseFunctions.Clear();
            DeviceEventFunctions.Clear();
            ClientEventFunctions.Clear();
            TraceChannels.Clear();
            Variables.Clear();
            EnumTypes.Clear();
            DeviceTypeEnumTypes.Clear();
            CapabilityIdEnumTypes.Clear();
            LoadedAssemblies.Clear();
        }

        /// <summary>
        /// Registers the variables (VariableAttribute, derived from VariableType) by variable id;
        /// the first variable seen for an id is kept.
        /// </summary>
        private static void HandleVariables(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                if (!type.GetTypeInfo().IsDefined(typeof(VariableAttribute), false) || !type.GetTypeInfo().IsSubclassOf(typeof(VariableType)) || type.GetTypeInfo().IsAbstract)
                    continue;

                var variable = (VariableType)Activator.CreateInstance(type);
                if (!Variables.ContainsKey(variable.Variable_Id))
                    Variables.Add(variable.Variable_Id, variable);
            }
        }

        /// <summary>
        /// Collects the enum types; enums named DeviceType and CapabilityId are also listed apart.
        /// </summary>
        private static void HandleEnumTypes(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => t.GetTypeInfo().IsEnum && !EnumTypes.Contains(t)))
            {
                EnumTypes.Add(type);
                if (type.Name == "DeviceType")
                    DeviceTypeEnumTypes.Add(type);
                if (type.Name == "CapabilityId")
                    CapabilityIdEnumTypes.Add(type);
            }
        }
    }
}
