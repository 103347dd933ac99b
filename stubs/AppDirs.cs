// Stand-in for the host's library: the application directories.

namespace Scada.Config
{
    /// <summary>
    /// Represents the directories of the application.
    /// </summary>
    public class AppDirs
    {
        /// <summary>
        /// Gets or sets the configuration directory.
        /// </summary>
        public string ConfigDir { get; set; }

        /// <summary>
        /// Gets or sets the language files directory.
        /// </summary>
        public string LangDir { get; set; }
    }
}
