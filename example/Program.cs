// Example host: does the administrator application's part and no more.
using Scada.Config;
using Scada.Data.Models;
using Scada.Server.Modules.MelvoLor.View;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Example
{
    /// <summary>
    /// Loads the module view for an instance folder and opens its properties.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms and its dialogs need the main thread to run in a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // The first argument names the instance folder, and the current directory is used when
            // none is given; it is made absolute before the Config and BaseXML paths are built
            // from it.
            string instanceDir = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            ConfigDataset configDataset = new();
            string baseDir = Path.Combine(instanceDir, "BaseXML");

            // Each child element of Archive.xml becomes one archive row built from its Bit and
            // Name children, with 0 and an empty string passed as the fallbacks.
            foreach (XmlElement elem in LoadTable(Path.Combine(baseDir, "Archive.xml")))
            {
                configDataset.ArchiveTable.Add(new Archive { Bit = elem.GetChildAsInt("Bit", 0), Name = elem.GetChildAsString("Name", "") });
            }

            // Channel rows are read the same way from Cnl.xml, taking CnlNum and Name.
            foreach (XmlElement elem in LoadTable(Path.Combine(baseDir, "Cnl.xml")))
            {
                configDataset.CnlTable.Add(new Cnl { CnlNum = elem.GetChildAsInt("CnlNum", 0), Name = elem.GetChildAsString("Name", "") });
            }

            // The config folder sits under the instance folder, while Lang is looked for next to
            // the module's assembly file.
            MelvoLorView view = new()
            {
                AppDirs = new AppDirs
                {
                    ConfigDir = Path.Combine(instanceDir, "Config"),
                    LangDir = Path.Combine(Path.GetDirectoryName(typeof(MelvoLorView).Assembly.Location), "Lang")
                },
                ConfigDataset = configDataset
            };

            Console.WriteLine(view.Name);
            Console.WriteLine(view.Descr);
            view.LoadDictionaries();
            Console.WriteLine("ShowProperties returned " + view.ShowProperties());
        }

        /// <summary>
        /// Loads the rows of a base table file.
        /// </summary>
        private static XmlNodeList LoadTable(string fileName)
        {
            // XmlDocument.Load throws when the file is missing or is not well-formed XML, so one
            // bad table file stops the whole run.
            XmlDocument xmlDoc = new();
            xmlDoc.Load(fileName);
            // The rows are the direct children of the root element.
            return xmlDoc.DocumentElement.ChildNodes;
        }
    }
}
