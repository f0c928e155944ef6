// Stand-in for the CAD host's managed add-in base class and the attribute that marks an add-in
// (BIMTranslatorAddin.cs). The host (stubs/HostRunner) creates the marked class and calls Run.
using System;

namespace Bentley.MstnPlatformNET
{
    public abstract class AddIn
    {
        protected AddIn(IntPtr mdlDesc)
        {
        }

        protected abstract int Run(string[] commandLine);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddInAttribute : Attribute
    {
        public string MdlTaskID { get; set; }

        /// <summary>
        /// Name of the add-in's embedded resource that lists its key-ins and their handlers.
        /// </summary>
        public string KeyinTable { get; set; }
    }
}
