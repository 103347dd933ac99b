using System;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Options of sending commands from this module to the remote instance.
    /// </summary>
    [Serializable]
    internal class OutCmdTransferOptions : CmdTransferOptions
    {
    }
}
