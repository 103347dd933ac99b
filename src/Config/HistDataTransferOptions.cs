using Scada.Protocol;
using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// The options for transferring historical data.
    /// </summary>
    [Serializable]
    internal class HistDataTransferOptions : DataTransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public HistDataTransferOptions()
        {
            // Historical data is written without the target's formulas unless the XML sets
            // ApplyFormulas.
            UseRawData = false;
            ApplyFormulas = false;
        }


        /// <summary>
        /// Gets or sets a value indicating whether to use the raw data to create a command.
        /// </summary>
        public bool UseRawData { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to apply formulas of the target instance.
        /// </summary>
        public bool ApplyFormulas { get; set; }


        /// <summary>
        /// Returns the flags that define how to process the data.
        /// </summary>
        public WriteDataFlags GetWriteFlags()
        {
            // WriteCurrentData is never set here, unlike in CurDataTransferOptions, so historical
            // writes carry only the formulas flag.
            return ApplyFormulas ? WriteDataFlags.ApplyFormulas : WriteDataFlags.None;
        }

        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public override void LoadFromXml(XmlElement xmlElem)
        {
            base.LoadFromXml(xmlElem);
            UseRawData = xmlElem.GetChildAsBool("UseRawData", UseRawData);
            ApplyFormulas = xmlElem.GetChildAsBool("ApplyFormulas", ApplyFormulas);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public override void SaveToXml(XmlElement xmlElem)
        {
            base.SaveToXml(xmlElem);
            xmlElem.AppendElem("UseRawData", UseRawData);
            xmlElem.AppendElem("ApplyFormulas", ApplyFormulas);
        }
    }
}
