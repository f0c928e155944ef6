// Stands in for the CAD host starting an add-in: it loads BIMTranslator.dll, creates the class its
// AddIn attribute marks, calls Run, runs each key-in given on the command line through the
// add-in's key-in table, and keeps a message loop while a window a key-in opened is shown.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Bentley.MstnPlatformNET;

namespace HostRunner
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Assembly addinAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BIMTranslator.dll"));
            int status = StartAddIn(addinAssembly, new IntPtr(1));
            foreach (string keyin in args)
            {
                RunKeyin(addinAssembly, keyin);
            }
            if (Application.OpenForms.Count > 0)
            {
                Application.Run(Application.OpenForms[0]);
            }
            return status;
        }

        /// <summary>
        /// Creates the add-in class with the given mdlDesc and returns what its Run returns.
        /// </summary>
        public static int StartAddIn(Assembly addinAssembly, IntPtr mdlDesc)
        {
            Type addinType = AddInType(addinAssembly);
            object addin = Activator.CreateInstance(addinType, mdlDesc);
            MethodInfo run = addinType.GetMethod("Run", BindingFlags.Instance | BindingFlags.NonPublic);
            return (int)run.Invoke(addin, new object[] { new string[0] });
        }

        /// <summary>
        /// Finds the key-in table entry whose command starts the line (case ignored) and calls its
        /// handler with the rest of the line.
        /// </summary>
        public static void RunKeyin(Assembly addinAssembly, string keyin)
        {
            string table = AddInType(addinAssembly).GetCustomAttribute<AddInAttribute>().KeyinTable;
            XDocument keyins;
            using (Stream stream = addinAssembly.GetManifestResourceStream(table))
            {
                keyins = XDocument.Load(stream);
            }
            XElement entry = keyins.Root.Elements("Keyin").First(e => keyin.StartsWith((string)e.Attribute("Command"), StringComparison.OrdinalIgnoreCase));
            string handler = (string)entry.Attribute("Handler");
            int dot = handler.LastIndexOf('.');
            MethodInfo method = addinAssembly.GetType(handler.Substring(0, dot)).GetMethod(handler.Substring(dot + 1));
            method.Invoke(null, new object[] { keyin.Substring(((string)entry.Attribute("Command")).Length).Trim() });
        }

        private static Type AddInType(Assembly addinAssembly)
        {
            return addinAssembly.GetTypes().First(t => t.GetCustomAttribute<AddInAttribute>() != null);
        }
    }
}
