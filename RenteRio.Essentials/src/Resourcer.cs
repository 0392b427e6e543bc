using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RenteRio.Essentials
{
    /// <summary>
    /// Where a Resourcer looks for its files.
    /// </summary>
    public enum LoadMethod
    {
        /// <summary>
        /// The embedded resources of every assembly loaded in the application.
        /// </summary>
        Resource
    }

    /// <summary>
    /// Finds embedded resources by file name, either in one assembly or in all loaded assemblies.
    /// </summary>
    public class Resourcer
    {
        readonly Assembly[] _assemblies;

        public Resourcer(Assembly assembly)
        {
            _assemblies = new[] { assembly };
        }

        public Resourcer(LoadMethod loadMethod)
        {
            _assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
        }

        /// <summary>
        /// The resource whose manifest name is the file name or ends with "." plus it (the folder
        /// part of an embedded name); null when there is none.
        /// </summary>
        public Stream GetResourceStream(string fileName)
        {
            foreach (var assembly in _assemblies)
            {
                var name = assembly.GetManifestResourceNames()
                    .FirstOrDefault(n => n.Equals(fileName, StringComparison.OrdinalIgnoreCase) || n.EndsWith("." + fileName, StringComparison.OrdinalIgnoreCase));
                if (name != null)
                    return assembly.GetManifestResourceStream(name);
            }
            return null;
        }
    }
}
