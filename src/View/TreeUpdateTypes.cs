namespace Scada.Server.Modules.MelvoLor.View
{
    /// <summary>
    /// Specifies what to update in the tree after an object has changed.
    /// <para>Задает, что обновить в дереве после изменения объекта.</para>
    /// </summary>
    [Flags]
    internal enum TreeUpdateTypes
    {
        /// <summary>
        /// Nothing to update.
        /// </summary>
        None = 0,

        /// <summary>
        /// The current node.
        /// </summary>
        CurrentNode = 1,

        /// <summary>
        /// The text of the gate node.
        /// </summary>
        GateName = 2
    }
}
