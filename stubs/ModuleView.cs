// Stand-in for the host's library: the base class of a module's view that the administrator application loads.
using Scada.Config;
using Scada.Data.Models;

namespace Scada.Server.Modules
{
    /// <summary>
    /// Represents the base class of a module's user interface.
    /// </summary>
    public abstract class ModuleView
    {
        /// <summary>
        /// Gets or sets the application directories, set by the host.
        /// </summary>
        public AppDirs AppDirs { get; set; }

        /// <summary>
        /// Gets or sets the configuration database, set by the host.
        /// </summary>
        public ConfigDataset ConfigDataset { get; set; }

        /// <summary>
        /// Gets a value indicating whether the module has properties to show.
        /// </summary>
        public bool CanShowProperties { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the module requires registration.
        /// </summary>
        public bool RequireRegistration { get; protected set; }

        /// <summary>
        /// Gets the product code used for registration.
        /// </summary>
        public string ProductCode { get; protected set; }

        /// <summary>
        /// Gets the module name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the module description.
        /// </summary>
        public abstract string Descr { get; }


        /// <summary>
        /// Loads the module's translations.
        /// </summary>
        public virtual void LoadDictionaries()
        {
        }

        /// <summary>
        /// Shows the module properties, returning whether they changed.
        /// </summary>
        public virtual bool ShowProperties()
        {
            return false;
        }
    }
}
