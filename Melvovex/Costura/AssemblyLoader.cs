/*
 * Supplies assemblies the runtime cannot locate by loading them from resources embedded in the
 * executing assembly. Attach subscribes ResolveAssembly to AppDomain.AssemblyResolve once. For
 * each request, the handler checks a cache of names that failed before, then an already loaded
 * assembly with the same name and culture, and then an embedded resource looked up by lowercase
 * name. Resources ending in ".compressed" are inflated with Deflate into memory, and matching
 * symbols are loaded alongside when present. Failed names are cached, and a retargetable name
 * falls back to Assembly.Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;

namespace Costura
{
    static class AssemblyLoader
    {
        /// <summary>
        /// Guards only nullCache, because ResolveAssembly can run on several threads at once; the
        /// two name maps are filled in the static constructor and only read afterwards.
        /// </summary>
        static readonly object nullCacheLock = new object();
        /// <summary>
        /// Request names that found no resource; a repeated request returns null at once without
        /// searching again.
        /// </summary>
        static Dictionary<string, bool> nullCache = new Dictionary<string, bool>();
        static Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
        /// <summary>
        /// Consulted only after an assembly resource is found; a hit loads symbols together with
        /// the assembly bytes.
        /// </summary>
        static Dictionary<string, string> symbolNames = new Dictionary<string, string>();

        static AssemblyLoader()
        {
            // Keys are lowercase simple names, which match the ToLowerInvariant lookup in
            // ReadFromEmbeddedResources; values are manifest resource names.
            assemblyNames.Add("costura", "costura.costura.dll.compressed");
            assemblyNames.Add("entityframework", "costura.entityframework.dll.compressed");
            assemblyNames.Add("entityframework.sqlserver", "costura.entityframework.sqlserver.dll.compressed");
            assemblyNames.Add("system.data.sqlite", "costura.system.data.sqlite.dll.compressed");
        }

        public static void Attach()
        {
            // Only the first caller sees 0 and subscribes, so the handler is never added twice,
            // even when Attach is called from several threads.
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }

            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }

        static string CultureToString(CultureInfo culture)
        {
            // A null culture and the neutral culture both compare as an empty string.
            if (culture == null)
            {
                return "";
            }
            return culture.Name;
        }

        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                var an = a.GetName();

                // Matches on simple name and culture only, case-insensitively, so a loaded
                // assembly of any version satisfies the request.
                if (string.Equals(an.Name, name.Name, StringComparison.InvariantCultureIgnoreCase)
                   && string.Equals(CultureToString(an.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return a;
                }
            }

            return null;
        }

        static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int read;

            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }

        static Stream LoadStream(string fullname)
        {
            var a = Assembly.GetExecutingAssembly();

            if (fullname.EndsWith(".compressed"))
            {
                using (var stream = a.GetManifestResourceStream(fullname))
                using (var compressStream = new DeflateStream(stream, CompressionMode.Decompress))
                {
                    // Decompressed into memory because ReadStream needs Length, which
                    // DeflateStream does not support; the memory stream stays open for the caller
                    // while the resource and deflate streams are closed.
                    var relatedAssembly = new MemoryStream();
                    CopyTo(compressStream, relatedAssembly);
                    // Rewound so the caller reads from the first byte.
                    relatedAssembly.Position = 0;
                    return relatedAssembly;
                }
            }

            return a.GetManifestResourceStream(fullname);
        }

        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;

            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }

            return null;
        }

        static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        static System.Reflection.Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            var resourceName = requestedAssemblyName.Name.ToLowerInvariant();

            // Satellite requests are prefixed with their culture, so a name "foo" with culture
            // "de" is looked up as "de.foo".
            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                resourceName = string.Format("{0}.{1}", requestedAssemblyName.CultureInfo.Name, resourceName);
            }

            byte[] assemblyData;

            // A name with no mapped resource returns null, which ResolveAssembly treats as not
            // found.
            using (var stream = LoadStream(assemblyNames, resourceName))
            {
                if (stream == null)
                {
                    return null;
                }

                assemblyData = ReadStream(stream);
            }

            using (var stream = LoadStream(symbolNames, resourceName))
            {
                if (stream != null)
                {
                    var symbolData = ReadStream(stream);
                    return System.Reflection.Assembly.Load(assemblyData, symbolData);
                }
            }

            return System.Reflection.Assembly.Load(assemblyData);
        }

        public static System.Reflection.Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            lock (nullCacheLock)
            {
                if (nullCache.ContainsKey(e.Name))
                {
                    return null;
                }
            }

            var name = new AssemblyName(e.Name);

            // Returning a loaded match avoids loading a second copy of the same assembly from
            // bytes.
            var existingAssembly = ReadExistingAssembly(name);

            if (existingAssembly != null)
            {
                return existingAssembly;
            }

            var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, name);

            if (assembly == null)
            {
                lock (nullCacheLock)
                {
                    // Recorded before the retargetable fallback, so later requests for this name
                    // return null without trying Assembly.Load again.
                    nullCache[e.Name] = true;
                }

                if ((name.Flags & AssemblyNameFlags.Retargetable) != 0)
                {
                    assembly = Assembly.Load(name);
                }
            }

            return assembly;
        }

        /// <summary>
        /// Set to 1 by the first Attach and only touched through Interlocked.
        /// </summary>
        static int isAttached;
    }
}
