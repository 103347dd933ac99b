using Scada.Protocol;
using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Parameters for commands transferring.
    /// </summary>
    [Serializable]
    internal abstract class CmdTransferOptions : DataTransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public CmdTransferOptions()
        {
            // Commands are sent without the target's formulas unless the XML sets ApplyFormulas.
            ApplyFormulas = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to apply formulas of the target instance.
        /// </summary>
        public bool ApplyFormulas { get; set; }


        /// <summary>
        /// Returns the flags that define how to process the command.
        /// </summary>
        public WriteCommandFlags GetWriteFlags()
        {
            // Only ApplyFormulas maps to a flag. Any other command flag has to be added here.
            return ApplyFormulas ? WriteCommandFlags.ApplyFormulas : WriteCommandFlags.None;
        }

        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public override void LoadFromXml(XmlElement xmlElem)
        {
            // A missing ApplyFormulas element leaves the current value in place, not false.
            base.LoadFromXml(xmlElem);
            ApplyFormulas = xmlElem.GetChildAsBool("ApplyFormulas", ApplyFormulas);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public override void SaveToXml(XmlElement xmlElem)
        {
            base.SaveToXml(xmlElem);
            // The element name must stay "ApplyFormulas" so that LoadFromXml can find it again.
            xmlElem.AppendElem("ApplyFormulas", ApplyFormulas);
        }
    }
}
