/*
 * Hooks an add-in into its host, whose key-in table routes commands to the static Keyin methods;
 * the constructor saves the instance in a static field so CmdTranslate can reach it through
 * Instance() and show a message. A helper class reads and writes a fixed two-property JSON object
 * with Newtonsoft.Json, printing to the console.
 */
#pragma warning disable IDE1006

using System;
using System.IO;
using System.Windows.Forms;

namespace BIMTranslator
{
    class JsonUtil
    {
        private void ReadJsonFile()
        {
            string sJsonString = "{\"input\" : \"value\", \"output\" : \"result\"}";
            var reader = new Newtonsoft.Json.JsonTextReader(new StringReader(sJsonString));
            // Read advances one token per call, so this object yields a start object, two name and
            // string value pairs, then an end object.
            while (reader.Read())
            {
                Console.WriteLine(reader.TokenType + "\t\t" + reader.ValueType + "\t\t" + reader.Value);
            }
        }

        private void WriteJsonFile()
        {
            var sw = new StringWriter();
            var writer = new Newtonsoft.Json.JsonTextWriter(sw);
            writer.WriteStartObject();
            writer.WritePropertyName("input");
            writer.WriteValue("value");
            writer.WritePropertyName("output");
            writer.WriteValue("result");
            writer.WriteEndObject();
            // Flush pushes buffered output into the StringWriter before its text is read.
            writer.Flush();
            Console.WriteLine(sw.GetStringBuilder().ToString());
        }
    }

    public sealed class Keyin
    {
        public static void CmdReadFile(string unparsed)
        {
            var test = new SaveFileDialog(@"C:\E\temp");
            test.Show();
        }

        public static void CmdTranslate(string unparsed)
        {
            BIMTranslatorAddin.Instance().Translate();
        }
    }

    [Bentley.MstnPlatformNET.AddIn(MdlTaskID = "BIMTranslatorAddin", KeyinTable = "BIMTranslatorKeyins.xml")]
    public sealed class BIMTranslatorAddin : Bentley.MstnPlatformNET.AddIn
    {
        static BIMTranslatorAddin s_managedBIMTranslatorAddin;


        public BIMTranslatorAddin(IntPtr mdlDesc) : base(mdlDesc)
        {
            // Static key-in handlers get no instance, so they reach the add-in through this field.
            s_managedBIMTranslatorAddin = this;
        }

        protected override int Run(String[] commandLine)
        {

            return 0;
        }

        internal static BIMTranslatorAddin Instance()
        {
            return s_managedBIMTranslatorAddin;
        }

        internal void Translate()
        {
            System.Windows.Forms.MessageBox.Show("Translate started.");
        }

    }
}

#pragma warning restore IDE1006
