namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Defines the triggers for the transfer of data or commands.
    /// <para>Задает триггеры для передачи данных или команд.</para>
    /// </summary>
    internal enum TransferTrigger
    {
        /// <summary>
        /// Transfer is triggered by received data or commands.
        /// </summary>
        OnReceive,

        /// <summary>
        /// Transfer is triggered by timer.
        /// </summary>
        OnTimer
    }
}
