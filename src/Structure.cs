/*
 * Edits a tree of bookmark nodes in a TreeViewAdv: insert, delete, indent, outdent, retitle and
 * page shifts. Each MyNode has an Id, and the edits keep Ids in depth-first order, so a subtree
 * covers a contiguous range and ShiftId renumbers everything after an insertion or deletion. After
 * edits, nodes are found again by scanning AllNodes for an Id. Shift and Ctrl states stored by
 * SetModifiers widen ShiftRight and ShiftLeft to runs of siblings, and edits report through
 * SetChanged, which raises StructureChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System.Resources;

namespace DjvuBookmarker
{    
    internal class Structure
    {
        private TreeViewAdv _tree;
        private TreeModel _model;
        private ResourceManager _locRM;
        public event StructureChangedEventHandler StructureChanged;
        private bool _changed;
        /// <summary>
        /// Every assignment, true or false, raises StructureChanged with no null check, so a
        /// handler must be attached before any edit.
        /// </summary>
        public bool Changed
        {
            get
            {
                return _changed;
            }
            set
            {
                _changed = value;
                StructureChanged();
            }
        }

        private ToolStripTextBox _tb;
        private ToolStripButton _btnLinkTOC;

        private void SetChanged()
        {
            Changed = true;
        }

        /// <summary>
        /// Turns the target into a delta against the selected node's page: with the selection on
        /// page 12, a target of 15 shifts by 3.
        /// </summary>
        public void ShiftTo(int djvuPage, bool isGroupShift)
        {
            ShiftDelta(djvuPage - GetDjvuPage(), isGroupShift);
        }

        public void ShiftDelta(int Delta, bool isGroupShift)
        {
            int SelectedId = (_tree.SelectedNode.Tag as MyNode).Id;
            foreach (TreeNodeAdv node in _tree.AllNodes)
            {
                // Group mode moves the selected node and every node with a higher Id, meaning
                // everything after it in depth-first order. A node is skipped if its page would
                // drop to zero or below, so with Delta -5, pages 3 and 10 become 3 and 5.
                if (
                    //задет ли узел при групповом сдвиге
                    (isGroupShift && ((node.Tag as MyNode).Id >= SelectedId)
                    //если задели, то сдвинуть
                    || (!isGroupShift && (node.Tag as MyNode).Id == SelectedId))
                    &&((node.Tag as MyNode).DjvuPage + Delta>0))
                {
                    (node.Tag as MyNode).DjvuPage += Delta;
                }
            }
            SetChanged();
            UpdateControls();
        }
        /// <summary>
        /// The page box mirrors the selected node's page only while the link button is checked.
        /// </summary>
        public void UpdateControls()
        {
            if (_btnLinkTOC.Checked)
                _tb.Text = GetDjvuPage().ToString();
        }
        /// <summary>
        /// Rewrites each selected node's text in sentence case, splitting it into parts at '.',
        /// splitting each trimmed part on spaces, and rejoining the parts with ". ".
        /// </summary>
        public void LikeSentence()
        {
            bool prevSlash = false; //если в предыдущей строке есть слеш ("."), то тут оно не надо 
            string str;
            StringBuilder sb;
            string[] st;
            string[] words;
            
            foreach (TreeNodeAdv node in _tree.AllNodes)
            {
                sb = new StringBuilder();
                if (node.IsSelected)
                {
                    str = (node.Tag as MyNode).Text;
                    st = str.Split('.');
                    for (int i = 0; i < st.Length; i++)
                    {
                        words = st[i].Trim(' ').Split(' ');
                        for (int j = 0; j < words.Length; j++)
                        {
                            // Words made only of Roman letters are upper-cased. Empty words from
                            // doubled spaces or a trailing dot also land here, because IsRoman is
                            // true for an empty string, so they never reach Substring(0, 1).
                            if (Roman.IsRoman(words[j].ToUpper()))
                            {
                                sb.Append(words[j].ToUpper());
                                // A numeral as the first part's second word capitalizes the next
                                // word: "PART IV INTRO. THE END" becomes "Part IV Intro. The end".
                                if (i == 0 && j == 1)
                                    prevSlash = true;
                            }
                            else if (j == 1 && Templates.IsDigital(words[j]))
                            {
                                // A number as the second word of any part is kept and also
                                // capitalizes the word after it.
                                sb.Append(words[j]);
                                prevSlash = true;
                            }
                            else if (j == 0 || prevSlash)
                            {
                                prevSlash = false;
                                sb.Append(words[j].Substring(0, 1).ToUpper() + words[j].Substring(1, words[j].Length - 1).ToLower());
                            }
                            else
                            {
                                sb.Append(words[j].ToLower());
                            }
                            if (j < words.Length - 1)
                                sb.Append(" ");
                        }
                        // Cleared at every '.', so this capitalization never carries into the next
                        // part.
                        prevSlash = false;
                        if (i < st.Length - 1)
                            sb.Append(". ");
                    }
                    (node.Tag as MyNode).Text = sb.ToString();
                }
            }
            SetChanged();
        }
        private int GetDjvuPage()
        {
            return (_tree.SelectedNode.Tag as MyNode).DjvuPage;
        }
        
        /// <summary>
        /// Follows last children down to the deepest last descendant, the highest Id in the
        /// subtree. The node passed in must have a child.
        /// </summary>
        private MyNode GetLastChildNode(MyNode parentNode)
        {
            if (parentNode.Nodes[parentNode.Nodes.Count - 1].Nodes.Count > 0)
                return GetLastChildNode(parentNode.Nodes[parentNode.Nodes.Count - 1] as MyNode);
            else
                return parentNode.Nodes[parentNode.Nodes.Count - 1] as MyNode;
        }
        public void InsertAfter()
        {
            if (_tree.SelectedNodes.Count != 1)
                return;
            _tree.BeginUpdate();

            int chInd = _tree.SelectedNode.Index;

            TreeNodeAdv parentNode = _tree.SelectedNode.Parent;

            MyNode node = CreateNewNode();
            // Only a single selection is handled. The new node's Id is already taken, so existing
            // Ids from it upward rise by one first; the new node is not yet in the tree, so it is
            // not shifted.
            ShiftId(node.Id);
            // Index -1 marks the hidden root, so a top-level node's siblings are the model's own
            // Nodes list.
            if (parentNode.Index == -1)
                _model.Nodes.Insert(chInd + 1, node);
            else
                (parentNode.Tag as Node).Nodes.Insert(chInd + 1, node);

            SelectNode(node.Id);
            _tree.EndUpdate();

            BeginEdit();

        }
        private void ScrollToNode(int id)
        {
            foreach (TreeNodeAdv node in _tree.AllNodes)
                if ((node.Tag as MyNode).Id == id)
                {
                    _tree.ScrollTo(node);
                    break;
                }
        }
        /// <summary>
        /// Takes its page from, and the Id after, the selected node or, if that node has children,
        /// its last descendant. With the selection at Id 4 over descendants 5 and 6, the new Id is
        /// 7.
        /// </summary>
        private  MyNode CreateNewNode()
        {
            MyNode node = new MyNode(_locRM.GetString("NewTocElement"));
            if ((_tree.SelectedNode.Tag as MyNode).Nodes.Count > 0)
            {
                MyNode childNode = GetLastChildNode(_tree.SelectedNode.Tag as MyNode);
                node.Id = childNode.Id + 1;
                node.DjvuPage = childNode.DjvuPage;
            }
            else
            {
                node.Id = (_tree.SelectedNode.Tag as MyNode).Id + 1;
                node.DjvuPage = (_tree.SelectedNode.Tag as MyNode).DjvuPage;
            }
            return node;
        }
        public void InsertBefore()
        {
            if (_tree.SelectedNodes.Count != 1)
                return;
            _tree.BeginUpdate();
            MyNode node = new MyNode(_locRM.GetString("NewTocElement"));
            // Takes the selected node's Id and page. ShiftId then raises the selected node and
            // everything after it, and the insert at the selected index puts the new node just
            // before it.
            node.Id = (_tree.SelectedNode.Tag as MyNode).Id;
            node.DjvuPage = (_tree.SelectedNode.Tag as MyNode).DjvuPage;

            ShiftId(node.Id);

            if (_tree.SelectedNode.Parent.Index == -1)
                _model.Nodes.Insert(_tree.SelectedNode.Index, node);
            else
                (_tree.SelectedNode.Parent.Tag as Node).Nodes.Insert(_tree.SelectedNode.Index, node);

            SelectNode(node.Id);
            _tree.EndUpdate();
            BeginEdit();
        }
        public void AddChild()
        {
            if (_tree.SelectedNodes.Count != 1)
                return;
            _tree.BeginUpdate();
            _tree.SelectedNode.Expand();

            MyNode node = CreateNewNode();
            // Appended last, which matches its Id following the selected node's whole subtree.
            ShiftId(node.Id);
            (_tree.SelectedNode.Tag as MyNode).Nodes.Add(node);

            SelectNode(node.Id);
            _tree.EndUpdate();
            BeginEdit();
        }

        private void DeleteNode(TreeNodeAdv deletedNode)
        {
            int firstId = 0;
            MyNode node = deletedNode.Tag as MyNode;
            int lastId = node.Id;
            if (node.Nodes.Count > 0)
                firstId = GetLastChildNode(node).Id + 1;
            else
                firstId = lastId + 1;

            // lastId holds the node's own Id and firstId the Id just past its subtree, so delta is
            // minus the subtree size. At Id 4 with descendants 5 and 6, firstId is 7, delta is -3,
            // and Id 7 becomes 4.
            int delta = lastId - firstId;

            TreeNodeAdv listParent = deletedNode.Parent;

            ShiftId(firstId, delta);

            if (listParent.Index == -1) //If this is a child of root node
                _model.Nodes.RemoveAt(deletedNode.Index);
            else
                (listParent.Tag as Node).Nodes.RemoveAt(deletedNode.Index);
        }
        public void DeleteNode()
        {
            List<TreeNodeAdv> selectedNodes = new List<TreeNodeAdv>();
            if (_tree.SelectedNodes.Count == 0)
                return;
            // Nothing is deleted unless the user answers Yes to the localized prompt.
            if (MessageBox.Show(_locRM.GetString("ReallyDelete"), _locRM.GetString("DeleteItem"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Copied so the deletions do not iterate over the live SelectedNodes collection.
            foreach (TreeNodeAdv n in _tree.SelectedNodes)
                selectedNodes.Add(n);

            _tree.BeginUpdate();
            foreach (TreeNodeAdv n in selectedNodes)
                DeleteNode(n);

            // The first deleted Id now belongs to the node that followed it. If there is no such
            // node, the Id one lower is selected instead.
            SelectNode((selectedNodes[0].Tag as MyNode).Id);
            if (_tree.SelectedNodes.Count == 0)
                SelectNode((selectedNodes[0].Tag as MyNode).Id - 1);
            _tree.EndUpdate();
            SetChanged();
        }
        /// <summary>
        /// Adds delta to every Id at or above id: a negative delta closes a gap, and a positive one
        /// opens a slot.
        /// </summary>
        private void ShiftId(int id, int delta)
        {
            foreach (TreeNodeAdv node in _tree.AllNodes)
                if ((node.Tag as MyNode).Id >= id)
                    (node.Tag as MyNode).Id += delta;
        }
        private void ShiftId(int id)
        {
            ShiftId(id, 1);
        }
        public void BeginEdit()
        {
            // The first node control has to be the NodeTextBox, since it is cast to one.
            SetChanged();
            (_tree.NodeControls[0] as NodeTextBox).BeginEdit();
        }
        private void SelectNode(int id)
        {
            UnselectNodes();
            foreach (TreeNodeAdv node in _tree.AllNodes)
                if ((node.Tag as MyNode).Id == id)
                    SelectNode(node, true);
            ScrollToNode(id);
        }
        private bool _shift, _control;
        /// <summary>
        /// The stored states apply to every later ShiftRight and ShiftLeft until set again.
        /// </summary>
        public void SetModifiers(bool shift, bool control)
        {
            _shift = shift;
            _control = control;
        }
        public Structure(TreeViewAdv tree, TreeModel model, ToolStripTextBox tb, ToolStripButton btnLinkTOC,  ResourceManager locRM)
        {
            _tree = tree;
            _model = model;
            _locRM = locRM;
            _shift = false;
            _control = false;
            _tb = tb;
            _btnLinkTOC = btnLinkTOC;
        }

        /// <summary>
        /// Indents: each chosen node becomes the last child of the nearest earlier sibling that is
        /// not itself being moved.
        /// </summary>
        public void ShiftRight()
        {
            try
            {
                if (_tree.SelectedNode == null)
                    return;

                _tree.BeginUpdate();
                
                List<Node> selectedNodes = new List<Node>();
                List<TreeNodeAdv> selectedTreeNodes = new List<TreeNodeAdv>();
                // With one selection, the modifiers pick a range bounded by the nearest siblings
                // with children. For A (with children), B, C (selected), D, E (with children):
                // Shift+Ctrl takes B, C and D, Shift takes B and C, and Ctrl takes C and D.
                if (_tree.SelectedNodes.Count == 1)
                {
                    List<Node> parentChildrenNodes = new List<Node>();
                    if (_tree.SelectedNode.Parent.Index == -1)
                    {
                        foreach (Node node in _model.Nodes)
                            parentChildrenNodes.Add(node);
                    }
                    else
                    {
                        foreach (Node node in (_tree.SelectedNode.Parent.Tag as Node).Nodes)
                            parentChildrenNodes.Add(node);
                    }
                    int idSelected = parentChildrenNodes.IndexOf(_tree.SelectedNode.Tag as Node);

                    //предыдущий узел, для которого имеются дочерние элементы.
                    int idPrevWithChildrens = idSelected - 1;
                    // The search ends at the first sibling, whether or not that entry has children.
                    for (; idPrevWithChildrens > 0; idPrevWithChildrens--)
                    {
                        if (parentChildrenNodes[idPrevWithChildrens].Nodes.Count > 0)
                            break;
                    }
                    //следующий узел, для которого имеются дочерние элементы
                    int idNextWithChildrens = idSelected + 1;
                    for (; idNextWithChildrens < parentChildrenNodes.Count; idNextWithChildrens++)
                    {
                        if (parentChildrenNodes[idNextWithChildrens].Nodes.Count > 0)
                            break;
                    }

                    if (_shift && _control)
                    {
                        for (int i = idPrevWithChildrens + 1; i < idNextWithChildrens; i++)
                            selectedNodes.Add(parentChildrenNodes[i]);
                    }
                    else if (_shift)
                    {
                        for (int i = idPrevWithChildrens + 1; i <= idSelected; i++)
                            selectedNodes.Add(parentChildrenNodes[i]);
                    }
                    else if (_control)
                    {
                        for (int i = idSelected; i < idNextWithChildrens; i++)
                            selectedNodes.Add(parentChildrenNodes[i]);
                    }
                    else
                    {
                        selectedNodes.Add(parentChildrenNodes[idSelected]);
                    }
                    selectedTreeNodes.Add(_tree.SelectedNode);
                }
                else
                {
                    // With several selected, exactly those nodes move and the modifiers are
                    // ignored.
                    foreach (TreeNodeAdv selectedNode in _tree.SelectedNodes)
                    {
                        selectedNodes.Add(selectedNode.Tag as Node);
                        selectedTreeNodes.Add(selectedNode);
                    }
                }

                selectedNodes.Sort(new NodesComparer());
                UnselectNodes();
                // Once B moves, A becomes C's previous sibling, so consecutive selected siblings
                // land under the same parent in order.
                foreach (Node node in selectedNodes)
                    InsertIntoPrevUnselected(selectedNodes, node, node.PreviousNode);

                // Only the originally selected nodes are reselected, matched by Id, with their
                // parents expanded.
                foreach (TreeNodeAdv node in selectedTreeNodes)
                    SelectNode(node, true);

                _tree.EndUpdate();
                SetChanged();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Outdents: each chosen node moves just after its parent, and the siblings that followed
        /// it become its children, so the depth-first order stays the same. Top-level selections
        /// are left alone.
        /// </summary>
        public void ShiftLeft()
        {
            try
            {
                if (_tree.SelectedNodes.Count == 0 || _tree.SelectedNode.Parent.Index == -1)
                    return;

                _tree.BeginUpdate();

                MinMax minMax = new MinMax();
                foreach (TreeNodeAdv node in _tree.SelectedNodes)
                    minMax.Check(node.Level);
                
                TreeNodeAdv maxLevelParent = _tree.SelectedNode.Parent;
                // If the selected nodes sit at different levels, the parent of the first one whose
                // Level equals minMax.Max is used. Only selected nodes under that parent then
                // move.
                if (minMax.AreEqual()==false)
                {
                    //ищем родителя на шаг выше (т.е. отвечающий родителю выделенного в данный момент 
                    //элемента. в случае, если родители выделенных элементов не совпадают)
                    foreach (TreeNodeAdv node in _tree.SelectedNodes)
                    {
                        if (node.Level == minMax.Max)
                        {
                            maxLevelParent = node.Parent;
                            break;
                        }
                    }
                }

                List<TreeNodeAdv> selectedTreeNodes = new List<TreeNodeAdv>();

                int topIndex;
                if (maxLevelParent.Parent.Index == -1)
                    topIndex = _model.Nodes.IndexOf(maxLevelParent.Tag as Node);
                else
                    topIndex = (maxLevelParent.Parent.Tag as Node).Nodes.IndexOf(maxLevelParent.Tag as Node);

                List<Node> selectedNodes = new List<Node>();

                // With one selection: Shift+Ctrl takes all the parent's children, Shift takes
                // those up to and including the selected one, and Ctrl takes the selected one and
                // all after it.
                if (_tree.SelectedNodes.Count == 1)
                {
                    selectedTreeNodes.Add(_tree.SelectedNode);

                    //выбрано 1 значит смотрим какой шифт нажат
                    if (_shift && _control)
                    {
                        foreach (Node node in (maxLevelParent.Tag as Node).Nodes)
                            selectedNodes.Add(node);
                    }
                    else if(_shift)
                        for (int i = 0; i <= (maxLevelParent.Tag as Node).Nodes.IndexOf(_tree.SelectedNode.Tag as Node); i++)
                            selectedNodes.Add((maxLevelParent.Tag as Node).Nodes[i]);
                    else if (_control)
                        for (int i = (maxLevelParent.Tag as Node).Nodes.IndexOf(_tree.SelectedNode.Tag as Node); i < (maxLevelParent.Tag as Node).Nodes.Count; i++)
                            selectedNodes.Add((maxLevelParent.Tag as Node).Nodes[i]);
                    else
                        selectedNodes.Add(_tree.SelectedNode.Tag as Node);          
                }
                else
                {
                    
                    foreach (TreeNodeAdv node in _tree.SelectedNodes)
                    {
                        if (node.Level == minMax.Max && node.Parent == maxLevelParent)
                        {
                            selectedNodes.Add(node.Tag as Node);
                            selectedTreeNodes.Add(node);
                        }
                    }
                }
                selectedNodes.Sort(new NodesComparer());
                UnselectNodes();
                List<Node> children = new List<Node>();
                // A snapshot taken before any move, so its indexes stay valid while nodes are
                // reattached.
                foreach (TreeNodeAdv ch in maxLevelParent.Children)
                    children.Add(ch.Tag as Node);

                int childIndex;
                int curChInd = 0;
                // Children before each moved node go under the node at topIndex, and the moved
                // node is inserted just after it. With parent P at index 2 over a, b, c, d and b
                // selected: a stays under P, b goes to index 3, and c and d become b's children.
                foreach (Node node in selectedNodes)
                {
                    childIndex = children.IndexOf(node);
                    for (int j = curChInd; j < childIndex; j++)
                    {
                        if (maxLevelParent.Parent.Index == -1)
                            children[j].Parent = _model.Nodes[topIndex];
                        else
                            children[j].Parent = (maxLevelParent.Parent.Tag as Node).Nodes[topIndex];
                    }
                    curChInd = childIndex + 1;
                    topIndex++;
                    if (maxLevelParent.Parent.Index == -1)
                        _model.Nodes.Insert(topIndex, children[childIndex]);// номер верхнего 
                    else
                        (maxLevelParent.Parent.Tag as Node).Nodes.Insert(topIndex, children[childIndex]);
                }
                //оставшиеся дети левее
                for (int j = curChInd; j < children.Count; j++)
                {
                    if (maxLevelParent.Parent.Index == -1)
                        children[j].Parent = _model.Nodes[topIndex];
                    else
                        children[j].Parent = (maxLevelParent.Parent.Tag as Node).Nodes[topIndex];
                }
                
                // Expands the first moved node's new parent so the result stays visible.
                if (selectedTreeNodes[0].Parent != null)
                    selectedTreeNodes[0].Parent.Expand();

                foreach (TreeNodeAdv node in selectedTreeNodes)
                    SelectNode(node, false);
                _tree.EndUpdate();
                SetChanged();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void UnselectNodes()
        {
            while (_tree.SelectedNodes.Count > 0)
                _tree.SelectedNode.IsSelected = false;
        }

        /// <summary>
        /// Finds the node by its unique Id, selects it, and copies the passed node's expanded
        /// state. A passed node without children is expanded.
        /// </summary>
        private void SelectNode(TreeNodeAdv selected, bool expandParent)
        {

            foreach (TreeNodeAdv node in _tree.AllNodes)
            {
                if ((node.Tag as MyNode).Id == (selected.Tag as MyNode).Id)
                {
                    if (expandParent && node.Parent != null)
                        node.Parent.Expand();
                    node.IsSelected = true;
                    if (selected.IsExpanded)
                        node.Expand();
                    else
                        node.Collapse();
                    if (selected.Children.Count == 0)
                        node.Expand();
                }
            }
        }
        /// <summary>
        /// Skips back over previous siblings that are in selectedNodes and reparents n under the
        /// first one that is not. With none, n stays where it is and an empty Node is returned, so
        /// siblings after a selected first child never nest under it.
        /// </summary>
        private Node InsertIntoPrevUnselected(List<Node> selectedNodes, Node n, Node nPrev)
        {
            Node retNode = new Node(null);
            try
            {
                if (nPrev != null)
                {
                    if (selectedNodes.IndexOf(nPrev) >= 0)
                        retNode = InsertIntoPrevUnselected(selectedNodes, n, nPrev.PreviousNode);
                    else
                    {
                        n.Parent = nPrev;
                        retNode = nPrev;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());

            }
            return retNode;
        }
    }
}
