// Stand-in for the Aga.Controls tree-control library, which no package registry here serves. It
// holds only the members that DjvuBookmarker calls, written from those callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// The tree's view of one model Node, kept for the tree's life. Index, Parent and Children are
    /// read from the model when asked, so they follow every change.
    /// </summary>
    public class TreeNodeAdv
    {
        private readonly TreeViewAdv _tree;
        internal bool Open;
        internal TreeNode Native;

        internal TreeNodeAdv(TreeViewAdv tree, Node node)
        {
            _tree = tree;
            Tag = node;
        }

        public object Tag { get; private set; }

        private Node ModelNode
        {
            get { return (Node)Tag; }
        }

        /// <summary>
        /// -1 for the hidden root.
        /// </summary>
        public int Index
        {
            get { return ModelNode == null ? -1 : ModelNode.Index; }
        }

        public TreeNodeAdv Parent
        {
            get { return ModelNode == null || ModelNode.Parent == null ? null : _tree.GetNode(ModelNode.Parent); }
        }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get
            {
                List<TreeNodeAdv> children = new List<TreeNodeAdv>();
                if (ModelNode != null)
                    foreach (Node node in ModelNode.Nodes)
                        children.Add(_tree.GetNode(node));
                return children.AsReadOnly();
            }
        }

        /// <summary>
        /// 0 for the hidden root, 1 for top-level entries.
        /// </summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        public TreeNodeAdv NextNode
        {
            get
            {
                int index = Index;
                if (index < 0 || index + 1 >= ModelNode.Parent.Nodes.Count)
                    return null;
                return _tree.GetNode(ModelNode.Parent.Nodes[index + 1]);
            }
        }

        public bool IsSelected
        {
            get { return _tree.SelectedNodes.Contains(this); }
            set { _tree.SetSelected(this, value); }
        }

        public bool IsExpanded
        {
            get { return Open; }
        }

        public void Expand()
        {
            if (!Open)
            {
                Open = true;
                _tree.OnExpandedChanged(this);
            }
        }

        public void Collapse()
        {
            if (Open)
            {
                Open = false;
                _tree.OnExpandedChanged(this);
            }
        }
    }
}
