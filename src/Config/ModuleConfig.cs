using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Module configuration.
    /// </summary>
    [Serializable]
    internal class ModuleConfig : ModuleConfigBase, ITreeNode
    {
        /// <summary>
        /// The default module configuration file name.
        /// </summary>
        public const string DefaultFileName = "MelvoLor.xml";


        /// <summary>
        /// Gets the gate configurations.
        /// </summary>
        public List<GateConfig> Gates { get; private set; }


        /// <summary>
        /// Gets or sets the parent tree node.
        /// </summary>
        ITreeNode ITreeNode.Parent 
        { 
            // The configuration is the tree root. It has no parent, and setting one throws.
            get => null; 
            set => throw new InvalidOperationException();
        }

        /// <summary>
        /// Gets the tree node children for the tree view.
        /// </summary>
        IList ITreeNode.Children => Gates;


        /// <summary>
        /// Sets default values.
        /// </summary>
        protected override void SetToDefault()
        {
            // Called to reset the configuration. Load only appends, so Gates must be a fresh list
            // before it runs.
            Gates = new List<GateConfig>();
        }

        /// <summary>
        /// Loads the configuration options of the module from the reader.
        /// </summary>
        protected override void Load(TextReader reader)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(reader);

            // Only direct Gate children of the root are read, in document order. A gate's Parent
            // is set to this configuration before it is loaded.
            foreach (XmlElement gateElem in xmlDoc.DocumentElement.SelectNodes("Gate"))
            {
                var gate = new GateConfig { Parent = this };
                gate.LoadFromXml(gateElem);
                Gates.Add(gate);
            }
        }

        /// <summary>
        /// Saves the configuration options of the module into the writer.
        /// </summary>
        protected override void Save(TextWriter writer)
        {
            var xmlDoc = new XmlDocument();

            // The declaration names utf-8. The encoding actually written depends on the TextWriter
            // passed in.
            XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmlDecl);

            // The root element name is not checked on load. Any root element with Gate children is
            // accepted.
            XmlElement rootElem = xmlDoc.CreateElement("MelvoLor");
            xmlDoc.AppendChild(rootElem);

            foreach (GateConfig gate in Gates)
            {
                gate.SaveToXml(rootElem.AppendElem("Gate"));
            }

            xmlDoc.Save(writer);
        }
    }
}
