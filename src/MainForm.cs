/*
 * Runs the main window that turns a pasted table of contents into a bookmark tree and saves it as
 * HTML or embeds it into a DjVu file, with an optional page preview. Pasted text is checked line
 * by line for a trailing page number. If every line passes, edge noise characters can be trimmed
 * and the lines become flat tree nodes, which are then nested and renumbered through _structure,
 * while _textEditor edits the text. _viewStatus decides which panes and buttons show, so
 * EnableTools (which ends with InitLinkTOC) is re-run after each change to it. The page box
 * tbDjvuPageNumber is state shared by page stepping, node renumbering and ShowPicture, which
 * compares it with _oldPage to skip redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System.Reflection;
using System.Resources;
using DjvuBookmarker.LocalStrings;

namespace DjvuBookmarker

{
   public partial class MainForm : Form
   {
      /// <summary>
      /// Shared with the Import dialog and the child dialogs' Translate calls; Invert is only
      /// called when the clicked language item is not already checked.
      /// </summary>
      private Locale _locale;
      private System.ComponentModel.ComponentResourceManager _resources;
      private string _version = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".0", "");
      /// <summary>
      /// Decides the layout: Text and TextDjvu show the text editor, Tree, TreeDjvu and Djvu show
      /// the tree, None shows neither, and the three *Djvu states also enable the page preview.
      /// </summary>
      private ViewStatus _viewStatus;
      /// <summary>
      /// Becomes NotSavedAfterText after pasted text is turned into a tree, which makes OpenHtml
      /// offer the _rcopy snapshot. Saving sets it to Saved.
      /// </summary>
      private States _state;
      /// <summary>
      /// Makes ShowPicture reload the page image even when the page number has not changed.
      /// ShowPicture clears it at the end of every call.
      /// </summary>
      private bool _shouldPictureUpdate;
      /// <summary>
      /// The last filter index the change handler acted on. The handler re-checks the text only
      /// when the combo index differs from this, so code can set both to the same value without
      /// starting a re-check.
      /// </summary>
      private int cbErrorsFilterSelectedIndex;
      /// <summary>
      /// Runtime message strings, also handed to Structure, TextEditor and About.
      /// </summary>
      private ResourceManager _locRM = new ResourceManager("DjvuBookmarker.LocalStrings.LocalStrings", typeof(MainForm).Assembly);

      /// <summary>
      /// Upper bound for the page box while a DjVu file is loaded. StartViewDjvu sets it.
      /// </summary>
      private int _djvuPagesCount;
      /// <summary>
      /// Set just before a node is deselected in code, so the SelectionChanged event that this
      /// deselection raises is skipped once.
      /// </summary>
      private bool _onErrorDeselect;
      /// <summary>
      /// The page text last shown or accepted. CheckDjvuPageNumber restores it after bad input, and
      /// ShowPicture compares it with the box to avoid reloading the same page.
      /// </summary>
      private string _oldPage;
      private TreeModel _model;
      /// <summary>
      /// The first mouse button pressed on the tree. A second button pressed while it is still down
      /// forms a chord that shifts the level. MouseUp resets it.
      /// </summary>
      private MouseButtons _lastButtons;
      /// <summary>
      /// Filled by CheckPastedLines with each line's text and printed page, then read by FindNoise
      /// and FillTreeWithNodesContent.
      /// </summary>
      private List<NodeContent> _nodesContent;
      private Structure _structure;
      private Import _frmImport;
      private About _frmAbout;
      private Denoise _frmDenoise;
      private LevelTemplate _frmLevelTemplate;
      private string _djvuFileName;
      private TextEditor _textEditor;
      /// <summary>
      /// HTML snapshot of the tree written after each successful text conversion. OpenHtml
      /// pre-fills its path, and it is deleted when the form closes.
      /// </summary>
      private string _rcopy = string.Concat(Console.GetAppDataDir(), "undo.html");

      #region CTOR

      public MainForm()
      {
         InitializeComponent();
         // Mono sizes a ToolStripTextBox to its text, whatever its Size.
         tbDjvuPageNumber.TextBox.MinimumSize = new Size(50, 0);
         // Mono takes Alt with an arrow in a text box as a move between controls.
         PreviewKeyDownEventHandler altArrows = (sender, e) => e.IsInputKey |= e.Alt && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down);
         // The same handler goes on both text boxes so their KeyDown handlers receive Alt+Up and
         // Alt+Down, which move between reported errors.
         tbClipboard.PreviewKeyDown += altArrows;
         tbReport.PreviewKeyDown += altArrows;
         _locale = new Locale();
         _resources = new System.ComponentModel.ComponentResourceManager(this.GetType());
         // cbErrorsFilterSelectedIndex already holds 0, so the change handler sees no difference
         // and does not start a re-check before loading is done.
         cbErrorsFilter.SelectedIndex = 0;
         _state = States.NotLoaded;
         _viewStatus = ViewStatus.None;
         _model = new TreeModel();
         _tree.Model = _model;
         // Edits made through Structure raise StructureChanged, which re-runs EnableTools so the
         // Save item and the title's "* " mark follow _structure.Changed.
         _structure = new Structure(_tree, _model, tbDjvuPageNumber, btnLinkTOC, _locRM);
         _structure.StructureChanged += new StructureChangedEventHandler(EnableTools);
         _textEditor = new TextEditor(tbClipboard, tbReport, _locRM);
         _frmAbout = new About(_locRM);
         // Owned dialogs stay above the main window and minimize with it.
         _frmAbout.Owner = this;
         _frmAbout.ShowInTaskbar = false;
         _frmDenoise = new Denoise();
         _frmDenoise.Owner = this;
         _frmLevelTemplate = new LevelTemplate();
         _frmLevelTemplate.Owner = this;
         _frmLevelTemplate.ShowInTaskbar = false;
         _oldPage = "0";

         // The app data folder must exist before undo.html or bookmark.dsed is written into it.
         if (!Directory.Exists(Console.GetAppDataDir()))
         {
            Directory.CreateDirectory(Console.GetAppDataDir());
         }

         SetIeaWidth();
      }

      #endregion // END CTOR

      #region FORM EVENTS

      private void ShowAndActivate()
      {
         this.Show();
         Activate();
      }

      /// <summary>
      /// The order matters here: the temp folder is made first, then EnableTools hides every pane
      /// while _viewStatus is None, and only then does the modal Import dialog decide what to load
      /// into the now visible form.
      /// </summary>
      private void mainForm_Load(object sender, EventArgs e)
      {
         // Paired with DeleteTempDir in mainForm_FormClosing.
         Console.CreateTempDir();
         this.WindowState = FormWindowState.Maximized;
         // Integer arithmetic puts the splitter near the middle: a width of 1001 gives 2002 / 4 =
         // 500.
         container.SplitterDistance = 2 * container.Width / 4;
         EnableTools();
         _frmImport = new Import(this, _locale);
         _frmImport.ShowDialog();
         ShowAndActivate();
         UpdateLocale();
         switch (_frmImport.Choice)
         {
            case ImportChoice.NoChoice:
               // Close is posted so that it runs after Load returns. FormClosing then still asks
               // its quit question.
               this.BeginInvoke(new MethodInvoker(this.Close));
               return;
            case ImportChoice.New:
               CreateNew();
               break;
            case ImportChoice.Clipboard:
               ImportClipboard(true);
               break;
            case ImportChoice.Html:
               OpenHtml();
               break;
            case ImportChoice.DjVu:
               OpenDjvu();
               break;
         }
         this.Focus();

         // Only a successful text-to-tree conversion leaves NotSavedAfterText. Every other choice
         // marks the session as NotSaved.
         if (_state != States.NotSavedAfterText)
         {
            _state = States.NotSaved;
         }
      }

      private void UpdateLocale()
      {
         // Exactly one language item is checked, matching _locale.
         miEnglish.Checked = _locale.Language == Languages.English;
         miRussian.Checked = _locale.Language == Languages.Russian;
         Translate();
         _frmAbout.Translate(_locale);
         _frmDenoise.Translate(_locale);
         _frmLevelTemplate.Translate(_locale);
         this.Refresh();
         SetIeaWidth();
      }

      /// <summary>
      /// The panel is widened to 500 first, then set to the two drop-down buttons' content widths
      /// plus 45 pixels; for widths 60 and 70 that gives 175.
      /// </summary>
      public void SetIeaWidth()
      {
         panelIEA.Width = 500;
         panelIEA.Width = miFile.ContentRectangle.Width + miTools.ContentRectangle.Width + 45;
      }

      public void Translate()
      {
         _locale.TranslateForm(this, _toolTip);
         SetIeaWidth();
      }

      /// <summary>
      /// Returns true only for Cancel. Yes saves to the current _djvuFileName before returning
      /// false, and No returns false without saving. The extra line is only added on quit.
      /// </summary>
      private bool IsSaveDialogCanceled(bool withQuitSaveQueryEnd)
      {
         bool result = false;
         string msg = _locRM.GetString("QuitSaveQuery") + Environment.NewLine + _djvuFileName;
         if (withQuitSaveQueryEnd)
         {
            msg = msg + Environment.NewLine + _locRM.GetString("QuitSaveQueryEnd");
         }
         DialogResult dlgResult = MessageBox.Show(
            msg,
            _locRM.GetString("QuitHeader"), MessageBoxButtons.YesNoCancel);

         if (dlgResult == DialogResult.Cancel)
         {
            result = true;
         }
         else if (dlgResult == DialogResult.Yes)
         {
            SaveDjvu();
         }
         return result;
      }

      void mainForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         // miSave.Enabled means a tree with a DjVu file has unsaved edits, so a three-way
         // Save/Discard/Cancel question is asked. Otherwise a plain Yes/No quit question is asked.
         if (miSave.Enabled)
         {
            e.Cancel = IsSaveDialogCanceled(true);
         }
         else
         {
            if (MessageBox.Show(_locRM.GetString("QuitQuery"), _locRM.GetString("QuitHeader"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
               e.Cancel = true;
            }
         }

         // Files are cleaned up only when the close goes ahead, so a cancelled close keeps the
         // undo snapshot and temp files.
         if (!e.Cancel)
         {
            if (File.Exists(_rcopy))
            {
               File.Delete(_rcopy);
            }
            Console.ClearAllTiff();
            Console.DeleteTempDir();
         }
      }

      private void miRussian_Click(object sender, EventArgs e)
      {
         if (!miRussian.Checked)
         {
            _locale.Invert();
            UpdateLocale();
         }
      }

      private void miEnglish_Click(object sender, EventArgs e)
      {
         if (!miEnglish.Checked)
         {
            _locale.Invert();
            UpdateLocale();
         }
      }

      private void btnShiftRight_Click(object sender, EventArgs e)
      {
         _structure.ShiftRight();
      }

      private void btnShiftLeft_Click(object sender, EventArgs e)
      {
         _structure.ShiftLeft();
      }

      /// <summary>
      /// The Templates object is created only for its constructor, which applies the chosen level
      /// template to _model. Updates are held until the last node is selected, and the tree is then
      /// flagged as changed.
      /// </summary>
      private void bntShiftTemplate_Click(object sender, EventArgs e)
      {
         if (_frmLevelTemplate.ShowDialog() == DialogResult.OK)
         {
            _tree.BeginUpdate();
            new Templates(_frmLevelTemplate.Template, _model);
            SelectLastNode();
            _tree.Focus();
            _tree.EndUpdate();
            _structure.Changed = true;
         }
      }

      private void btnSub_Click(object sender, EventArgs e)
      {
         Sub();
      }

      /// <summary>
      /// Steps the viewed page back by one without renumbering nodes, then redraws.
      /// </summary>
      private void Sub()
      {
         TryAddPage(-1);
         ShowPicture();
      }

      /// <summary>
      /// True in the three states that have a DjVu file. IsTreeAndDjvu below leaves out TextDjvu.
      /// </summary>
      private bool IsDjvuStatus()
      {
         return (_viewStatus == ViewStatus.Djvu || _viewStatus == ViewStatus.TextDjvu || _viewStatus == ViewStatus.TreeDjvu);
      }

      /// <summary>
      /// Example: page 5 with delta -1 gives 4. While a DjVu file is loaded the box stays in
      /// 1.._djvuPagesCount, so +1 on page 300 of 300 leaves 300. Without a file only the lower
      /// bound of 1 applies.
      /// </summary>
      private void TryAddPage(int delta)
      {
         Int32 newPage = Convert.ToInt32(tbDjvuPageNumber.Text) + delta;
         if (IsDjvuStatus())
         {
            if (newPage > 0 && newPage <= _djvuPagesCount)
            {
               tbDjvuPageNumber.Text = newPage.ToString();
            }
         }
         else
         {
            if (newPage > 0)
               tbDjvuPageNumber.Text = newPage.ToString();
         }
      }

      private void btnAdd_Click(object sender, EventArgs e)
      {
         Add();
      }

      private void Add()
      {
         TryAddPage(1);
         ShowPicture();
      }

      private void btnShiftUp_Click(object sender, EventArgs e)
      {
         ShiftUp();
      }

      /// <summary>
      /// btnShiftUp and btnCurrentUp both land here. chGroupNumbering decides which of the two is
      /// visible, and its flag is passed to ShiftDelta.
      /// </summary>
      private void ShiftUp()
      {
         _structure.ShiftDelta(-1, chGroupNumbering.Checked);
         ShowPicture();
      }

      private void btnShiftDown_Click(object sender, EventArgs e)
      {
         ShiftDown();
      }

      private void ShiftDown()
      {
         _structure.ShiftDelta(1, chGroupNumbering.Checked);
         ShowPicture();
      }

      private void miAbout_Click(object sender, EventArgs e)
      {
         _frmAbout.ShowDialog();
      }

      /// <summary>
      /// The preview panel changed size, so the image is forced to redraw at the new size.
      /// </summary>
      private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
      {
         _shouldPictureUpdate = true;
         ShowPicture();
      }

      /// <summary>
      /// CheckOnClick has already toggled the button. When linking is switched on, the controls are
      /// synced to the selected node and its page is shown. InitLinkTOC then swaps the Add/Sub pair
      /// for the Shift pair.
      /// </summary>
      private void btnLinkTOC_Click(object sender, EventArgs e)
      {
         if (btnLinkTOC.Checked)
         {
            _structure.UpdateControls();
            ShowPicture();
         }
         InitLinkTOC();
      }

      /// <summary>
      /// Same page but a different smoothing setting, so the redraw is forced.
      /// </summary>
      private void chSmoothed_Click(object sender, EventArgs e)
      {
         _shouldPictureUpdate = true;
         ShowPicture();
      }

      private void btnPreview_Click(object sender, EventArgs e)
      {
         ShowPicture();
      }

      #region Обработка менеджерами клавиш

      /// <summary>
      /// Ctrl+PageUp or Ctrl+PageDown renumbers node pages while linking is on, and otherwise only
      /// moves the viewed page. A key that was already handled is returned as handled and is not
      /// acted on.
      /// </summary>
      private bool NavigatePage(KeyEventArgs e)
      {
         bool result = e.Handled;
         if (result == false)
         {
            if (e.Control)
            {
               switch (e.KeyCode)
               {
                  case Keys.PageUp:
                     if (btnLinkTOC.Checked)
                     {
                        ShiftUp();
                     }
                     else
                     {
                        Sub();
                     }
                     result = true;
                     break;
                  case Keys.PageDown:
                     if (btnLinkTOC.Checked)
                     {
                        ShiftDown();
                     }
                     else
                     {
                        Add();
                     }
                     result = true;
                     break;
               }
            }
         }
         return result;
      }

      private void _tree_KeyDown(object sender, KeyEventArgs e)
      {
         // F2 flags the structure as changed as soon as the key is pressed.
         if (e.KeyCode == Keys.F2)
         {
            _structure.Changed = true;
         }
         switch (e.KeyCode)
         {
            case Keys.Enter:
               if (btnLinkTOC.Checked)
               {
                  ShowPicture();
               }
               break;
            case Keys.Delete:
               _structure.DeleteNode();
               break;
            case Keys.Insert:
               // Shift+Insert inserts a node before the current one, Ctrl+Insert adds a child, and
               // plain Insert adds a node after it.
               if (e.Shift)
               {
                  _structure.InsertBefore();
               }
               else if (e.Control)
               {
                  _structure.AddChild();
               }
               else
               {
                  _structure.InsertAfter();
               }
               break;
         }

         // Handled is replaced here by NavigatePage's result. The Alt+arrow branch below can still
         // set it to true.
         e.Handled = NavigatePage(e);
         // Structure is told the Shift and Ctrl state on every key down and key up.
         _structure.SetModifiers(e.Shift, e.Control);
         if (e.Alt)
         {
            if (e.KeyCode == Keys.Left)
            {
               _structure.ShiftLeft();
               e.Handled = true;
            }
            else
            {
               if (e.KeyCode == Keys.Right)
               {
                  _structure.ShiftRight();
                  e.Handled = true;
               }
            }
         }

         if (e.Alt && e.Control)
         {
            if (e.KeyCode == Keys.O)
            {
               _structure.LikeSentence();
            }
         }
      }

      private void _tree_NodeMouseClick(object sender, TreeNodeAdvMouseEventArgs e)
      {
         if (btnLinkTOC.Checked)
         {
            ShowPicture();
         }
      }

      private void _tree_MouseEnter(object sender, EventArgs e)
      {
         _tree.Focus();
      }

      private void _tree_KeyUp(object sender, KeyEventArgs e)
      {
         _structure.SetModifiers(e.Shift, e.Control);
      }

      #endregion // Обработка менеджерами клавиш

      /// <summary>
      /// Holding left and then pressing right shifts the selection right. Holding right and then
      /// pressing left shifts it left. Any other second press does nothing.
      /// </summary>
      private void _tree_MouseDown(object sender, MouseEventArgs e)
      {
         if (_lastButtons == MouseButtons.None)
         {
            _lastButtons = e.Button;
         }
         else
         {
            if (_lastButtons == MouseButtons.Left && e.Button == MouseButtons.Right)
            {
               _structure.ShiftRight();
            }
            else
            {
               if ((_lastButtons == MouseButtons.Right) && (e.Button == MouseButtons.Left))
               {
                  _structure.ShiftLeft();
               }
            }
         }
      }

      private void _tree_MouseUp(object sender, MouseEventArgs e)
      {
         _lastButtons = MouseButtons.None;
      }

      /// <summary>
      /// With several nodes selected, each node other than the primary one (compared by MyNode.Id)
      /// must have the same Level and Parent as the primary. A single selection always passes.
      /// </summary>
      private bool IsSelectedNodeLevelCorrect()
      {
         bool result = true;
         if (_tree.SelectedNodes.Count > 1)
         {
            foreach (TreeNodeAdv node in _tree.SelectedNodes)
            {
               if ((node.Tag as MyNode).Id != (_tree.SelectedNode.Tag as MyNode).Id)
               {
                  if ((node.Level != _tree.SelectedNode.Level) || (node.Parent != _tree.SelectedNode.Parent))
                  {
                     result = false;
                     break;
                  }
               }
            }
         }
         return result;
      }

      private void _tree_SelectionChanged(object sender, EventArgs e)
      {
         if (_onErrorDeselect)
         {
            _onErrorDeselect = false;
            return;
         }

         if (_tree.SelectedNode != null)
         {
            if (IsSelectedNodeLevelCorrect())
            {
               _structure.UpdateControls();
            }
            else
            {
               // Deselecting raises SelectionChanged again, and the flag makes that nested call
               // return at once.
               _onErrorDeselect = true;
               _tree.SelectedNode.IsSelected = false;
            }
         }
      }

      private void tbDjvuPageNumber_Leave(object sender, EventArgs e)
      {
         CheckDjvuPageNumber();
      }

      private void tbDjvuPageNumber_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
         {
            CheckDjvuPageNumber();
         }
      }

      /// <summary>
      /// Example: "abc" or "0" is rejected and _oldPage comes back. With a 300-page file, "350" is
      /// rejected as well. An accepted page renumbers from that page when linking is on, and is
      /// then shown.
      /// </summary>
      private void CheckDjvuPageNumber()
      {
         bool rangeError = false;
         if (Templates.IsDigital(tbDjvuPageNumber.Text))
         {
            Int32 newPage = Convert.ToInt32(tbDjvuPageNumber.Text);
            if (IsDjvuStatus())
            {
               if (newPage < 1 || newPage > _djvuPagesCount)
               {
                  rangeError = true;
               }
            }
            else
            {
               if (newPage < 1)
                  rangeError = true;
            }
         }
         else
         {
            rangeError = true;
         }

         if (rangeError)
         {
            tbDjvuPageNumber.Text = _oldPage;
         }
         else
         {
            if (btnLinkTOC.Checked)
            {
               _structure.ShiftTo(Convert.ToInt32(tbDjvuPageNumber.Text), chGroupNumbering.Checked);
            }
            ShowPicture();
         }
      }

      private void btnCollapseAll_Click(object sender, EventArgs e)
      {
         _tree.BeginUpdate();
         _tree.CollapseAll();
         _tree.EndUpdate();
         // After collapsing, only top-level nodes are visible, so the first one is selected.
         SelectFirstNode();
      }

      private void btnExpandAll_Click(object sender, EventArgs e)
      {
         _tree.BeginUpdate();
         _tree.ExpandAll();
         _tree.ScrollTo(_tree.SelectedNode);
         _tree.EndUpdate();
      }

      /// <summary>
      /// Collapses everything, then expands each node whose Level is smaller than the selected
      /// node's, so every node at the selected depth is visible and nothing deeper is.
      /// </summary>
      private void btnExpandAsSelected_Click(object sender, EventArgs e)
      {
         int selectedLevel = _tree.SelectedNode.Level;
         _tree.BeginUpdate();
         _tree.CollapseAll();
         foreach (TreeNodeAdv node in _tree.AllNodes)
         {
            if (node.Level < selectedLevel)
            {
               node.Expand();
            }
         }
         _tree.ScrollTo(_tree.SelectedNode);
         _tree.EndUpdate();
      }

      private void OpenHtml()
      {
         // After a text conversion the dialog opens on the _rcopy snapshot.
         if (_state == States.NotSavedAfterText)
         {
            openFileDialog1.FileName = _rcopy;
         }
         else
         {
            openFileDialog1.FileName = "";
         }
         openFileDialog1.Filter = "Html files|*.htm;*.html|All Files|*.*";
         if (openFileDialog1.ShowDialog() == DialogResult.OK)
         {
            if (Html.OpenFile(openFileDialog1.FileName, _model))
            {
               // Loading the snapshot keeps the current view state. Any other file switches to
               // Tree unless the state is TreeDjvu.
               if (openFileDialog1.FileName != _rcopy && _viewStatus != ViewStatus.TreeDjvu)
               {
                  _viewStatus = ViewStatus.Tree;
               }

               // Tool layout is not refreshed while the window is minimized.
               if (this.WindowState != FormWindowState.Minimized)
               {
                  EnableTools();
               }
               SelectFirstNode();
               ShowPicture();
               _structure.UpdateControls();
            }
         }
      }

      private void ExportHtml()
      {
         saveFileDialog1.FileName = "";
         saveFileDialog1.Filter = "Html Files|*.html";
         saveFileDialog1.AddExtension = true;
         if (saveFileDialog1.ShowDialog() == DialogResult.OK)
         {
            ExportHtml(saveFileDialog1.FileName);
         }
      }

      private void ExportHtml(string htmlFileName)
      {
         Html.SaveFile(htmlFileName, _model, _tree);
         // Only _state changes here; _structure.Changed, and with it the Save item, is cleared
         // only by SaveDjvu.
         _state = States.Saved;
      }

      private void OpenDjvu()
      {
         openFileDialog1.FileName = "";
         openFileDialog1.Filter = "Djvu Files|*.djv*";
         if (openFileDialog1.ShowDialog() == DialogResult.OK)
         {
            string dsedFile = Console.ExtractBookmarks(openFileDialog1.FileName);
            // An empty path from ExtractBookmarks means the file has no bookmark outline, so
            // nothing is loaded.
            if (dsedFile == "")
            {
               MessageBox.Show("Выбранный файл не содержит bookmark-оглавления!");
               return;
            }
            if (Dsed.OpenFile(dsedFile, _model))
            {
               _djvuFileName = openFileDialog1.FileName;
               _structure.Changed = false;
               _viewStatus = ViewStatus.Djvu;
               SelectFirstNode();
            }
            // The extracted dsed file is deleted whether or not it parsed.
            Console.DeleteDsedFile(dsedFile);

            btnLinkTOC.Checked = true;

            EnableTools();
            // StartViewDjvu reads the path from openFileDialog1, so it must run while the dialog
            // still holds the chosen file.
            StartViewDjvu();
         }
      }

      private void ExportDjvu()
      {
         saveFileDialog1.FileName = "";
         saveFileDialog1.Filter = "Djvu Files|*.djvu";
         saveFileDialog1.AddExtension = true;
         if (saveFileDialog1.ShowDialog() == DialogResult.OK)
         {
            // The chosen path also becomes the target of later plain Save calls. saveFileDialog1
            // has OverwritePrompt turned off.
            _djvuFileName = saveFileDialog1.FileName;
            SaveDjvu();
         }
      }

      /// <summary>
      /// Writes the tree to a temporary dsed file in the app data folder, embeds it into
      /// _djvuFileName, and deletes the temp file. Clearing Changed makes the next EnableTools
      /// disable Save and drop the title's "* " mark.
      /// </summary>
      private void SaveDjvu()
      {
         string dsedFile = Console.GetAppDataDir() + "bookmark.dsed";
         Dsed.SaveFile(dsedFile, _model, _tree);
         Console.EmbedDjvu(_djvuFileName, dsedFile);
         Console.DeleteDsedFile(dsedFile);
         _state = States.Saved;
         _structure.Changed = false;
      }

      private void UnselectAllNodes()
      {
         _tree.BeginUpdate();
         foreach (TreeNodeAdv node in _tree.AllNodes)
         {
            node.IsSelected = false;
         }
         _tree.EndUpdate();
      }

      /// <summary>
      /// Needs at least one top-level node. _oldPage is set to "0" while the box shows "1", so the
      /// next ShowPicture sees a change and loads page 1.
      /// </summary>
      private void SelectFirstNode()
      {
         UnselectAllNodes();
         tbDjvuPageNumber.Text = "1";
         _tree.BeginUpdate();
         _tree.Root.Children[0].IsSelected = true;
         _oldPage = "0";
         _tree.EndUpdate();
         _structure.UpdateControls();
      }

      /// <summary>
      /// Follows the last child at each level down to the deepest last node, expanding the path so
      /// that node can be selected and scrolled into view.
      /// </summary>
      private void SelectLastNode()
      {
         UnselectAllNodes();
         _tree.BeginUpdate();
         TreeNodeAdv lastNode = _tree.Root.Children[_tree.Root.Children.Count - 1];
         while (lastNode.Children.Count > 0)
         {
            lastNode.Expand();
            lastNode = lastNode.Children[lastNode.Children.Count - 1];
         }
         lastNode.IsSelected = true;
         _tree.ScrollTo(lastNode);
         _tree.EndUpdate();
         _structure.UpdateControls();
      }

      #region enabling controls

      /// <summary>
      /// Rebuilds the whole layout from _viewStatus and _structure.Changed. Every state change or
      /// structure edit is expected to call it.
      /// </summary>
      private void EnableTools()
      {
         // Save needs a tree, a DjVu file and unsaved edits, for example Djvu state after a node
         // was renamed.
         miSave.Enabled = IsTreeAndDjvu() && _structure.Changed;
         switch (_viewStatus)
         {
            case ViewStatus.Text:
            case ViewStatus.TextDjvu:
               containerText.Show();
               panelTree.Hide();

               toolsPages.Show();
               break;
            case ViewStatus.Tree:
            case ViewStatus.TreeDjvu:
            case ViewStatus.Djvu:
               containerText.Hide();
               panelTree.Show();
               toolsPages.Show();
               _tree.Focus();
               break;
            case ViewStatus.None:
               containerText.Hide();
               panelTree.Hide();
               toolsPages.Hide();
               break;
         }

         if (IsDjvuStatus())
         {
            container.Panel2.Show();
            if (miSave.Enabled)
            {
               this.Text = "* ";
            }
            else
            {
               this.Text = "";
            }
            // For "book.djvu" with pending edits the title reads "* book - Djvu Bookmarker 1.2".
            this.Text = this.Text + Path.GetFileNameWithoutExtension(_djvuFileName) + " - Djvu Bookmarker " + _version;

            lblDjvuPagesCount.Visible = true;
            chSmoothed.Visible = true;
            chShowPreview.Visible = true;
         }
         else
         {
            container.Panel2.Hide();
            this.Text = "Djvu Bookmarker " + _version;
            lblDjvuPagesCount.Visible = false;
            chSmoothed.Visible = false;
            chShowPreview.Visible = false;
         }

         if (_viewStatus != ViewStatus.None)
         {
            toolsPages.Show();
         }
         else
         {
            toolsPages.Hide();
         }
         // In Djvu state the file came from OpenDjvu, so the separate preview-file button is
         // hidden.
         if (_viewStatus == ViewStatus.Djvu)
         {
            btnPickDjvuFile.Visible = false;
         }
         else
         {
            btnPickDjvuFile.Visible = true;
         }

         if (_viewStatus == ViewStatus.Text)
         {
            ShowNavigateButtons(false);
         }
         else
         {
            ShowNavigateButtons(true);
         }

         // HTML and DjVu export are only offered once a tree exists.
         switch (_viewStatus)
         {
            case ViewStatus.None:
            case ViewStatus.Text:
            case ViewStatus.TextDjvu:
               miSaveHtml.Enabled = false;
               miSaveDjvu.Enabled = false;
               break;
            case ViewStatus.Tree:
            case ViewStatus.TreeDjvu:
            case ViewStatus.Djvu:
               miSaveHtml.Enabled = true;
               miSaveDjvu.Enabled = true;
               break;
         }

         InitLinkTOC();
      }

      /// <summary>
      /// Add/Sub only move the viewed page: in TextDjvu, or when the link button is shown but off.
      /// </summary>
      private bool IsAddSubVisible()
      {
         return _viewStatus == ViewStatus.TextDjvu || (btnLinkTOC.Visible && !btnLinkTOC.Checked);
      }

      /// <summary>
      /// The Shift buttons renumber nodes: in Tree, where linking is forced on, or when the link
      /// button is shown and on.
      /// </summary>
      private bool IsShiftVisible()
      {
         return _viewStatus == ViewStatus.Tree || (btnLinkTOC.Visible && btnLinkTOC.Checked);
      }

      private void InitLinkTOC()
      {
         // The link toggle appears only when both a tree and a DjVu file are present, and a hidden
         // toggle is forced off.
         if (_viewStatus == ViewStatus.TreeDjvu || _viewStatus == ViewStatus.Djvu)
         {
            btnLinkTOC.Visible = true;
         }
         else
         {
            btnLinkTOC.Visible = false;
         }
         if (!btnLinkTOC.Visible)
         {
            btnLinkTOC.Checked = false;
         }

         // In Tree state the hidden toggle is forced on, so page keys renumber nodes even though
         // no file is shown.
         if (_viewStatus == ViewStatus.Tree)
         {
            btnLinkTOC.Checked = true;
         }

         // Group numbering chooses between the Shift pair and the Current pair; both pairs call
         // the same handlers.
         btnShiftUp.Visible = IsShiftVisible() && chGroupNumbering.Checked;
         btnShiftDown.Visible = IsShiftVisible() && chGroupNumbering.Checked;
         btnCurrentUp.Visible = IsShiftVisible() && !chGroupNumbering.Checked;
         btnCurrentDown.Visible = IsShiftVisible() && !chGroupNumbering.Checked;
         chGroupNumbering.Visible = IsShiftVisible();

         btnSub.Visible = IsAddSubVisible();
         btnAdd.Visible = IsAddSubVisible();
      }

      private void ShowNavigateButtons(bool isVisible)
      {
         labelNumbers.Visible = isVisible;
         tbDjvuPageNumber.Visible = isVisible;
         sepNumbers.Visible = isVisible;
      }

      private bool IsTreeAndDjvu()
      {
         return (_viewStatus == ViewStatus.Djvu || _viewStatus == ViewStatus.TreeDjvu);
      }

      #endregion // enabling controls

      /// <summary>
      /// Re-parses the text already in the editor without reading the clipboard.
      /// </summary>
      private void btnRecheck_Click(object sender, EventArgs e)
      {
         ImportClipboard(false);
      }

      /// <summary>
      /// Parses text into a fresh tree, either from the clipboard or from the editor. Success moves
      /// the view to the tree; failure stays on the text view with the first error selected. Any
      /// exception is shown in a message box.
      /// </summary>
      private void ImportClipboard(bool useClipboard)
      {
         try
         {
            _structure.Changed = false;
            // Without clipboard text, a new empty project is started instead.
            if (!useClipboard || (useClipboard && Clipboard.ContainsText(TextDataFormat.Text)))
            {
               _model.Nodes.Clear();

               if (useClipboard)
               {
                  // The filter returns to all errors without its change handler re-checking the
                  // old text into the cleared model.
                  cbErrorsFilterSelectedIndex = 0;
                  cbErrorsFilter.SelectedIndex = 0;
                  tbReport.BackColor = SystemColors.Control;
                  string str = Clipboard.GetText();
                  // Tabs become spaces and runs of spaces collapse to one, so "Intro\t\t 12"
                  // becomes "Intro 12".
                  str = str.Replace('\t', ' ');
                  while (str.Contains("  "))
                  {
                     str = str.Replace("  ", " ");
                  }
                  if (str.Contains(Environment.NewLine))
                  {
                     tbClipboard.Text = str;
                  }
                  else
                  {
                     // Single-line text is not parsed. The view switches to the text editor, and
                     // the editor keeps its previous content.
                     _viewStatus = ViewStatus.Text;
                     EnableTools();
                     return;
                  }
               }
               else
               {
                  // An empty re-check stops here, after the model has been cleared.
                  if (tbClipboard.Text.Trim(new char[] { ' ' }) == "")
                  {
                     return;
                  }
               }

               _textEditor.ClearFreeLines();
               // FillTreeWithNodesContent runs only when every line passed. It may show the
               // Denoise dialog, and cancelling that dialog counts as a failure.
               if (CheckPastedLines() && FillTreeWithNodesContent())
               {
                  if (_viewStatus == ViewStatus.TextDjvu)
                  {
                     _viewStatus = ViewStatus.TreeDjvu;
                  }
                  else
                  {
                     _viewStatus = ViewStatus.Tree;
                  }
                  _state = States.NotSavedAfterText;
                  // Snapshot taken after each successful conversion, for OpenHtml to offer back.
                  Html.SaveFile(_rcopy, _model, _tree);
                  _structure.Changed = true;
                  SelectFirstNode();
               }
               else
               {
                  // TextDjvu is kept so the preview stays available while fixing text.
                  if (_viewStatus != ViewStatus.TextDjvu)
                  {
                     _viewStatus = ViewStatus.Text;
                  }
                  _textEditor.FindFirstError();
               }
               EnableTools();
               ShowPicture();
            }
            else
            {
               CreateNew();
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.ToString());
         }
      }

      /// <summary>
      /// Each non-blank line, with trailing spaces trimmed, must end in a page number, must contain
      /// more than that number, and must not go below the previous page. The combo filter limits
      /// what is reported, but every error still fails the check. Lines are only collected until
      /// the first failure.
      /// </summary>
      private bool CheckPastedLines()
      {
         bool isCorrect = true;
         int currentPage;
         string pageNumber, withChapterName, pageline;
         StringBuilder tbReportText = new StringBuilder();
         _textEditor.Init();
         int oldPage = 0;
         int oldOldPage = 0;
         _nodesContent = new List<NodeContent>();

         for (int i = 0; i < tbClipboard.Lines.Length; i++)
         {
            pageline = tbClipboard.Lines[i];
            withChapterName = pageline.TrimEnd(' ');
            if (withChapterName != "")
            {
               pageNumber = TextEditor.GetPageNumber(withChapterName);
               if (pageNumber == "")
               {
                  if (IsSelectedFilter(ErrorFilter.Unnumbered))
                  {
                     _textEditor.AddReport(pageline, i, this._locRM.GetString("UnnumberedError"), tbReportText);
                  }
                  isCorrect = false;
               }
               else
               {
                  currentPage = Convert.ToInt32(pageNumber);
                  if (withChapterName.Length == pageNumber.Length)
                  {
                     if (IsSelectedFilter(ErrorFilter.OnlyNumber))
                     {
                        _textEditor.AddReport(pageline, i, this._locRM.GetString("OnlyNumber"), tbReportText);
                     }
                     isCorrect = false;
                  }
                  else
                  {
                     if (currentPage < oldPage)
                     {
                        if (IsSelectedFilter(ErrorFilter.Monotone))
                        {
                           // Decides which line to blame. With pages 10, 50, 12, the 12 is below
                           // 50 but not below 10, so the 50 line is reported. With 10, 50, 5, the
                           // 5 line is reported.
                           if (i > 1 && currentPage >= oldOldPage)
                           {
                              _textEditor.AddReport(tbClipboard.Lines[i - 1], i - 1, this._locRM.GetString("MonotoneError"), tbReportText);
                           }
                           else
                           {
                              _textEditor.AddReport(pageline, i, this._locRM.GetString("MonotoneError"), tbReportText);
                           }
                        }
                        // With the ignore box checked, a falling page number is still reported but
                        // does not fail the check.
                        if (!chIgnoreNumericEnded.Checked)
                        {
                           isCorrect = false;
                        }
                     }

                     if (isCorrect)
                     {
                        // The number is cut off the end, so "Intro ... 15" with "15" gives "Intro
                        // ... ". The leftover dots and space are handled by FindNoise.
                        string withoutPage = withChapterName.Substring(0, withChapterName.Length - pageNumber.Length);
                        _nodesContent.Add(new NodeContent(withoutPage, currentPage));
                     }
                     oldOldPage = oldPage;
                     oldPage = currentPage;
                  }
               }
            }
         }
         tbReport.Text = tbReportText.ToString();
         return isCorrect;
      }

      /// <summary>
      /// Index 0 passes every error kind. Any other index passes only the matching ErrorFilter
      /// value, so the combo items must stay in the enum's order.
      /// </summary>
      private bool IsSelectedFilter(ErrorFilter neededFilter)
      {
         if (cbErrorsFilter.SelectedIndex == 0 || cbErrorsFilter.SelectedIndex == (int)neededFilter)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Collects, per line, the non-letter, non-digit characters at each end up to the first
      /// letter or digit. For "* Intro ... " that is '*' and '.'; spaces are dropped by AddToNoise.
      /// The right-hand scan stops before index 0.
      /// </summary>
      private List<NoiseCharInfo> FindNoise(List<NodeContent> nodeContentList)
      {
         List<NoiseCharInfo> nList = new List<NoiseCharInfo>();

         for (int i = 0; i < nodeContentList.Count; i++)
         {
            string line = nodeContentList[i].TocLine;
            // Слева
            for (int l = 0; l < line.Length; l++)
            {
               if (Char.IsLetterOrDigit(line[l]))
               {
                  break;
               }
               AddToNoise(i, line[l], nList);
            }
            // Справа
            for (int r = line.Length - 1; r > 0; r--)
            {
               if (Char.IsLetterOrDigit(line[r]))
               {
                  break;
               }
               AddToNoise(i, line[r], nList);
            }
         }
         return nList;
      }

      /// <summary>
      /// Returns false, adding nothing, when the Denoise dialog is cancelled. Space is always
      /// trimmed. Trim only removes characters from the ends, so "* Intro ... " with '*' and '.'
      /// chosen becomes "Intro". Node Ids count up from 0.
      /// </summary>
      private bool FillTreeWithNodesContent()
      {
         DialogResult formResult = DialogResult.OK;
         List<NoiseCharInfo> nList = FindNoise(_nodesContent);
         List<char> noises = new List<char>();

         if (nList.Count > 0)
         {
            _frmDenoise.FillList(nList, _nodesContent);
            // The dialog only leaves the taskbar while the main form is visible.
            if (Visible)
            {
               _frmDenoise.ShowInTaskbar = false;
            }
            formResult = _frmDenoise.ShowDialog();
            if (formResult == DialogResult.OK)
            {
               noises = _frmDenoise.GetNoiseList();
            }
         }
         noises.Add(' ');
         if (formResult == DialogResult.OK)
         {
            int i = 0;
            foreach (NodeContent nc in _nodesContent)
            {
               MyNode n = new MyNode(nc.TocLine.Trim(noises.ToArray()));
               n.Id = i;
               i++;
               n.DjvuPage = nc.PaperPage;
               _model.Nodes.Add(n);
            }
            return true;
         }
         return false;
      }

      /// <summary>
      /// Keeps one entry per character with the indices of the lines where it occurs, each index
      /// once. Spaces are never recorded.
      /// </summary>
      private void AddToNoise(int index, char c, List<NoiseCharInfo> noiseList)
      {
         bool isFound = false;
         if (c != ' ')
         {
            foreach (NoiseCharInfo nci in noiseList)
            {
               if (nci.NoiseChar == c)
               {
                  isFound = false;
                  foreach (int n in nci.TbClipboardIndexList)
                  {
                     if (n == index)
                     {
                        isFound = true;
                        break;
                     }
                  }
                  if (!isFound)
                  {
                     nci.TbClipboardIndexList.Add(index);
                  }
                  isFound = true;
                  break;
               }
            }
            if (!isFound)
            {
               noiseList.Add(new NoiseCharInfo(c, index));
            }
         }
      }

      private void tbReport_MouseClick(object sender, MouseEventArgs e)
      {
         _textEditor.SelectError();
      }

      private void btnMergePrevLine_Click(object sender, EventArgs e)
      {
         // In merge-all mode the text is re-parsed before and after the merge.
         if (chMergeAll.Checked)
         {
            ImportClipboard(false);
            _textEditor.MergePrevLines();
            ImportClipboard(false);
         }
         else
         {
            _textEditor.MergePrevLine();
         }
      }

      private void btnMergeNextLine_Click(object sender, EventArgs e)
      {
         if (chMergeAll.Checked)
         {
            ImportClipboard(false);
            _textEditor.MergeNextLines();
            ImportClipboard(false);
         }
         else
         {
            _textEditor.MergeNextLine();
         }
      }

      #region Обработка менеджерами клавиш

      /// <summary>
      /// Ctrl with any of these keys is marked handled so the rich text box does not act on it.
      /// Handled stays true if it was already set.
      /// </summary>
      private bool SkipShortCuts(KeyEventArgs e)
      {
         bool result = e.Handled;
         if (e.Control)
         {
            if (e.KeyValue == (int)Keys.Oemplus || e.KeyValue == (int)Keys.D1 || e.KeyValue == (int)Keys.D2 ||
                e.KeyValue == (int)Keys.D5 || e.KeyValue == (int)Keys.E || e.KeyValue == (int)Keys.H ||
                e.KeyValue == (int)Keys.R || e.KeyCode == Keys.Tab)
            {
               result = true;
            }
         }
         return result;
      }

      private void tbClipboard_KeyDown(object sender, KeyEventArgs e)
      {
         // F1/F2 merge with the previous/next line, F3 moves the page number to the end, F5/F6
         // jump between errors, and F7 re-checks.
         e.Handled = SkipShortCuts(e);
         switch (e.KeyCode)
         {
            case Keys.F1:
               _textEditor.MergePrevLine();
               break;
            case Keys.F2:
               _textEditor.MergeNextLine();
               break;
            case Keys.F3:
               _textEditor.PageNumberToEnd();
               break;
            case Keys.F5:
               _textEditor.FindPrevError();
               break;
            case Keys.F6:
               _textEditor.FindNextError();
               break;
            case Keys.F7:
               ImportClipboard(false);
               break;
         }

         if (e.Control)
         {
            switch (e.KeyCode)
            {
               case Keys.Oemplus:
                  _textEditor.SetPageNumber();
                  e.Handled = true;
                  break;
               case Keys.V:
                  if (Clipboard.ContainsText(TextDataFormat.Text))
                  {
                     // Pastes as plain text, so formatting from the clipboard is not brought into
                     // the editor.
                     tbClipboard.Paste(DataFormats.GetFormat(DataFormats.Text));
                  }
                  e.Handled = true;
                  break;
            }

            switch (e.KeyCode)
            {
               case Keys.Up:
                  _textEditor.MergePrevLine();
                  break;
               case Keys.Down:
                  _textEditor.MergeNextLine();
                  break;
            }
         }

         if (e.Alt)
         {
            switch (e.KeyCode)
            {
               case Keys.Down:
                  _textEditor.FindNextError();
                  break;
               case Keys.Up:
                  _textEditor.FindPrevError();
                  break;
            }
         }

         if (e.Shift)
         {
            if (e.KeyCode == Keys.Insert)
            {
               if (Clipboard.ContainsText(TextDataFormat.Text))
               {
                  tbClipboard.Paste(DataFormats.GetFormat(DataFormats.Text));
               }
               e.Handled = true;
            }
         }

         // NavigatePage starts from the current Handled value, so keys already handled above stay
         // handled.
         e.Handled = NavigatePage(e);
      }

      private void tbReport_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.F7)
         {
            ImportClipboard(false);
         }
         if (e.Alt)
         {
            switch (e.KeyCode)
            {
               case Keys.Down:
                  _textEditor.FindNextError();
                  break;
               case Keys.Up:
                  _textEditor.FindPrevError();
                  break;
            }
         }
         e.Handled = NavigatePage(e);
      }

      #endregion // Обработка менеджерами клавиш

      private void btnFindPrev_Click(object sender, EventArgs e)
      {
         _textEditor.FindPrevError();
      }

      private void btnFindNext_Click(object sender, EventArgs e)
      {
         _textEditor.FindNextError();
      }

      private void btnRoman_Click(object sender, EventArgs e)
      {
         _textEditor.RomanToArabic();
      }

      /// <summary>
      /// Takes the path from openFileDialog1 and shows the page count as "/ 300". The forced redraw
      /// loads the current page of the new file.
      /// </summary>
      private void StartViewDjvu()
      {
         _djvuFileName = openFileDialog1.FileName;
         _djvuPagesCount = Convert.ToInt32(Console.GetDjvuPagesCount(_djvuFileName));
         lblDjvuPagesCount.Text = "/ " + _djvuPagesCount.ToString();
         _structure.UpdateControls();
         _shouldPictureUpdate = true;
         ShowPicture();
      }

      private void OpenFileForPreview()
      {
         openFileDialog1.FileName = "";
         openFileDialog1.Filter = "Djvu Files|*.djv*";
         try
         {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
               _djvuFileName = openFileDialog1.FileName;
               // A text view becomes TextDjvu and a tree view becomes TreeDjvu. In Djvu state the
               // button that leads here is hidden.
               if (_viewStatus == ViewStatus.Text)
               {
                  _viewStatus = ViewStatus.TextDjvu;
               }
               if (_viewStatus == ViewStatus.Tree)
               {
                  _viewStatus = ViewStatus.TreeDjvu;
               }

               EnableTools();
               StartViewDjvu();
            }
         }
         catch { }
      }

      private void miPickDjvuFile_Click(object sender, EventArgs e)
      {
         OpenFileForPreview();
      }

      /// <summary>
      /// Redraws only when the page differs from _oldPage or _shouldPictureUpdate forces it, as
      /// after a new file, the splitter, smoothing or preview toggle. A page outside
      /// 1.._djvuPagesCount shows lblImagebox instead. If GetTifPage returns "", the previous image
      /// stays.
      /// </summary>
      private void ShowPicture()
      {
         try
         {
            if (IsDjvuStatus())
            {
               // With preview off, both the image and the out-of-range label are hidden.
               if (!chShowPreview.Checked)
               {
                  pictureBox1.Hide();
                  lblImagebox.Hide();
               }
               else
               {
                  Int32 page = Convert.ToInt32(tbDjvuPageNumber.Text);
                  if ((page > 0) && (page <= _djvuPagesCount))
                  {
                     if (page != Convert.ToInt32(_oldPage) || _shouldPictureUpdate)
                     {
                        string fileTiff = Console.GetTifPage(_djvuFileName, page);
                        if (fileTiff != "")
                        {
                           Picture.Show(container.Panel2.Height, container.Panel2.Width, fileTiff, pictureBox1, chSmoothed.Checked);
                           pictureBox1.Show();
                           lblImagebox.Hide();
                        }
                     }
                  }
                  else
                  {
                     pictureBox1.Hide();
                     lblImagebox.Show();
                  }
                  // The displayed page is recorded even when it was out of range, so a later valid
                  // page still differs and is drawn.
                  _oldPage = tbDjvuPageNumber.Text;
               }
            }
            // Cleared in every state, so a forced redraw requested without a DjVu file does not
            // carry over.
            _shouldPictureUpdate = false;
         }
         catch (Exception e)
         {
            MessageBox.Show(e.ToString());
         }
      }

      private void btnInsertBefore_Click(object sender, EventArgs e)
      {
         _structure.InsertBefore();
      }

      private void btnInsertInto_Click(object sender, EventArgs e)
      {
         _structure.AddChild();
      }

      private void btnRemove_Click(object sender, EventArgs e)
      {
         _structure.DeleteNode();
      }

      private void btnRename_Click(object sender, EventArgs e)
      {
         _structure.BeginEdit();
      }

      private void btnInsertAfter_Click(object sender, EventArgs e)
      {
         _structure.InsertAfter();
      }

      /// <summary>
      /// True when there is nothing to save, or the user answered Yes (which saves) or No. Cancel
      /// keeps the current project.
      /// </summary>
      private bool CanChangeProject()
      {
         return (!miSave.Enabled || (miSave.Enabled && !IsSaveDialogCanceled(false)));
      }

      #region MenuItems events

      private void miCreate_Click(object sender, EventArgs e)
      {
         if (CanChangeProject())
         {
            CreateNew();
         }
      }

      private void miImportClipboard_Click(object sender, EventArgs e)
      {
         if (CanChangeProject())
         {
            ImportClipboard(true);
         }
      }

      private void miOpenDjvu_Click(object sender, EventArgs e)
      {
         if (CanChangeProject())
         {
            OpenDjvu();
         }
      }

      private void miSave_Click(object sender, EventArgs e)
      {
         SaveDjvu();
      }

      private void miSaveDjvu_Click(object sender, EventArgs e)
      {
         ExportDjvu();
      }

      private void miOpenHtml_Click(object sender, EventArgs e)
      {
         if (CanChangeProject())
         {
            OpenHtml();
         }
      }

      private void miSaveHtml_Click(object sender, EventArgs e)
      {
         ExportHtml();
      }

      private void miQuit_Click(object sender, EventArgs e)
      {
         // FormClosing still runs here, so the save or quit question is asked.
         Application.Exit();
      }

      #endregion // MenuItems events

      private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
      {
         // Left click steps back and right click steps forward: renumbering nodes with linking on,
         // otherwise only changing the viewed page.
         if (e.Button == MouseButtons.Left)
         {
            if (btnLinkTOC.Checked)
            {
               ShiftUp();
            }
            else
            {
               Sub();
            }
         }
         else
         {
            if (e.Button == MouseButtons.Right)
            {
               if (btnLinkTOC.Checked)
               {
                  ShiftDown();
               }
               else
               {
                  Add();
               }
            }
         }
      }

      private void btnTools_Click(object sender, EventArgs e)
      {
         // Clicking the Tools button itself opens its drop-down.
         miTools.ShowDropDown();
      }

      private void CreateNew()
      {
         tbClipboard.Clear();
         tbReport.Clear();
         // The editor is cleared first, so if this reset starts a re-check, the re-check finds
         // empty text and returns after clearing the model.
         cbErrorsFilter.SelectedIndex = 0;
         _viewStatus = ViewStatus.Text;
         _state = States.NotSaved;
         EnableTools();
         ShowPicture();
      }

      private void chGroupNumbering_Click(object sender, EventArgs e)
      {
         // EnableTools runs InitLinkTOC, which swaps the Shift pair and the Current pair.
         EnableTools();
      }

      /// <summary>
      /// "(" becomes a space and ")" a line break, so "Intro (12) more" becomes the lines "Intro
      /// 12" and " more", followed by a blank line. Blank lines are skipped by CheckPastedLines.
      /// </summary>
      private void btnBrackets_Click(object sender, EventArgs e)
      {
         StringBuilder sb = new StringBuilder();
         string str;

         foreach (string s in tbClipboard.Lines)
         {
            str = s.Replace("(", " ");
            str = str.Replace(")", Environment.NewLine);
            sb.Append(str + Environment.NewLine);
         }
         tbClipboard.Text = sb.ToString();
      }

      private void chShowPreview_Click(object sender, EventArgs e)
      {
         _shouldPictureUpdate = true;
         ShowPicture();
      }

      private void btnLikeSentence_Click(object sender, EventArgs e)
      {
         _structure.LikeSentence();
      }

      private void tbPageNumberToEnd_Click(object sender, EventArgs e)
      {
         _textEditor.PageNumberToEnd();
      }

      private void cbErrorsFilter_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (cbErrorsFilter.SelectedIndex != cbErrorsFilterSelectedIndex)
         {
            cbErrorsFilterSelectedIndex = cbErrorsFilter.SelectedIndex;
            if (cbErrorsFilter.SelectedIndex > 0)
            {
               // A green report background shows that only one error kind is listed. The re-check
               // below rebuilds the report with the new filter.
               tbReport.BackColor = Color.LightGreen;
            }
            else
            {
               tbReport.BackColor = SystemColors.Control;
            }
            ImportClipboard(false);
         }
      }

      private void _tree_Expanded(object sender, TreeViewAdvEventArgs e)
      {
         // Scrolls first to the node after the expanded block (the next sibling, or else the
         // parent's next sibling), then to the expanded node itself, so both ends of the opened
         // block are brought into view.
         if (chAutoscroll.Checked)
         {
            if (e.Node.NextNode != null)
            {
               _tree.ScrollTo(e.Node.NextNode);
            }
            else
            {
               if (e.Node.Parent != null && e.Node.Parent.NextNode != null)
                  _tree.ScrollTo(e.Node.Parent.NextNode);
            }

            if (e.Node != null)
            {
               _tree.ScrollTo(e.Node);
            }
         }
      }

      #endregion
   }
}
