// Stand-in for the Aga.Controls tree-control library, which no package registry here serves. It
// holds only the members that DjvuBookmarker calls, written from those callers.
using System.ComponentModel;

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>
    /// Edits the text of the tree's selected node in place; the edited text is stored into the
    /// model node's property named by DataPropertyName.
    /// </summary>
    public class NodeTextBox : Component
    {
        internal TreeViewAdv Tree;

        public string DataPropertyName { get; set; }
        public bool EditEnabled { get; set; }
        public bool IncrementalSearchEnabled { get; set; }
        public int LeftMargin { get; set; }
        public TreeColumn ParentColumn { get; set; }

        public void BeginEdit()
        {
            if (Tree != null)
                Tree.BeginEdit(this);
        }
    }
}
