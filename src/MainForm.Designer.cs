namespace DjvuBookmarker
{
   partial class MainForm
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
         this.container = new System.Windows.Forms.SplitContainer();
         this.containerText = new System.Windows.Forms.SplitContainer();
         this.tbClipboard = new System.Windows.Forms.RichTextBox();
         this.toolsText = new System.Windows.Forms.ToolStrip();
         this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
         this.chMergeAll = new System.Windows.Forms.ToolStripButton();
         this.btnMergePrevLine = new System.Windows.Forms.ToolStripButton();
         this.btnMergeNextLine = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
         this.btnRecheck = new System.Windows.Forms.ToolStripButton();
         this.btnFindPrev = new System.Windows.Forms.ToolStripButton();
         this.btnFindNext = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
         this.tbPageNumberToEnd = new System.Windows.Forms.ToolStripButton();
         this.btnRoman = new System.Windows.Forms.ToolStripButton();
         this.btnBrackets = new System.Windows.Forms.ToolStripButton();
         this.label2 = new System.Windows.Forms.Label();
         this.cbErrorsFilter = new System.Windows.Forms.ComboBox();
         this.chIgnoreNumericEnded = new System.Windows.Forms.CheckBox();
         this.tbReport = new System.Windows.Forms.RichTextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.panelTree = new System.Windows.Forms.Panel();
         this._tree = new Aga.Controls.Tree.TreeViewAdv();
         this.treeColumn1 = new Aga.Controls.Tree.TreeColumn();
         this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
         this.toolsTree = new System.Windows.Forms.ToolStrip();
         this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
         this.btnShiftLeft = new System.Windows.Forms.ToolStripButton();
         this.btnShiftRight = new System.Windows.Forms.ToolStripButton();
         this.bntShiftTemplate = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
         this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
         this.btnExpandAsSelected = new System.Windows.Forms.ToolStripButton();
         this.btnCollapseAll = new System.Windows.Forms.ToolStripButton();
         this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
         this.chAutoscroll = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
         this.btnInsertAfter = new System.Windows.Forms.ToolStripButton();
         this.btnInsertBefore = new System.Windows.Forms.ToolStripButton();
         this.btnInsertInto = new System.Windows.Forms.ToolStripButton();
         this.btnRename = new System.Windows.Forms.ToolStripButton();
         this.btnLikeSentence = new System.Windows.Forms.ToolStripButton();
         this.btnRemove = new System.Windows.Forms.ToolStripButton();
         this.lblImagebox = new System.Windows.Forms.Label();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
         this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
         this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
         this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
         this._toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.panel1 = new System.Windows.Forms.Panel();
         this.panel2 = new System.Windows.Forms.Panel();
         this.panel3 = new System.Windows.Forms.Panel();
         this.panelTop = new System.Windows.Forms.Panel();
         this.toolsPages = new System.Windows.Forms.ToolStrip();
         this.labelNumbers = new System.Windows.Forms.ToolStripLabel();
         this.btnLinkTOC = new System.Windows.Forms.ToolStripButton();
         this.btnCurrentUp = new System.Windows.Forms.ToolStripButton();
         this.btnShiftUp = new System.Windows.Forms.ToolStripButton();
         this.btnSub = new System.Windows.Forms.ToolStripButton();
         this.tbDjvuPageNumber = new System.Windows.Forms.ToolStripTextBox();
         this.lblDjvuPagesCount = new System.Windows.Forms.ToolStripLabel();
         this.btnCurrentDown = new System.Windows.Forms.ToolStripButton();
         this.btnShiftDown = new System.Windows.Forms.ToolStripButton();
         this.btnAdd = new System.Windows.Forms.ToolStripButton();
         this.chGroupNumbering = new System.Windows.Forms.ToolStripButton();
         this.sepNumbers = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
         this.btnPickDjvuFile = new System.Windows.Forms.ToolStripButton();
         this.chSmoothed = new System.Windows.Forms.ToolStripButton();
         this.chShowPreview = new System.Windows.Forms.ToolStripButton();
         this.panelIEA = new System.Windows.Forms.Panel();
         this.toolsFile = new System.Windows.Forms.ToolStrip();
         this.miFile = new System.Windows.Forms.ToolStripDropDownButton();
         this.miCreate = new System.Windows.Forms.ToolStripMenuItem();
         this.miImportClipboard = new System.Windows.Forms.ToolStripMenuItem();
         this.miOpenDjvu = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
         this.miSave = new System.Windows.Forms.ToolStripMenuItem();
         this.miSaveDjvu = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
         this.miHtml = new System.Windows.Forms.ToolStripMenuItem();
         this.miOpenHtml = new System.Windows.Forms.ToolStripMenuItem();
         this.miSaveHtml = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.miQuit = new System.Windows.Forms.ToolStripMenuItem();
         this.miTools = new System.Windows.Forms.ToolStripDropDownButton();
         this.miLanguage = new System.Windows.Forms.ToolStripMenuItem();
         this.miRussian = new System.Windows.Forms.ToolStripMenuItem();
         this.miEnglish = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
         this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
         this.container.Panel1.SuspendLayout();
         this.container.Panel2.SuspendLayout();
         this.container.SuspendLayout();
         this.containerText.Panel1.SuspendLayout();
         this.containerText.Panel2.SuspendLayout();
         this.containerText.SuspendLayout();
         this.toolsText.SuspendLayout();
         this.panelTree.SuspendLayout();
         this.toolsTree.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
         this.panelTop.SuspendLayout();
         this.toolsPages.SuspendLayout();
         this.panelIEA.SuspendLayout();
         this.toolsFile.SuspendLayout();
         this.SuspendLayout();
         // 
         // container
         // 
         resources.ApplyResources(this.container, "container");
         this.container.Name = "container";
         // 
         // container.Panel1
         // 
         this.container.Panel1.Controls.Add(this.containerText);
         this.container.Panel1.Controls.Add(this.panelTree);
         // 
         // container.Panel2
         // 
         this.container.Panel2.Controls.Add(this.lblImagebox);
         this.container.Panel2.Controls.Add(this.pictureBox1);
         this.container.TabStop = false;
         this.container.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
         // 
         // containerText
         // 
         resources.ApplyResources(this.containerText, "containerText");
         this.containerText.Name = "containerText";
         // 
         // containerText.Panel1
         // 
         this.containerText.Panel1.Controls.Add(this.tbClipboard);
         this.containerText.Panel1.Controls.Add(this.toolsText);
         // 
         // containerText.Panel2
         // 
         this.containerText.Panel2.Controls.Add(this.label2);
         this.containerText.Panel2.Controls.Add(this.cbErrorsFilter);
         this.containerText.Panel2.Controls.Add(this.chIgnoreNumericEnded);
         this.containerText.Panel2.Controls.Add(this.tbReport);
         this.containerText.Panel2.Controls.Add(this.label1);
         // 
         // tbClipboard
         // 
         resources.ApplyResources(this.tbClipboard, "tbClipboard");
         this.tbClipboard.ForeColor = System.Drawing.SystemColors.WindowText;
         this.tbClipboard.HideSelection = false;
         this.tbClipboard.Name = "tbClipboard";
         this.tbClipboard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbClipboard_KeyDown);
         // 
         // toolsText
         // 
         resources.ApplyResources(this.toolsText, "toolsText");
         this.toolsText.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolsText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.chMergeAll,
            this.btnMergePrevLine,
            this.btnMergeNextLine,
            this.toolStripSeparator7,
            this.toolStripLabel4,
            this.btnRecheck,
            this.btnFindPrev,
            this.btnFindNext,
            this.toolStripSeparator10,
            this.toolStripLabel2,
            this.tbPageNumberToEnd,
            this.btnRoman,
            this.btnBrackets});
         this.toolsText.Name = "toolsText";
         // 
         // toolStripLabel3
         // 
         this.toolStripLabel3.Name = "toolStripLabel3";
         resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
         // 
         // chMergeAll
         // 
         this.chMergeAll.CheckOnClick = true;
         this.chMergeAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.chMergeAll, "chMergeAll");
         this.chMergeAll.Name = "chMergeAll";
         // 
         // btnMergePrevLine
         // 
         resources.ApplyResources(this.btnMergePrevLine, "btnMergePrevLine");
         this.btnMergePrevLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnMergePrevLine.Name = "btnMergePrevLine";
         this.btnMergePrevLine.Click += new System.EventHandler(this.btnMergePrevLine_Click);
         // 
         // btnMergeNextLine
         // 
         resources.ApplyResources(this.btnMergeNextLine, "btnMergeNextLine");
         this.btnMergeNextLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnMergeNextLine.Name = "btnMergeNextLine";
         this.btnMergeNextLine.Click += new System.EventHandler(this.btnMergeNextLine_Click);
         // 
         // toolStripSeparator7
         // 
         this.toolStripSeparator7.Name = "toolStripSeparator7";
         resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
         // 
         // toolStripLabel4
         // 
         this.toolStripLabel4.Name = "toolStripLabel4";
         resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
         // 
         // btnRecheck
         // 
         resources.ApplyResources(this.btnRecheck, "btnRecheck");
         this.btnRecheck.Name = "btnRecheck";
         this.btnRecheck.Click += new System.EventHandler(this.btnRecheck_Click);
         // 
         // btnFindPrev
         // 
         this.btnFindPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnFindPrev, "btnFindPrev");
         this.btnFindPrev.Name = "btnFindPrev";
         this.btnFindPrev.Click += new System.EventHandler(this.btnFindPrev_Click);
         // 
         // btnFindNext
         // 
         this.btnFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnFindNext, "btnFindNext");
         this.btnFindNext.Name = "btnFindNext";
         this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
         // 
         // toolStripSeparator10
         // 
         this.toolStripSeparator10.Name = "toolStripSeparator10";
         resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
         // 
         // toolStripLabel2
         // 
         this.toolStripLabel2.Name = "toolStripLabel2";
         resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
         // 
         // tbPageNumberToEnd
         // 
         this.tbPageNumberToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.tbPageNumberToEnd, "tbPageNumberToEnd");
         this.tbPageNumberToEnd.Name = "tbPageNumberToEnd";
         this.tbPageNumberToEnd.Click += new System.EventHandler(this.tbPageNumberToEnd_Click);
         // 
         // btnRoman
         // 
         this.btnRoman.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnRoman, "btnRoman");
         this.btnRoman.Name = "btnRoman";
         this.btnRoman.Click += new System.EventHandler(this.btnRoman_Click);
         // 
         // btnBrackets
         // 
         this.btnBrackets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnBrackets.ForeColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.btnBrackets, "btnBrackets");
         this.btnBrackets.Name = "btnBrackets";
         this.btnBrackets.Click += new System.EventHandler(this.btnBrackets_Click);
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // cbErrorsFilter
         // 
         resources.ApplyResources(this.cbErrorsFilter, "cbErrorsFilter");
         this.cbErrorsFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbErrorsFilter.FormattingEnabled = true;
         this.cbErrorsFilter.Items.AddRange(new object[] {
            resources.GetString("cbErrorsFilter.Items"),
            resources.GetString("cbErrorsFilter.Items1"),
            resources.GetString("cbErrorsFilter.Items2"),
            resources.GetString("cbErrorsFilter.Items3")});
         this.cbErrorsFilter.Name = "cbErrorsFilter";
         this.cbErrorsFilter.SelectedIndexChanged += new System.EventHandler(this.cbErrorsFilter_SelectedIndexChanged);
         // 
         // chIgnoreNumericEnded
         // 
         resources.ApplyResources(this.chIgnoreNumericEnded, "chIgnoreNumericEnded");
         this.chIgnoreNumericEnded.Name = "chIgnoreNumericEnded";
         this.chIgnoreNumericEnded.UseVisualStyleBackColor = true;
         // 
         // tbReport
         // 
         resources.ApplyResources(this.tbReport, "tbReport");
         this.tbReport.HideSelection = false;
         this.tbReport.Name = "tbReport";
         this.tbReport.ReadOnly = true;
         this.tbReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbReport_KeyDown);
         this.tbReport.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbReport_MouseClick);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // panelTree
         // 
         this.panelTree.Controls.Add(this._tree);
         this.panelTree.Controls.Add(this.toolsTree);
         resources.ApplyResources(this.panelTree, "panelTree");
         this.panelTree.Name = "panelTree";
         // 
         // _tree
         // 
         this._tree.BackColor = System.Drawing.SystemColors.Window;
         this._tree.Columns.Add(this.treeColumn1);
         this._tree.Cursor = System.Windows.Forms.Cursors.Default;
         this._tree.DefaultToolTipProvider = null;
         resources.ApplyResources(this._tree, "_tree");
         this._tree.DragDropMarkColor = System.Drawing.Color.Black;
         this._tree.FullRowSelect = true;
         this._tree.HighlightDropPosition = false;
         this._tree.LineColor = System.Drawing.SystemColors.ControlDark;
         this._tree.Model = null;
         this._tree.Name = "_tree";
         this._tree.NodeControls.Add(this.nodeTextBox3);
         this._tree.SelectedNode = null;
         this._tree.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
         this._tree.SelectionChanged += new System.EventHandler(this._tree_SelectionChanged);
         this._tree.MouseUp += new System.Windows.Forms.MouseEventHandler(this._tree_MouseUp);
         this._tree.MouseDown += new System.Windows.Forms.MouseEventHandler(this._tree_MouseDown);
         this._tree.KeyUp += new System.Windows.Forms.KeyEventHandler(this._tree_KeyUp);
         this._tree.NodeMouseClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this._tree_NodeMouseClick);
         this._tree.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tree_KeyDown);
         this._tree.Expanded += new System.EventHandler<Aga.Controls.Tree.TreeViewAdvEventArgs>(this._tree_Expanded);
         // 
         // treeColumn1
         // 
         resources.ApplyResources(this.treeColumn1, "treeColumn1");
         this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
         this.treeColumn1.TooltipText = null;
         // 
         // nodeTextBox3
         // 
         this.nodeTextBox3.DataPropertyName = "Text";
         this.nodeTextBox3.EditEnabled = true;
         this.nodeTextBox3.IncrementalSearchEnabled = true;
         this.nodeTextBox3.LeftMargin = 3;
         this.nodeTextBox3.ParentColumn = null;
         // 
         // toolsTree
         // 
         resources.ApplyResources(this.toolsTree, "toolsTree");
         this.toolsTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolsTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7,
            this.btnShiftLeft,
            this.btnShiftRight,
            this.bntShiftTemplate,
            this.toolStripSeparator5,
            this.btnExpandAll,
            this.btnExpandAsSelected,
            this.btnCollapseAll,
            this.toolStripLabel9,
            this.chAutoscroll,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.btnInsertAfter,
            this.btnInsertBefore,
            this.btnInsertInto,
            this.btnRename,
            this.btnLikeSentence,
            this.btnRemove});
         this.toolsTree.Name = "toolsTree";
         // 
         // toolStripLabel7
         // 
         this.toolStripLabel7.ForeColor = System.Drawing.SystemColors.ControlText;
         this.toolStripLabel7.Name = "toolStripLabel7";
         resources.ApplyResources(this.toolStripLabel7, "toolStripLabel7");
         // 
         // btnShiftLeft
         // 
         this.btnShiftLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnShiftLeft, "btnShiftLeft");
         this.btnShiftLeft.Name = "btnShiftLeft";
         this.btnShiftLeft.Click += new System.EventHandler(this.btnShiftLeft_Click);
         // 
         // btnShiftRight
         // 
         this.btnShiftRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnShiftRight, "btnShiftRight");
         this.btnShiftRight.Name = "btnShiftRight";
         this.btnShiftRight.Click += new System.EventHandler(this.btnShiftRight_Click);
         // 
         // bntShiftTemplate
         // 
         this.bntShiftTemplate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.bntShiftTemplate, "bntShiftTemplate");
         this.bntShiftTemplate.Name = "bntShiftTemplate";
         this.bntShiftTemplate.Click += new System.EventHandler(this.bntShiftTemplate_Click);
         // 
         // toolStripSeparator5
         // 
         this.toolStripSeparator5.Name = "toolStripSeparator5";
         resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
         // 
         // btnExpandAll
         // 
         this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnExpandAll, "btnExpandAll");
         this.btnExpandAll.Name = "btnExpandAll";
         this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
         // 
         // btnExpandAsSelected
         // 
         this.btnExpandAsSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnExpandAsSelected, "btnExpandAsSelected");
         this.btnExpandAsSelected.Name = "btnExpandAsSelected";
         this.btnExpandAsSelected.Click += new System.EventHandler(this.btnExpandAsSelected_Click);
         // 
         // btnCollapseAll
         // 
         this.btnCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnCollapseAll, "btnCollapseAll");
         this.btnCollapseAll.Name = "btnCollapseAll";
         this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
         // 
         // toolStripLabel9
         // 
         this.toolStripLabel9.Name = "toolStripLabel9";
         resources.ApplyResources(this.toolStripLabel9, "toolStripLabel9");
         // 
         // chAutoscroll
         // 
         this.chAutoscroll.CheckOnClick = true;
         this.chAutoscroll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.chAutoscroll, "chAutoscroll");
         this.chAutoscroll.Name = "chAutoscroll";
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
         // 
         // toolStripLabel1
         // 
         this.toolStripLabel1.Name = "toolStripLabel1";
         resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
         // 
         // btnInsertAfter
         // 
         this.btnInsertAfter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnInsertAfter, "btnInsertAfter");
         this.btnInsertAfter.Name = "btnInsertAfter";
         this.btnInsertAfter.Click += new System.EventHandler(this.btnInsertAfter_Click);
         // 
         // btnInsertBefore
         // 
         this.btnInsertBefore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnInsertBefore, "btnInsertBefore");
         this.btnInsertBefore.Name = "btnInsertBefore";
         this.btnInsertBefore.Click += new System.EventHandler(this.btnInsertBefore_Click);
         // 
         // btnInsertInto
         // 
         this.btnInsertInto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnInsertInto, "btnInsertInto");
         this.btnInsertInto.Name = "btnInsertInto";
         this.btnInsertInto.Click += new System.EventHandler(this.btnInsertInto_Click);
         // 
         // btnRename
         // 
         this.btnRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnRename, "btnRename");
         this.btnRename.Name = "btnRename";
         this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
         // 
         // btnLikeSentence
         // 
         this.btnLikeSentence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.btnLikeSentence, "btnLikeSentence");
         this.btnLikeSentence.Name = "btnLikeSentence";
         this.btnLikeSentence.Click += new System.EventHandler(this.btnLikeSentence_Click);
         // 
         // btnRemove
         // 
         this.btnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnRemove, "btnRemove");
         this.btnRemove.Name = "btnRemove";
         this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
         // 
         // lblImagebox
         // 
         resources.ApplyResources(this.lblImagebox, "lblImagebox");
         this.lblImagebox.ForeColor = System.Drawing.Color.Red;
         this.lblImagebox.Name = "lblImagebox";
         // 
         // pictureBox1
         // 
         resources.ApplyResources(this.pictureBox1, "pictureBox1");
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.TabStop = false;
         this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
         // 
         // openFileDialog1
         // 
         this.openFileDialog1.FileName = "openFileDialog1";
         resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
         // 
         // nodeTextBox1
         // 
         this.nodeTextBox1.IncrementalSearchEnabled = true;
         this.nodeTextBox1.LeftMargin = 3;
         this.nodeTextBox1.ParentColumn = null;
         // 
         // nodeTextBox2
         // 
         this.nodeTextBox2.IncrementalSearchEnabled = true;
         this.nodeTextBox2.LeftMargin = 3;
         this.nodeTextBox2.ParentColumn = null;
         // 
         // _toolTip
         // 
         this._toolTip.AutomaticDelay = 5000;
         this._toolTip.AutoPopDelay = 50000;
         this._toolTip.InitialDelay = 5000;
         this._toolTip.ReshowDelay = 5000;
         // 
         // panel1
         // 
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // panel2
         // 
         resources.ApplyResources(this.panel2, "panel2");
         this.panel2.Name = "panel2";
         // 
         // panel3
         // 
         resources.ApplyResources(this.panel3, "panel3");
         this.panel3.Name = "panel3";
         // 
         // panelTop
         // 
         this.panelTop.Controls.Add(this.toolsPages);
         this.panelTop.Controls.Add(this.panelIEA);
         resources.ApplyResources(this.panelTop, "panelTop");
         this.panelTop.Name = "panelTop";
         // 
         // toolsPages
         // 
         resources.ApplyResources(this.toolsPages, "toolsPages");
         this.toolsPages.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolsPages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelNumbers,
            this.btnLinkTOC,
            this.btnCurrentUp,
            this.btnShiftUp,
            this.btnSub,
            this.tbDjvuPageNumber,
            this.lblDjvuPagesCount,
            this.btnCurrentDown,
            this.btnShiftDown,
            this.btnAdd,
            this.chGroupNumbering,
            this.sepNumbers,
            this.toolStripLabel6,
            this.btnPickDjvuFile,
            this.chSmoothed,
            this.chShowPreview});
         this.toolsPages.Name = "toolsPages";
         // 
         // labelNumbers
         // 
         this.labelNumbers.Name = "labelNumbers";
         resources.ApplyResources(this.labelNumbers, "labelNumbers");
         // 
         // btnLinkTOC
         // 
         this.btnLinkTOC.CheckOnClick = true;
         resources.ApplyResources(this.btnLinkTOC, "btnLinkTOC");
         this.btnLinkTOC.Name = "btnLinkTOC";
         this.btnLinkTOC.Click += new System.EventHandler(this.btnLinkTOC_Click);
         // 
         // btnCurrentUp
         // 
         this.btnCurrentUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnCurrentUp, "btnCurrentUp");
         this.btnCurrentUp.Name = "btnCurrentUp";
         this.btnCurrentUp.Click += new System.EventHandler(this.btnShiftUp_Click);
         // 
         // btnShiftUp
         // 
         this.btnShiftUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnShiftUp, "btnShiftUp");
         this.btnShiftUp.Name = "btnShiftUp";
         this.btnShiftUp.Click += new System.EventHandler(this.btnShiftUp_Click);
         // 
         // btnSub
         // 
         this.btnSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnSub, "btnSub");
         this.btnSub.Name = "btnSub";
         this.btnSub.Click += new System.EventHandler(this.btnSub_Click);
         // 
         // tbDjvuPageNumber
         // 
         this.tbDjvuPageNumber.Name = "tbDjvuPageNumber";
         resources.ApplyResources(this.tbDjvuPageNumber, "tbDjvuPageNumber");
         this.tbDjvuPageNumber.Leave += new System.EventHandler(this.tbDjvuPageNumber_Leave);
         this.tbDjvuPageNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDjvuPageNumber_KeyDown);
         // 
         // lblDjvuPagesCount
         // 
         this.lblDjvuPagesCount.Name = "lblDjvuPagesCount";
         resources.ApplyResources(this.lblDjvuPagesCount, "lblDjvuPagesCount");
         // 
         // btnCurrentDown
         // 
         this.btnCurrentDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnCurrentDown, "btnCurrentDown");
         this.btnCurrentDown.Name = "btnCurrentDown";
         this.btnCurrentDown.Click += new System.EventHandler(this.btnShiftDown_Click);
         // 
         // btnShiftDown
         // 
         this.btnShiftDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnShiftDown, "btnShiftDown");
         this.btnShiftDown.Name = "btnShiftDown";
         this.btnShiftDown.Click += new System.EventHandler(this.btnShiftDown_Click);
         // 
         // btnAdd
         // 
         this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         resources.ApplyResources(this.btnAdd, "btnAdd");
         this.btnAdd.Name = "btnAdd";
         this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
         // 
         // chGroupNumbering
         // 
         this.chGroupNumbering.Checked = true;
         this.chGroupNumbering.CheckOnClick = true;
         this.chGroupNumbering.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chGroupNumbering.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.chGroupNumbering, "chGroupNumbering");
         this.chGroupNumbering.Name = "chGroupNumbering";
         this.chGroupNumbering.Click += new System.EventHandler(this.chGroupNumbering_Click);
         // 
         // sepNumbers
         // 
         this.sepNumbers.Name = "sepNumbers";
         resources.ApplyResources(this.sepNumbers, "sepNumbers");
         // 
         // toolStripLabel6
         // 
         this.toolStripLabel6.Name = "toolStripLabel6";
         resources.ApplyResources(this.toolStripLabel6, "toolStripLabel6");
         // 
         // btnPickDjvuFile
         // 
         this.btnPickDjvuFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.btnPickDjvuFile, "btnPickDjvuFile");
         this.btnPickDjvuFile.Name = "btnPickDjvuFile";
         this.btnPickDjvuFile.Click += new System.EventHandler(this.miPickDjvuFile_Click);
         // 
         // chSmoothed
         // 
         this.chSmoothed.AutoToolTip = false;
         this.chSmoothed.Checked = true;
         this.chSmoothed.CheckOnClick = true;
         this.chSmoothed.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chSmoothed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.chSmoothed, "chSmoothed");
         this.chSmoothed.Name = "chSmoothed";
         this.chSmoothed.Click += new System.EventHandler(this.chSmoothed_Click);
         // 
         // chShowPreview
         // 
         this.chShowPreview.Checked = true;
         this.chShowPreview.CheckOnClick = true;
         this.chShowPreview.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chShowPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         resources.ApplyResources(this.chShowPreview, "chShowPreview");
         this.chShowPreview.Name = "chShowPreview";
         this.chShowPreview.Click += new System.EventHandler(this.chShowPreview_Click);
         // 
         // panelIEA
         // 
         this.panelIEA.Controls.Add(this.toolsFile);
         resources.ApplyResources(this.panelIEA, "panelIEA");
         this.panelIEA.Name = "panelIEA";
         // 
         // toolsFile
         // 
         resources.ApplyResources(this.toolsFile, "toolsFile");
         this.toolsFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolsFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miTools,
            this.toolStripLabel5});
         this.toolsFile.Name = "toolsFile";
         // 
         // miFile
         // 
         this.miFile.AutoToolTip = false;
         this.miFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCreate,
            this.miImportClipboard,
            this.miOpenDjvu,
            this.toolStripSeparator8,
            this.miSave,
            this.miSaveDjvu,
            this.toolStripSeparator6,
            this.miHtml,
            this.toolStripSeparator3,
            this.miQuit});
         resources.ApplyResources(this.miFile, "miFile");
         this.miFile.Name = "miFile";
         // 
         // miCreate
         // 
         this.miCreate.Name = "miCreate";
         resources.ApplyResources(this.miCreate, "miCreate");
         this.miCreate.Click += new System.EventHandler(this.miCreate_Click);
         // 
         // miImportClipboard
         // 
         this.miImportClipboard.Name = "miImportClipboard";
         resources.ApplyResources(this.miImportClipboard, "miImportClipboard");
         this.miImportClipboard.Click += new System.EventHandler(this.miImportClipboard_Click);
         // 
         // miOpenDjvu
         // 
         this.miOpenDjvu.Name = "miOpenDjvu";
         resources.ApplyResources(this.miOpenDjvu, "miOpenDjvu");
         this.miOpenDjvu.Click += new System.EventHandler(this.miOpenDjvu_Click);
         // 
         // toolStripSeparator8
         // 
         this.toolStripSeparator8.Name = "toolStripSeparator8";
         resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
         // 
         // miSave
         // 
         this.miSave.Name = "miSave";
         resources.ApplyResources(this.miSave, "miSave");
         this.miSave.Click += new System.EventHandler(this.miSave_Click);
         // 
         // miSaveDjvu
         // 
         this.miSaveDjvu.Name = "miSaveDjvu";
         resources.ApplyResources(this.miSaveDjvu, "miSaveDjvu");
         this.miSaveDjvu.Click += new System.EventHandler(this.miSaveDjvu_Click);
         // 
         // toolStripSeparator6
         // 
         this.toolStripSeparator6.Name = "toolStripSeparator6";
         resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
         // 
         // miHtml
         // 
         this.miHtml.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpenHtml,
            this.miSaveHtml});
         this.miHtml.Name = "miHtml";
         resources.ApplyResources(this.miHtml, "miHtml");
         // 
         // miOpenHtml
         // 
         this.miOpenHtml.Name = "miOpenHtml";
         resources.ApplyResources(this.miOpenHtml, "miOpenHtml");
         this.miOpenHtml.Click += new System.EventHandler(this.miOpenHtml_Click);
         // 
         // miSaveHtml
         // 
         this.miSaveHtml.Name = "miSaveHtml";
         resources.ApplyResources(this.miSaveHtml, "miSaveHtml");
         this.miSaveHtml.Click += new System.EventHandler(this.miSaveHtml_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
         // 
         // miQuit
         // 
         this.miQuit.Name = "miQuit";
         resources.ApplyResources(this.miQuit, "miQuit");
         this.miQuit.Click += new System.EventHandler(this.miQuit_Click);
         // 
         // miTools
         // 
         this.miTools.AutoToolTip = false;
         this.miTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLanguage,
            this.toolStripSeparator4,
            this.miAbout});
         resources.ApplyResources(this.miTools, "miTools");
         this.miTools.Name = "miTools";
         this.miTools.Click += new System.EventHandler(this.btnTools_Click);
         // 
         // miLanguage
         // 
         this.miLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRussian,
            this.miEnglish});
         this.miLanguage.Name = "miLanguage";
         resources.ApplyResources(this.miLanguage, "miLanguage");
         // 
         // miRussian
         // 
         this.miRussian.Checked = true;
         this.miRussian.CheckState = System.Windows.Forms.CheckState.Checked;
         this.miRussian.Name = "miRussian";
         resources.ApplyResources(this.miRussian, "miRussian");
         this.miRussian.Click += new System.EventHandler(this.miRussian_Click);
         // 
         // miEnglish
         // 
         this.miEnglish.Name = "miEnglish";
         resources.ApplyResources(this.miEnglish, "miEnglish");
         this.miEnglish.Click += new System.EventHandler(this.miEnglish_Click);
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
         // 
         // miAbout
         // 
         this.miAbout.Name = "miAbout";
         resources.ApplyResources(this.miAbout, "miAbout");
         this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
         // 
         // toolStripLabel5
         // 
         this.toolStripLabel5.Name = "toolStripLabel5";
         resources.ApplyResources(this.toolStripLabel5, "toolStripLabel5");
         // 
         // saveFileDialog1
         // 
         resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
         this.saveFileDialog1.OverwritePrompt = false;
         // 
         // MainForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.container);
         this.Controls.Add(this.panel3);
         this.Controls.Add(this.panel2);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.panelTop);
         this.Name = "MainForm";
         this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
         this.Load += new System.EventHandler(this.mainForm_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
         this.container.Panel1.ResumeLayout(false);
         this.container.Panel2.ResumeLayout(false);
         this.container.Panel2.PerformLayout();
         this.container.ResumeLayout(false);
         this.containerText.Panel1.ResumeLayout(false);
         this.containerText.Panel2.ResumeLayout(false);
         this.containerText.Panel2.PerformLayout();
         this.containerText.ResumeLayout(false);
         this.toolsText.ResumeLayout(false);
         this.toolsText.PerformLayout();
         this.panelTree.ResumeLayout(false);
         this.toolsTree.ResumeLayout(false);
         this.toolsTree.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
         this.panelTop.ResumeLayout(false);
         this.toolsPages.ResumeLayout(false);
         this.toolsPages.PerformLayout();
         this.panelIEA.ResumeLayout(false);
         this.toolsFile.ResumeLayout(false);
         this.toolsFile.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.OpenFileDialog openFileDialog1;
      private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
      private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
      private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
      private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
      private Aga.Controls.Tree.TreeColumn treeColumn1;
      private System.Windows.Forms.ToolTip _toolTip;
      private System.Windows.Forms.SaveFileDialog saveFileDialog1;
      private System.Windows.Forms.SplitContainer container;
      private Aga.Controls.Tree.TreeViewAdv _tree;
      private System.Windows.Forms.Label lblImagebox;
      private System.Windows.Forms.PictureBox pictureBox1;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.Panel panel3;
      private System.Windows.Forms.Panel panelTop;
      private System.Windows.Forms.ToolStrip toolsPages;
      private System.Windows.Forms.ToolStripLabel labelNumbers;
      private System.Windows.Forms.ToolStripButton btnSub;
      private System.Windows.Forms.ToolStripTextBox tbDjvuPageNumber;
      private System.Windows.Forms.ToolStripLabel lblDjvuPagesCount;
      private System.Windows.Forms.ToolStripButton btnAdd;
      private System.Windows.Forms.ToolStripButton btnLinkTOC;
      private System.Windows.Forms.ToolStripSeparator sepNumbers;
      private System.Windows.Forms.ToolStripButton chSmoothed;
      private System.Windows.Forms.Panel panelIEA;
      private System.Windows.Forms.ToolStrip toolsFile;
      private System.Windows.Forms.ToolStripDropDownButton miFile;
      private System.Windows.Forms.ToolStripMenuItem miImportClipboard;
      private System.Windows.Forms.ToolStripDropDownButton miTools;
      private System.Windows.Forms.ToolStripMenuItem miLanguage;
      private System.Windows.Forms.ToolStripLabel toolStripLabel5;
      private System.Windows.Forms.ToolStripLabel toolStripLabel6;
      private System.Windows.Forms.SplitContainer containerText;
      private System.Windows.Forms.RichTextBox tbReport;
      private System.Windows.Forms.ToolStrip toolsText;
      private System.Windows.Forms.ToolStripLabel toolStripLabel3;
      private System.Windows.Forms.ToolStripButton btnMergePrevLine;
      private System.Windows.Forms.ToolStripButton btnMergeNextLine;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
      private System.Windows.Forms.ToolStripLabel toolStripLabel4;
      private System.Windows.Forms.ToolStripButton btnRecheck;
      private System.Windows.Forms.ToolStripButton btnFindPrev;
      private System.Windows.Forms.ToolStripButton btnFindNext;
      private System.Windows.Forms.ToolStrip toolsTree;
      private System.Windows.Forms.ToolStripLabel toolStripLabel7;
      private System.Windows.Forms.ToolStripButton btnShiftLeft;
      private System.Windows.Forms.ToolStripButton btnShiftRight;
      private System.Windows.Forms.ToolStripButton bntShiftTemplate;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
      private System.Windows.Forms.ToolStripButton btnExpandAll;
      private System.Windows.Forms.ToolStripButton btnCollapseAll;
      private System.Windows.Forms.ToolStripLabel toolStripLabel9;
      private System.Windows.Forms.Panel panelTree;
      private System.Windows.Forms.ToolStripButton btnPickDjvuFile;
      private System.Windows.Forms.ToolStripButton btnExpandAsSelected;
      private System.Windows.Forms.ToolStripButton btnShiftUp;
      private System.Windows.Forms.ToolStripButton btnShiftDown;
      private System.Windows.Forms.RichTextBox tbClipboard;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ToolStripButton btnRoman;
      private System.Windows.Forms.CheckBox chIgnoreNumericEnded;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripButton btnInsertBefore;
      private System.Windows.Forms.ToolStripButton btnInsertInto;
      private System.Windows.Forms.ToolStripButton btnRemove;
      private System.Windows.Forms.ToolStripLabel toolStripLabel1;
      private System.Windows.Forms.ToolStripButton btnInsertAfter;
      private System.Windows.Forms.ToolStripButton btnRename;
      private System.Windows.Forms.ToolStripButton chMergeAll;
      private System.Windows.Forms.ToolStripButton chGroupNumbering;
      private System.Windows.Forms.ToolStripMenuItem miCreate;
      private System.Windows.Forms.ToolStripMenuItem miSave;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ToolStripMenuItem miQuit;
      private System.Windows.Forms.ToolStripMenuItem miRussian;
      private System.Windows.Forms.ToolStripMenuItem miEnglish;
      private System.Windows.Forms.ToolStripMenuItem miOpenDjvu;
      private System.Windows.Forms.ToolStripMenuItem miSaveDjvu;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
      private System.Windows.Forms.ToolStripMenuItem miHtml;
      private System.Windows.Forms.ToolStripMenuItem miOpenHtml;
      private System.Windows.Forms.ToolStripMenuItem miSaveHtml;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
      private System.Windows.Forms.ToolStripButton btnCurrentUp;
      private System.Windows.Forms.ToolStripButton btnCurrentDown;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripButton btnBrackets;
      private System.Windows.Forms.ToolStripButton chShowPreview;
      private System.Windows.Forms.ToolStripMenuItem miAbout;
      private System.Windows.Forms.ToolStripButton btnLikeSentence;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
      private System.Windows.Forms.ToolStripButton tbPageNumberToEnd;
      private System.Windows.Forms.ComboBox cbErrorsFilter;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ToolStripLabel toolStripLabel2;
      private System.Windows.Forms.ToolStripButton chAutoscroll;
   }
}
