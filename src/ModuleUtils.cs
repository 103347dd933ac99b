namespace Scada.Server.Modules.MelvoLor
{
    /// <summary>
    /// Specifies the module constants.
    /// <para>Задает константы модуля.</para>
    /// </summary>
    internal static class ModuleUtils
    {
        /// <summary>
        /// Gets the module code.
        /// </summary>
        public const string ModuleCode = "MelvoLor"; // код модуля
    }
}
