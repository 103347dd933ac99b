// Stand-in for the host's library: the flags of the data and command writing protocol.

namespace Scada.Protocol
{
    /// <summary>
    /// Specifies how to write data.
    /// </summary>
    [Flags]
    public enum WriteDataFlags
    {
        None = 0,
        WriteCurrentData = 1,
        ApplyFormulas = 2,
        Events = 4
    }

    /// <summary>
    /// Specifies how to write a command.
    /// </summary>
    [Flags]
    public enum WriteCommandFlags
    {
        None = 0,
        ApplyFormulas = 1
    }
}
