// Stand-in for the host's library: the configuration database tables that the module reads.

namespace Scada.Data.Models
{
    /// <summary>
    /// Represents the configuration database.
    /// </summary>
    public class ConfigDataset
    {
        /// <summary>
        /// Gets the archive table.
        /// </summary>
        public List<Archive> ArchiveTable { get; } = new();

        /// <summary>
        /// Gets the channel table.
        /// </summary>
        public List<Cnl> CnlTable { get; } = new();
    }

    /// <summary>
    /// Represents an archive.
    /// </summary>
    public class Archive
    {
        /// <summary>
        /// Gets or sets the archive bit.
        /// </summary>
        public int Bit { get; set; }

        /// <summary>
        /// Gets or sets the archive name.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Represents a channel.
    /// </summary>
    public class Cnl
    {
        /// <summary>
        /// Gets or sets the channel number.
        /// </summary>
        public int CnlNum { get; set; }

        /// <summary>
        /// Gets or sets the channel name.
        /// </summary>
        public string Name { get; set; }
    }
}
