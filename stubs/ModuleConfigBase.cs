// Stand-in for the host's library: the base class of a module configuration file.

namespace Scada
{
    /// <summary>
    /// Represents the base class of a module configuration.
    /// </summary>
    [Serializable]
    public abstract class ModuleConfigBase
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ModuleConfigBase()
        {
            SetToDefault();
        }


        /// <summary>
        /// Sets default values.
        /// </summary>
        protected abstract void SetToDefault();

        /// <summary>
        /// Loads the configuration from the reader.
        /// </summary>
        protected abstract void Load(TextReader reader);

        /// <summary>
        /// Saves the configuration into the writer.
        /// </summary>
        protected abstract void Save(TextWriter writer);

        /// <summary>
        /// Loads the configuration from the file.
        /// </summary>
        public bool Load(string fileName, out string errMsg)
        {
            SetToDefault();

            try
            {
                using (StreamReader reader = new(fileName))
                {
                    Load(reader);
                }

                errMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                errMsg = $"Error loading configuration from {fileName}: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Saves the configuration into the file.
        /// </summary>
        public bool Save(string fileName, out string errMsg)
        {
            try
            {
                using (StreamWriter writer = new(fileName))
                {
                    Save(writer);
                }

                errMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                errMsg = $"Error saving configuration to {fileName}: {ex.Message}";
                return false;
            }
        }
    }
}
