/*
 * Holds the localized strings that the module's configuration UI uses for gate names, tree node
 * titles and messages, as static properties. Init fills them from a locale dictionary.
 * MelvoLorView.LoadDictionaries calls Init right after Locale.LoadDictionaries, and it does so
 * even when that load reports an error. Until Init runs, every property is null.
 */
using Scada.Lang;

namespace Scada.Server.Modules.MelvoLor.View
{
    /// <summary>
    /// Module phrases.
    /// </summary>
    internal class ModulePhrases
    {
        /// <summary>
        /// Each setter is private, so Init is the only place that assigns these values. Calling
        /// Init again replaces all of them with the current locale's strings.
        /// </summary>
        public static string GateName { get; private set; }
        public static string GateNameNotUnique { get; private set; }
        public static string GateNameEmpty { get; private set; }
        public static string GeneralOptionsNode { get; private set; }
        public static string ConnectionOptionsNode { get; private set; }
        public static string MappingOptionsNode { get; private set; }
        public static string ChannelMappingNode { get; private set; }
        public static string UserMappingNode { get; private set; }
        public static string TransferOptionsNode { get; private set; }
        public static string CurDataTransferOptionsNode { get; private set; }
        public static string HistDataTransferOptionsNode { get; private set; }
        public static string EventTransferOptionsNode { get; private set; }
        public static string InCmdTransferOptionsNode { get; private set; }
        public static string OutCmdTransferOptionsNode { get; private set; }
        public static string ArcReplicationOptionsNode { get; private set; }
        public static string CopySuffix { get; private set; }
        public static string AddGates { get; private set; }
        public static string SelectChildNode { get; private set; }
        public static string ArchiveText { get; private set; }

        

        /// <summary>
        /// Initializes the class instance.
        /// </summary>
        public static void Init()
        {
            // The dictionary is looked up by the full type name of FrmModuleConfig. These phrases
            // therefore live in that form's section of the language dictionaries, not in a
            // separate section for this class.
            LocaleDict dict = Locale.GetDictionary(typeof(Forms.FrmModuleConfig).FullName);
            // Each key string equals the name of the property it fills. A new phrase needs both a
            // property above and a matching assignment here.
            GateName = dict["GateName"];
            GateNameNotUnique = dict["GateNameNotUnique"];
            GateNameEmpty = dict["GateNameEmpty"];
            GeneralOptionsNode = dict["GeneralOptionsNode"];
            ConnectionOptionsNode = dict["ConnectionOptionsNode"];
            MappingOptionsNode = dict["MappingOptionsNode"];
            ChannelMappingNode = dict["ChannelMappingNode"];
            UserMappingNode = dict["UserMappingNode"];
            TransferOptionsNode = dict["TransferOptionsNode"];
            CurDataTransferOptionsNode = dict["CurDataTransferOptionsNode"];
            HistDataTransferOptionsNode = dict["HistDataTransferOptionsNode"];
            EventTransferOptionsNode = dict["EventTransferOptionsNode"];
            InCmdTransferOptionsNode = dict["InCmdTransferOptionsNode"];
            OutCmdTransferOptionsNode = dict["OutCmdTransferOptionsNode"];
            ArcReplicationOptionsNode = dict["ArcReplicationOptionsNode"];
            CopySuffix = dict["CopySuffix"];
            AddGates = dict["AddGates"];
            SelectChildNode = dict["SelectChildNode"];
            ArchiveText = dict["ArchiveText"];
        }
    }
}
