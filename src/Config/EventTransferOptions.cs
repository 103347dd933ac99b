using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Event transfer options.
    /// </summary>
    [Serializable]
    internal class EventTransferOptions : DataTransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public EventTransferOptions()
        {
            // Acknowledgements are not sent unless the XML enables TransferAck.
            TransferAck = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to transfer the event acknowledgement.
        /// </summary>
        public bool TransferAck { get; set; }


        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public override void LoadFromXml(XmlElement xmlElem)
        {
            base.LoadFromXml(xmlElem);
            // A missing TransferAck element keeps the current value. Only "enabled" falls back to
            // a fixed false in the base class.
            TransferAck = xmlElem.GetChildAsBool("TransferAck", TransferAck);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public override void SaveToXml(XmlElement xmlElem)
        {
            base.SaveToXml(xmlElem);
            xmlElem.AppendElem("TransferAck", TransferAck);
        }
    }
}
