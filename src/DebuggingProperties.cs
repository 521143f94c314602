/*
 * Decides, once and then cached, whether the running code counts as a debug build by checking
 * assemblies for the edit-and-continue debugging flag.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Sytazo.ComponentModel
{
    internal static class DebuggingProperties
    {
        /// <summary>
        /// Null until IsDebug is first read or SetIsDebug is called.
        /// </summary>
        private static bool? _isDebug;

        internal static bool IsDebug
        {
            get
            {
                if (!_isDebug.HasValue)
                {
                    var entryAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
                    // Assembly of the outermost stack frame's method, where the call chain began.
                    var executeAssembly = new StackTrace().GetFrames().Last()?.GetMethod()?.Module.Assembly;

                    // The entry assembly counts only if the outermost assembly resolved.
                    _isDebug = (executeAssembly != null && IsDebuggableAssembly(entryAssembly))
                               || IsDebuggableAssembly(executeAssembly);
                }

                return _isDebug.Value;
            }
        }

        /// <summary>
        /// Overrides the cache, so later IsDebug reads skip detection.
        /// </summary>
        public static void SetIsDebug(bool isDebug)
        {
            _isDebug = isDebug;
        }

        internal static bool IsDebuggableAssembly(Assembly assembly)
        {
            var attribute = assembly?.GetCustomAttribute<DebuggableAttribute>();
            // A missing attribute yields false.
            return attribute?.DebuggingFlags.HasFlag(DebuggableAttribute.DebuggingModes.EnableEditAndContinue) ?? false;
        }
    }
}
