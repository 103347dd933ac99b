using Scada.Client;
using System;
using System.Collections;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Configuration of the gate for one instance of Rapid SCADA.
    /// <para>Конфигурация шлюза для одного экземпляра Rapid SCADA.</para>
    /// </summary>
    [Serializable]
    internal class GateConfig : ITreeNode, IComparable<GateConfig>
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GateConfig()
        {
            // All four option groups are created up front, so a gate whose XML lacks a section
            // still has usable defaults and is never null.
            GeneralOptions = new GeneralOptions();
            ConnectionOptions = new ConnectionOptions();
            MappingOptions = new MappingOptions();
            TransferOptions = new TransferOptions();
            Parent = null;
        }


        /// <summary>
        /// Gets the general options.
        /// </summary>
        public GeneralOptions GeneralOptions { get; }

        /// <summary>
        /// Gets the connection options.
        /// </summary>
        public ConnectionOptions ConnectionOptions { get; }

        /// <summary>
        /// Gets object mapping options.
        /// </summary>
        public MappingOptions MappingOptions { get; }

        /// <summary>
        /// Gets data transfer options.
        /// </summary>
        public TransferOptions TransferOptions { get; }


        /// <summary>
        /// Gets the parent tree node.
        /// </summary>
        [field: NonSerialized]
        public ITreeNode Parent { get; set; }

        /// <summary>
        /// Gets the tree node children for the tree view.
        /// </summary>
        public IList Children => null;


        /// <summary>
        /// Loads the configuration from the XML element.
        /// </summary>
        public void LoadFromXml(XmlElement xmlElem)
        {
            // Each section loads only if its element exists. A missing section keeps the
            // constructor defaults.
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            if (xmlElem.SelectSingleNode("GeneralOptions") is XmlNode generalOptionsNode)
                GeneralOptions.LoadFromXml(generalOptionsNode);

            if (xmlElem.SelectSingleNode("ConnectionOptions") is XmlNode connectionOptionsNode)
                ConnectionOptions.LoadFromXml(connectionOptionsNode);

            if (xmlElem.SelectSingleNode("MappingOptions") is XmlNode mappingOptionsNode)
                MappingOptions.LoadFromXml(mappingOptionsNode);

            if (xmlElem.SelectSingleNode("TransferOptions") is XmlNode transferOptionsNode)
                TransferOptions.LoadFromXml(transferOptionsNode);
        }

        /// <summary>
        /// Saves the configuration into the XML element.
        /// </summary>
        public void SaveToXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            // Every section is always written, even when it is at its defaults, so a saved file
            // contains all four.
            GeneralOptions.SaveToXml(xmlElem.AppendElem("GeneralOptions"));
            ConnectionOptions.SaveToXml(xmlElem.AppendElem("ConnectionOptions"));
            MappingOptions.SaveToXml(xmlElem.AppendElem("MappingOptions"));
            TransferOptions.SaveToXml(xmlElem.AppendElem("TransferOptions"));
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        public int CompareTo(GateConfig other)
        {
            // Gates sort by numeric ID only. Two gates with the same ID compare as equal, and a
            // null other throws.
            return GeneralOptions.ID.CompareTo(other.GeneralOptions.ID);
        }
    }
}
