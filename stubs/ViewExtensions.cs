// Stand-in for the host's library: tree view and list view helpers that keep the objects behind the nodes and rows in step.
using System.Collections;

namespace Scada.Forms
{
    /// <summary>
    /// Specifies how a tree node moves.
    /// </summary>
    public enum TreeNodeBehavior
    {
        /// <summary>
        /// The node moves among its siblings.
        /// </summary>
        Move
    }

    /// <summary>
    /// Provides extensions for a tree view.
    /// </summary>
    public static class TreeViewExtensions
    {
        /// <summary>
        /// Creates a node whose text is the tagged object's text.
        /// </summary>
        public static TreeNode CreateNode(object tag, string imageKey)
        {
            return CreateNode(tag?.ToString() ?? "", imageKey, tag);
        }

        /// <summary>
        /// Creates a node.
        /// </summary>
        public static TreeNode CreateNode(string text, string imageKey, object tag)
        {
            return new TreeNode(text) { ImageKey = imageKey, SelectedImageKey = imageKey, Tag = tag };
        }

        /// <summary>
        /// Gets the collection that holds the node.
        /// </summary>
        private static TreeNodeCollection GetSiblings(TreeNode node)
        {
            return node.Parent == null ? node.TreeView.Nodes : node.Parent.Nodes;
        }

        /// <summary>
        /// Gets the list of the objects behind the node and its siblings.
        /// </summary>
        private static IList GetObjectList(TreeNode node)
        {
            return (node.Tag as ITreeNode)?.Parent?.Children ?? (node.Parent?.Tag as ITreeNode)?.Children;
        }

        /// <summary>
        /// Determines whether the selected node can move up.
        /// </summary>
        public static bool MoveUpSelectedNodeIsEnabled(TreeView treeView, TreeNodeBehavior behavior)
        {
            return treeView.SelectedNode != null && treeView.SelectedNode.Index > 0;
        }

        /// <summary>
        /// Determines whether the selected node can move down.
        /// </summary>
        public static bool MoveDownSelectedNodeIsEnabled(TreeView treeView, TreeNodeBehavior behavior)
        {
            TreeNode node = treeView.SelectedNode;
            return node != null && node.Index < GetSiblings(node).Count - 1;
        }

        /// <summary>
        /// Inserts the node after the selected node of the same level, or last, and the object into the list at the same place.
        /// </summary>
        public static void Insert(this TreeView treeView, TreeNode parentNode, TreeNode newNode, IList list, object obj)
        {
            TreeNodeCollection nodes = parentNode == null ? treeView.Nodes : parentNode.Nodes;
            TreeNode node = treeView.SelectedNode;

            while (node != null && node.Parent != parentNode)
            {
                node = node.Parent;
            }

            int index = node == null ? nodes.Count : node.Index + 1;
            nodes.Insert(index, newNode);
            list.Insert(index, obj);
        }

        /// <summary>
        /// Moves the selected node and its object by the offset among the siblings.
        /// </summary>
        private static bool MoveSelectedNode(TreeView treeView, int offset)
        {
            TreeNode node = treeView.SelectedNode;

            if (node == null)
                return false;

            TreeNodeCollection siblings = GetSiblings(node);
            int index = node.Index + offset;

            if (index < 0 || index >= siblings.Count)
                return false;

            IList list = GetObjectList(node);
            treeView.BeginUpdate();
            siblings.Remove(node);
            siblings.Insert(index, node);
            treeView.EndUpdate();

            if (list != null)
            {
                object obj = list[index - offset];
                list.RemoveAt(index - offset);
                list.Insert(index, obj);
            }

            treeView.SelectedNode = node;
            return true;
        }

        /// <summary>
        /// Moves the selected node up.
        /// </summary>
        public static bool MoveUpSelectedNode(this TreeView treeView, TreeNodeBehavior behavior)
        {
            return MoveSelectedNode(treeView, -1);
        }

        /// <summary>
        /// Moves the selected node down.
        /// </summary>
        public static bool MoveDownSelectedNode(this TreeView treeView, TreeNodeBehavior behavior)
        {
            return MoveSelectedNode(treeView, 1);
        }

        /// <summary>
        /// Removes the selected node and its object, then selects the next node.
        /// </summary>
        public static bool RemoveSelectedNode(this TreeView treeView)
        {
            TreeNode node = treeView.SelectedNode;

            if (node == null)
                return false;

            GetObjectList(node)?.Remove(node.Tag);
            TreeNode nextNode = node.NextNode ?? node.PrevNode ?? node.Parent;
            node.Remove();
            treeView.SelectedNode = nextNode;
            return true;
        }
    }

    /// <summary>
    /// Provides extensions for a list view.
    /// </summary>
    public static class ListViewExtensions
    {
        /// <summary>
        /// Adds the item last and selects it.
        /// </summary>
        public static void InsertItem(this ListView listView, ListViewItem item)
        {
            listView.Items.Add(item);
            SelectItem(item);
        }

        /// <summary>
        /// Selects the item and shows it.
        /// </summary>
        private static void SelectItem(ListViewItem item)
        {
            item.Selected = true;
            item.Focused = true;
            item.EnsureVisible();
        }

        /// <summary>
        /// Moves the selected item by the offset.
        /// </summary>
        private static bool MoveSelectedItem(ListView listView, int offset)
        {
            if (listView.SelectedItems.Count == 0)
                return false;

            ListViewItem item = listView.SelectedItems[0];
            int index = item.Index + offset;

            if (index < 0 || index >= listView.Items.Count)
                return false;

            listView.Items.Remove(item);
            listView.Items.Insert(index, item);
            SelectItem(item);
            return true;
        }

        /// <summary>
        /// Moves the selected item up.
        /// </summary>
        public static bool MoveUpSelectedItem(this ListView listView)
        {
            return MoveSelectedItem(listView, -1);
        }

        /// <summary>
        /// Moves the selected item down.
        /// </summary>
        public static bool MoveDownSelectedItem(this ListView listView)
        {
            return MoveSelectedItem(listView, 1);
        }

        /// <summary>
        /// Removes the selected item and selects the next one.
        /// </summary>
        public static bool RemoveSelectedItem(this ListView listView)
        {
            if (listView.SelectedItems.Count == 0)
                return false;

            int index = listView.SelectedIndices[0];
            listView.Items.RemoveAt(index);

            if (listView.Items.Count > 0)
                SelectItem(listView.Items[Math.Min(index, listView.Items.Count - 1)]);

            return true;
        }
    }
}
