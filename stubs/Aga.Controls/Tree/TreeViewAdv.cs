// Stand-in for the Aga.Controls tree-control library, which no package registry here serves. It
// holds only the members that DjvuBookmarker calls, written from those callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// Imitates the library's tree view by deriving from the WinForms TreeView, where the library's
    /// TreeViewAdv is a Control that draws its own nodes. Model changes reach the screen by
    /// rebuilding every WinForms node, either at the last EndUpdate or in one call posted with
    /// BeginInvoke. This enum has only Single and MultiSameParent, while the library's also has
    /// Multi.
    /// </summary>
    public enum TreeSelectionMode { Single, MultiSameParent }

    public class TreeViewAdvEventArgs : EventArgs
    {
        public TreeViewAdvEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    public class TreeNodeAdvMouseEventArgs : TreeViewAdvEventArgs
    {
        public TreeNodeAdvMouseEventArgs(TreeNodeAdv node)
            : base(node)
        {
        }
    }

    /// <summary>
    /// Shows a TreeModel through the WinForms TreeView it derives from. Model changes are shown by
    /// one rebuild per batch: at the last EndUpdate, or posted once after the current handler.
    /// Selection, expansion and AllNodes are the tree's own and always current.
    /// </summary>
    public class TreeViewAdv : TreeView
    {
        private TreeModel _model;
        private readonly Dictionary<Node, TreeNodeAdv> _nodes = new Dictionary<Node, TreeNodeAdv>();
        private readonly List<TreeNodeAdv> _selection = new List<TreeNodeAdv>();
        private int _updateCount;
        private bool _dirty, _posted, _selectionChanged, _syncing, _commandKey;
        private TreeNodeAdv _scrollTarget;
        private MouseButtons _held;
        private NodeTextBox _editor;

        public TreeViewAdv()
        {
            HideSelection = false;
            Columns = new Collection<TreeColumn>();
            NodeControls = new NodeControlCollection(this);
            Model = null;
        }

        public TreeSelectionMode SelectionMode { get; set; }
        /// <summary>
        /// DefaultToolTipProvider, DragDropMarkColor and HighlightDropPosition are only stored and
        /// nothing here reads them, so no tooltip or drop mark is shown. In the library,
        /// DragDropMarkColor and HighlightDropPosition paint the drop position, and
        /// DefaultToolTipProvider is typed as IToolTipProvider, not object.
        /// </summary>
        public object DefaultToolTipProvider { get; set; }
        public Color DragDropMarkColor { get; set; }
        public bool HighlightDropPosition { get; set; }
        /// <summary>
        /// These columns are kept but never drawn, unlike the library, which shows column headers
        /// when UseColumns is set.
        /// </summary>
        public Collection<TreeColumn> Columns { get; private set; }
        /// <summary>
        /// This collection holds only NodeTextBox items, and each one is handed this tree when
        /// inserted. The library's collection takes any NodeControl and draws each control for
        /// every node.
        /// </summary>
        public Collection<NodeTextBox> NodeControls { get; private set; }
        public TreeNodeAdv Root { get; private set; }

        public event EventHandler SelectionChanged;
        /// <summary>
        /// These arguments carry only Node. The library's TreeNodeAdvMouseEventArgs derives from
        /// MouseEventArgs and also gives the button, location and modifier keys.
        /// </summary>
        public new event EventHandler<TreeNodeAdvMouseEventArgs> NodeMouseClick;
        public event EventHandler<TreeViewAdvEventArgs> Expanded;

        /// <summary>
        /// This property takes the concrete TreeModel, where the library's Model takes the
        /// ITreeModel interface.
        /// </summary>
        public TreeModel Model
        {
            get { return _model; }
            set
            {
                if (_model != null)
                    _model.Changed -= Model_Changed;
                _model = value;
                _nodes.Clear();
                _selection.Clear();
                Root = new TreeNodeAdv(this, value == null ? null : value.Root);
                Root.Open = true;
                if (value != null)
                {
                    _nodes.Add(value.Root, Root);
                    value.Changed += Model_Changed;
                }
                MarkDirty();
            }
        }

        internal TreeNodeAdv GetNode(Node node)
        {
            TreeNodeAdv result;
            if (!_nodes.TryGetValue(node, out result))
            {
                result = new TreeNodeAdv(this, node);
                _nodes.Add(node, result);
            }
            return result;
        }

        /// <summary>
        /// Every node, collapsed or not, in display order.
        /// </summary>
        public IEnumerable<TreeNodeAdv> AllNodes
        {
            get
            {
                List<TreeNodeAdv> all = new List<TreeNodeAdv>();
                AddAll(Root, all);
                return all;
            }
        }

        private static void AddAll(TreeNodeAdv parent, List<TreeNodeAdv> all)
        {
            foreach (TreeNodeAdv node in parent.Children)
            {
                all.Add(node);
                AddAll(node, all);
            }
        }

        /// <summary>
        /// The first node of the selection; setting it selects that node alone.
        /// </summary>
        public new TreeNodeAdv SelectedNode
        {
            get { return _selection.Count > 0 ? _selection[0] : null; }
            set
            {
                BeginUpdate();
                foreach (TreeNodeAdv node in SelectedNodes)
                    node.IsSelected = false;
                if (value != null)
                    value.IsSelected = true;
                EndUpdate();
            }
        }

        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get { return new List<TreeNodeAdv>(_selection).AsReadOnly(); }
        }

        internal void SetSelected(TreeNodeAdv node, bool value)
        {
            if (value == _selection.Contains(node))
                return;
            if (value)
                _selection.Add(node);
            else
                _selection.Remove(node);
            PaintNode(node);
            OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            if (_updateCount > 0)
            {
                _selectionChanged = true;
                return;
            }
            SyncNativeSelection();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        public new void BeginUpdate()
        {
            _updateCount++;
        }

        public new void EndUpdate()
        {
            if (--_updateCount > 0)
                return;
            Flush();
            if (_selectionChanged)
            {
                _selectionChanged = false;
                OnSelectionChanged();
            }
        }

        public void ScrollTo(TreeNodeAdv node)
        {
            if (_updateCount > 0 || _dirty)
            {
                _scrollTarget = node;
                return;
            }
            _scrollTarget = null;
            if (node != null && node.Native != null)
                node.Native.EnsureVisible();
        }

        public new void CollapseAll()
        {
            SetAllExpanded(false);
        }

        public new void ExpandAll()
        {
            SetAllExpanded(true);
        }

        private void SetAllExpanded(bool open)
        {
            foreach (TreeNodeAdv node in AllNodes)
                node.Open = open;
            MarkDirty();
        }

        internal void OnExpandedChanged(TreeNodeAdv node)
        {
            if (node.Native != null && _updateCount == 0 && !_dirty)
            {
                _syncing = true;
                if (node.IsExpanded)
                    node.Native.Expand();
                else
                    node.Native.Collapse();
                _syncing = false;
            }
            else
                MarkDirty();
            if (node.IsExpanded && Expanded != null)
                Expanded(this, new TreeViewAdvEventArgs(node));
        }

        internal void BeginEdit(NodeTextBox editor)
        {
            Flush();
            TreeNodeAdv node = SelectedNode;
            if (editor.EditEnabled && node != null && node.Native != null && IsHandleCreated)
            {
                _editor = editor;
                LabelEdit = true;
                node.Native.BeginEdit();
            }
        }

        /// <summary>
        /// A node removed from the model leaves the selection.
        /// </summary>
        private void Model_Changed(object sender, EventArgs e)
        {
            if (_selection.RemoveAll(node => ((Node)node.Tag).GetRoot() != _model.Root) > 0)
                OnSelectionChanged();
            MarkDirty();
        }

        private void MarkDirty()
        {
            _dirty = true;
            if (_updateCount == 0 && IsHandleCreated && !_posted)
            {
                _posted = true;
                BeginInvoke(new MethodInvoker(Flush));
            }
        }

        private void Flush()
        {
            _posted = false;
            if (_dirty && _updateCount == 0)
                Rebuild();
        }

        private void Rebuild()
        {
            _dirty = false;
            TreeNodeAdv top = TopNode == null ? null : TopNode.Tag as TreeNodeAdv;
            _syncing = true;
            base.BeginUpdate();
            Nodes.Clear();
            AddNatives(Nodes, Root);
            base.EndUpdate();
            if (top != null && _model != null && ((Node)top.Tag).GetRoot() == _model.Root)
                TopNode = top.Native;
            _syncing = false;
            SyncNativeSelection();
            if (_scrollTarget != null)
                ScrollTo(_scrollTarget);
        }

        private void AddNatives(TreeNodeCollection natives, TreeNodeAdv parent)
        {
            foreach (TreeNodeAdv node in parent.Children)
            {
                node.Native = natives.Add(((Node)node.Tag).Text);
                node.Native.Tag = node;
                PaintNode(node);
                AddNatives(node.Native.Nodes, node);
                if (node.IsExpanded)
                    node.Native.Expand();
            }
        }

        /// <summary>
        /// Selected nodes are drawn highlighted; the WinForms selection follows SelectedNode.
        /// Selecting a WinForms node opens its parents, so one inside a collapsed node is left out.
        /// </summary>
        private void PaintNode(TreeNodeAdv node)
        {
            if (node.Native != null)
            {
                node.Native.BackColor = node.IsSelected ? SystemColors.Highlight : Color.Empty;
                node.Native.ForeColor = node.IsSelected ? SystemColors.HighlightText : Color.Empty;
            }
        }

        private void SyncNativeSelection()
        {
            TreeNode native = SelectedNode == null ? null : SelectedNode.Native;
            for (TreeNodeAdv parent = SelectedNode == null ? null : SelectedNode.Parent; parent != null; parent = parent.Parent)
                if (!parent.IsExpanded)
                    native = null;
            if (!_dirty && base.SelectedNode != native)
            {
                _syncing = true;
                base.SelectedNode = native;
                _syncing = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Flush();
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (!_syncing && !_commandKey)
                ((TreeNodeAdv)e.Node.Tag).Expand();
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (!_syncing && !_commandKey)
                ((TreeNodeAdv)e.Node.Tag).Collapse();
        }

        /// <summary>
        /// Arrow keys select one node; mouse clicks are taken in OnNodeMouseClick. A WinForms node
        /// left from a model change not yet rebuilt is never taken.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (_syncing || _commandKey || e.Node == null || ((Node)((TreeNodeAdv)e.Node.Tag).Tag).GetRoot() != _model.Root)
                return;
            if (e.Action == TreeViewAction.ByMouse)
                SyncNativeSelection();
            else
                SelectedNode = (TreeNodeAdv)e.Node.Tag;
        }

        /// <summary>
        /// In MultiSameParent mode Ctrl+click adds or removes a sibling of the selection and
        /// Shift+click takes the siblings between; any other click selects one node.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            TreeNodeAdv node = (TreeNodeAdv)e.Node.Tag;
            TreeNodeAdv anchor = SelectedNode;
            if (e.Button == MouseButtons.Left && HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus)
            {
                bool sibling = SelectionMode == TreeSelectionMode.MultiSameParent && anchor != null && anchor.Parent == node.Parent;
                if (sibling && ModifierKeys == Keys.Control)
                    node.IsSelected = !node.IsSelected;
                else if (sibling && ModifierKeys == Keys.Shift)
                {
                    BeginUpdate();
                    SelectedNode = anchor;
                    int step = node.Index > anchor.Index ? 1 : -1;
                    for (int i = anchor.Index; i != node.Index; )
                        anchor.Parent.Children[i += step].IsSelected = true;
                    EndUpdate();
                }
                else
                    SelectedNode = node;
                SyncNativeSelection();
            }
            base.OnNodeMouseClick(e);
            if (NodeMouseClick != null)
                NodeMouseClick(this, new TreeNodeAdvMouseEventArgs(node));
        }

        /// <summary>
        /// Mono names every held button in a press; MouseDown names the one just pressed, so a
        /// chord of two buttons reads as WinForms gives it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            MouseButtons pressed = e.Button & ~_held;
            _held = e.Button;
            base.OnMouseDown(new MouseEventArgs(pressed, e.Clicks, e.X, e.Y, e.Delta));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _held = MouseButtons.None;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Alt with an arrow is an outline command for KeyDown, not a move between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return base.IsInputKey(keyData & ~Keys.Alt);
        }

        /// <summary>
        /// The WinForms tree moves its own selection before it raises KeyDown. Keys with Ctrl or
        /// Alt are the program's commands, so they leave the selection and expansion as they were.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            _commandKey = e.Control || e.Alt;
            base.OnKeyDown(e);
            _commandKey = false;
            SyncNativeSelection();
            if (e.KeyCode == Keys.F2 && NodeControls.Count > 0)
                NodeControls[0].BeginEdit();
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            LabelEdit = false;
            if (e.Label != null)
            {
                Node node = (Node)((TreeNodeAdv)e.Node.Tag).Tag;
                node.GetType().GetProperty(_editor.DataPropertyName).SetValue(node, e.Label, null);
            }
        }

        private class NodeControlCollection : Collection<NodeTextBox>
        {
            private readonly TreeViewAdv _tree;

            public NodeControlCollection(TreeViewAdv tree)
            {
                _tree = tree;
            }

            protected override void InsertItem(int index, NodeTextBox item)
            {
                base.InsertItem(index, item);
                item.Tree = _tree;
            }
        }
    }
}
