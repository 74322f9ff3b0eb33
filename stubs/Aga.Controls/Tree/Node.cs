// Stand-in for the Aga.Controls tree-control library, which no package registry here serves. It
// holds only the members that DjvuBookmarker calls, written from those callers.
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// An entry of a TreeModel. Adding it to another Nodes collection, or setting Parent, moves it
    /// there; every change below a model's hidden root is reported to that model.
    /// </summary>
    public class Node
    {
        private string _text;
        private Node _parent;
        internal TreeModel Model;

        public Node(string text)
        {
            _text = text;
            Nodes = new NodeCollection(this);
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                NotifyModel();
            }
        }

        public Collection<Node> Nodes { get; private set; }

        /// <summary>
        /// Setting it moves the node to the end of the new parent's Nodes.
        /// </summary>
        public Node Parent
        {
            get { return _parent; }
            set
            {
                if (value != null)
                    value.Nodes.Add(this);
                else if (_parent != null)
                    _parent.Nodes.Remove(this);
            }
        }

        public int Index
        {
            get { return _parent == null ? -1 : _parent.Nodes.IndexOf(this); }
        }

        public Node PreviousNode
        {
            get { return Index > 0 ? _parent.Nodes[Index - 1] : null; }
        }

        internal Node GetRoot()
        {
            Node root = this;
            while (root._parent != null)
                root = root._parent;
            return root;
        }

        private void NotifyModel()
        {
            Node root = GetRoot();
            if (root.Model != null)
                root.Model.OnChanged();
        }

        private class NodeCollection : Collection<Node>
        {
            private readonly Node _owner;

            public NodeCollection(Node owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// A node that has a parent leaves it first, so adding a node to its own parent moves it
            /// to the end. Both models hear of the move only once it is done, so the node is never
            /// seen detached.
            /// </summary>
            protected override void InsertItem(int index, Node item)
            {
                Node oldParent = item._parent;
                if (oldParent != null)
                {
                    int oldIndex = oldParent.Nodes.IndexOf(item);
                    ((NodeCollection)oldParent.Nodes).Items.RemoveAt(oldIndex);
                    if (oldParent == _owner && oldIndex < index)
                        index--;
                }
                base.InsertItem(index, item);
                item._parent = _owner;
                if (oldParent != null && oldParent.GetRoot() != _owner.GetRoot())
                    oldParent.NotifyModel();
                _owner.NotifyModel();
            }

            protected override void RemoveItem(int index)
            {
                this[index]._parent = null;
                base.RemoveItem(index);
                _owner.NotifyModel();
            }

            protected override void ClearItems()
            {
                foreach (Node node in this)
                    node._parent = null;
                base.ClearItems();
                _owner.NotifyModel();
            }
        }
    }
}
