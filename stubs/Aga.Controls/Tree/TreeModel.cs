// Stand-in for the Aga.Controls tree-control library, which no package registry here serves. It
// holds only the members that DjvuBookmarker calls, written from those callers.
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// Holds the top-level entries under a hidden root node, so they too have a Parent.
    /// </summary>
    public class TreeModel
    {
        internal readonly Node Root = new Node(null);
        internal event EventHandler Changed;

        public TreeModel()
        {
            Root.Model = this;
        }

        public Collection<Node> Nodes
        {
            get { return Root.Nodes; }
        }

        internal void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
