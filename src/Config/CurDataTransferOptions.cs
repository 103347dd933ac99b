using Scada.Protocol;
using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// The options for transferring current data.
    /// </summary>
    [Serializable]
    internal class CurDataTransferOptions : DataTransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public CurDataTransferOptions()
        {
            // The default is to transfer on receive. TimerPeriod (10 s) is used only by a timer
            // trigger, and AllDataPeriod is 60 s.
            Trigger = TransferTrigger.OnReceive;
            TimerPeriod = 10;
            AllDataPeriod = 60;
            UseRawData = false;
            ApplyFormulas = false;
            EnableEvents = false;
            SkipUnchanged = false;
            IncludeCalculated = false;
        }


        /// <summary>
        /// Gets or sets the triggering condition for transferring data.
        /// </summary>
        public TransferTrigger Trigger { get; set; }

        /// <summary>
        /// Gets or sets the period for transferring data using a timer, sec.
        /// </summary>
        public int TimerPeriod { get; set; }

        /// <summary>
        /// Gets or sets the period of transferring the whole current data set if it was not transferred by changes, sec.
        /// </summary>
        public int AllDataPeriod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use the raw data to create a command.
        /// </summary>
        public bool UseRawData { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to apply formulas of the target instance.
        /// </summary>
        public bool ApplyFormulas { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to write input channel events on receive data.
        /// </summary>
        public bool EnableEvents { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to send only changed data.
        /// </summary>
        public bool SkipUnchanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to transfer calculated channels.
        /// </summary>
        public bool IncludeCalculated { get; set; }


        /// <summary>
        /// Returns the flags that define how to process the data.
        /// </summary>
        public WriteDataFlags GetWriteFlags()
        {
            // WriteCurrentData is always set for current data. The other flags are added to it.
            var flags = WriteDataFlags.WriteCurrentData;
            
            // Example: ApplyFormulas and EnableEvents both true give WriteCurrentData |
            // ApplyFormulas | Events.
            if (ApplyFormulas)
                flags |= WriteDataFlags.ApplyFormulas;
            
            if (EnableEvents)
                flags |= WriteDataFlags.Events;

            return flags;
        }

        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public override void LoadFromXml(XmlElement xmlElem)
        {
            base.LoadFromXml(xmlElem);
            // An unknown Trigger text is left to GetChildAsEnum, and a missing element keeps the
            // current trigger.
            Trigger = xmlElem.GetChildAsEnum<TransferTrigger>("Trigger", Trigger);
            TimerPeriod = xmlElem.GetChildAsInt("TimerPeriod", TimerPeriod);
            AllDataPeriod = xmlElem.GetChildAsInt("AllDataPeriod", AllDataPeriod);
            UseRawData = xmlElem.GetChildAsBool("UseRawData", UseRawData);
            ApplyFormulas = xmlElem.GetChildAsBool("ApplyFormulas", ApplyFormulas);
            EnableEvents = xmlElem.GetChildAsBool("EnableEvents", EnableEvents);
            SkipUnchanged = xmlElem.GetChildAsBool("SkipUnchanged", SkipUnchanged);
            IncludeCalculated = xmlElem.GetChildAsBool("IncludeCalculated", IncludeCalculated);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public override void SaveToXml(XmlElement xmlElem)
        {
            base.SaveToXml(xmlElem);
            // Trigger is saved as the enum's text, and LoadFromXml reads that text back.
            xmlElem.AppendElem("Trigger", Trigger);
            xmlElem.AppendElem("TimerPeriod", TimerPeriod);
            xmlElem.AppendElem("AllDataPeriod", AllDataPeriod);
            xmlElem.AppendElem("UseRawData", UseRawData);
            xmlElem.AppendElem("ApplyFormulas", ApplyFormulas);
            xmlElem.AppendElem("EnableEvents", EnableEvents);
            xmlElem.AppendElem("SkipUnchanged", SkipUnchanged);
            xmlElem.AppendElem("IncludeCalculated", IncludeCalculated);
        }
    }
}
