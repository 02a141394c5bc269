/*
 * Attaches AppDomain handlers that serve an assembly and its resources from inside the executing
 * assembly. The assembly handler answers any name beginning with the simple name plus '&' by
 * reading the manifest resource of that name, passing it through BookmarkProvider.FreeDatabase and
 * loading the resulting bytes. The resource handler returns that loaded assembly when it holds the
 * requested resource.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BelnoVio {
    /// <summary>
    /// resolves assemblies and resources embedded in this library
    /// </summary>
    class MemoryResolver {
        private static readonly Assembly assembly1;

        static MemoryResolver() {
            // Handlers are attached before Assembly.Load so AssemblyResolve is in place if the
            // runtime cannot find that name itself.
            AppDomain.CurrentDomain.ResourceResolve += CurrentDomain_ResourceResolve;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            var currentAssembly = Assembly.GetExecutingAssembly();
            var libName = GetLibName(currentAssembly);
            assembly1 = Assembly.Load(libName);
        }

        /// <summary>
        /// Empty on purpose: calling it only forces the static constructor to run.
        /// </summary>
        internal static void Load() { }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
            var currentAssembly = Assembly.GetExecutingAssembly();
            var libName = GetLibName(currentAssembly);

            if(args.Name.StartsWith(libName)) {
                var assemblyStream = currentAssembly.GetManifestResourceStream(libName);
                var assemblyData = BookmarkProvider.FreeDatabase((long)97, assemblyStream);

                return Assembly.Load(assemblyData);
            }

            return null;
        }

        /// <summary>
        /// builds the name of the embedded library resource
        /// </summary>
        /// <param name="executing">the assebmly</param>
        /// <returns>a string</returns>
        private static string GetLibName(Assembly executing) {
            // "MyLib, Version=…" becomes "MyLib&", matched as a prefix of requested names.
            var name = executing.FullName;
            int commaIndex = name.IndexOf(',');
            if(commaIndex >= 0) {
                name = name.Substring(0, commaIndex);
            }

            return name + '&';
        }

        private static Assembly CurrentDomain_ResourceResolve(object sender, ResolveEventArgs args) {
            if(assembly1 != null) {
                foreach(var resourceName in assembly1.GetManifestResourceNames()) {
                    if(resourceName == args.Name) { return assembly1; }
                }

                return null;
            }
            return assembly1;
        }
    }
}
