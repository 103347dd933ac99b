using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Options for tranferring the contents of the archive to the remote instance.
    /// </summary>
    [Serializable]
    internal class ArcReplicationOptions : DataTransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ArcReplicationOptions()
        {
            // The archive bits are bit positions, unlike the masks in GeneralOptions. Here both
            // hist bits are 1 and both event bits are 4.
            LocalHistArchiveBit = 1;
            LocalEventArchiveBit = 4;
            RemoteHistArchiveBit = 1;
            RemoteEventArchiveBit = 4;
            AutoUpload = false;
            AutoDownload = false;
            DataAvailCnlNum = 0;
            // MinDepth, MaxDepth and ReadingStep keep their units only where they are read. The
            // defaults assume MinDepth <= MaxDepth, and nothing here enforces that.
            MinDepth = 10;
            MaxDepth = 3600;
            ReadingStep = 60;
        }

        /// <summary>
        /// Gets or sets the corresponding bit of the local historical archive.
        /// </summary>
        public int LocalHistArchiveBit { get; set; }

        /// <summary>
        /// Gets or sets the corresponding bit of the local event archive.
        /// </summary>
        public int LocalEventArchiveBit { get; set; }

        /// <summary>
        /// Gets or sets the corresponding bit of the remote historical archive.
        /// </summary>
        public int RemoteHistArchiveBit { get; set; }

        /// <summary>
        /// Gets or sets the corresponding bit of the remote event archive.
        /// </summary>
        public int RemoteEventArchiveBit { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to automatically upload archives when the data is available.
        /// </summary>
        public bool AutoUpload { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to automatically download archives when the data is available.
        /// </summary>
        public bool AutoDownload { get; set; }

        /// <summary>
        /// Gets or sets the channel number for polling the archives availability.
        /// </summary>
        public int DataAvailCnlNum { get; set; }

        /// <summary>
        /// Gets or sets the minimum depth for specifying the requested time interval that defines the set of data included in the archive.
        /// </summary>
        public int MinDepth { get; set; }

        /// <summary>
        /// Gets or sets the maximum depth for specifying the requested time interval that defines the set of data included in the archive.
        /// </summary>
        public int MaxDepth { get; set; }

        /// <summary>
        /// Gets or sets the reading step for reading archives from the remote instance.
        /// </summary>
        public int ReadingStep { get; set; }


        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public override void LoadFromXml(XmlElement xmlElem)
        {
            // The base call reads the "enabled" attribute first. Each child element that is
            // missing keeps the value already held, which is normally the constructor default.
            base.LoadFromXml(xmlElem);
            LocalHistArchiveBit = xmlElem.GetChildAsInt("LocalHistArchiveBit", LocalHistArchiveBit);
            LocalEventArchiveBit = xmlElem.GetChildAsInt("LocalEventArchiveBit", LocalEventArchiveBit);
            RemoteHistArchiveBit = xmlElem.GetChildAsInt("RemoteHistArchiveBit", RemoteHistArchiveBit);
            RemoteEventArchiveBit = xmlElem.GetChildAsInt("RemoteEventArchiveBit", RemoteEventArchiveBit);
            AutoUpload = xmlElem.GetChildAsBool("AutoUpload", AutoUpload);
            AutoDownload = xmlElem.GetChildAsBool("AutoDownload", AutoDownload);
            // A value of 0 is stored as given. The meaning of zero is left to the code that reads
            // this option.
            DataAvailCnlNum = xmlElem.GetChildAsInt("DataAvailCnlNum", DataAvailCnlNum);
            MinDepth = xmlElem.GetChildAsInt("MinDepth", MinDepth);
            MaxDepth = xmlElem.GetChildAsInt("MaxDepth", MaxDepth);
            ReadingStep = xmlElem.GetChildAsInt("ReadingStep", ReadingStep);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public override void SaveToXml(XmlElement xmlElem)
        {
            // The base call writes the "enabled" attribute, then every property goes in as a child
            // element. The names must match LoadFromXml exactly, or a saved value would reload as
            // its default.
            base.SaveToXml(xmlElem);
            xmlElem.AppendElem("LocalHistArchiveBit", LocalHistArchiveBit);
            xmlElem.AppendElem("LocalEventArchiveBit", LocalEventArchiveBit);
            xmlElem.AppendElem("RemoteHistArchiveBit", RemoteHistArchiveBit);
            xmlElem.AppendElem("RemoteEventArchiveBit", RemoteEventArchiveBit);
            xmlElem.AppendElem("AutoUpload", AutoUpload);
            xmlElem.AppendElem("AutoDownload", AutoDownload);
            xmlElem.AppendElem("DataAvailCnlNum", DataAvailCnlNum);
            xmlElem.AppendElem("MinDepth", MinDepth);
            xmlElem.AppendElem("MaxDepth", MaxDepth);
            xmlElem.AppendElem("ReadingStep", ReadingStep);
        }
    }
}
