// Stand-in for the host's library: the configuration tree node and its hierarchy helper.
using System.Collections;

namespace Scada
{
    /// <summary>
    /// Represents a node of a configuration tree.
    /// </summary>
    public interface ITreeNode
    {
        /// <summary>
        /// Gets or sets the parent tree node.
        /// </summary>
        ITreeNode Parent { get; set; }

        /// <summary>
        /// Gets the child nodes, or null if the node has none.
        /// </summary>
        IList Children { get; }
    }

    /// <summary>
    /// Provides extensions for tree nodes.
    /// </summary>
    public static class TreeNodeExtensions
    {
        /// <summary>
        /// Sets the parent of each child to its node, down the tree.
        /// </summary>
        public static void RestoreHierarchy(this ITreeNode treeNode)
        {
            if (treeNode.Children == null)
                return;

            foreach (object child in treeNode.Children)
            {
                if (child is ITreeNode childNode)
                {
                    childNode.Parent = treeNode;
                    childNode.RestoreHierarchy();
                }
            }
        }
    }
}
