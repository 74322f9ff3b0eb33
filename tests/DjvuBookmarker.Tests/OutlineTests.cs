/*
 * Runs outline jobs on a MainForm reached through reflection, then compares the model written out
 * as text. Each test gets a fresh form, because xUnit builds the class once per test. A test
 * builds entries with Load, selects them by title with Select, calls a Structure, MainForm or
 * helper method, and reads Outline, which lists each entry's title, Id and page. Most checks also
 * expect Ids to stay in display order after moves, inserts and deletes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Xunit;

namespace DjvuBookmarker.Tests
{
   /// <summary>
   /// The outline jobs, through the Structure, tree and model that MainForm joins.
   /// </summary>
   public class OutlineTests
   {
      readonly MainForm _form = new MainForm();
      readonly TreeViewAdv _tree;
      readonly TreeModel _model;
      readonly Structure _structure;

      public OutlineTests()
      {
         _tree = Reach.Field<TreeViewAdv>(_form, "_tree");
         _model = Reach.Field<TreeModel>(_form, "_model");
         _structure = Reach.Field<Structure>(_form, "_structure");
      }

      /// <summary>
      /// Builds the outline from "Title:page" entries; a tab before a title nests it under the
      /// entry above. Ids run in display order, as the importers give them.
      /// </summary>
      void Load(params string[] entries)
      {
         int id = 0;
         MyNode last = null;
         foreach (string entry in entries)
         {
            // "\tb1:2" gives the title "b1" and page 2, with the tab marking a child.
            string[] parts = entry.TrimStart('\t').Split(':');
            MyNode node = new MyNode(parts[0]) { Id = id++, DjvuPage = int.Parse(parts[1]) };
            // A child goes under the last top-level entry, so only one level of nesting can be
            // built, and the first entry must be top level because last starts as null.
            if (entry.StartsWith("\t"))
               last.Nodes.Add(node);
            else
            {
               _model.Nodes.Add(node);
               last = node;
            }
         }
      }

      TreeNodeAdv Find(string text)
      {
         // First throws if no entry has that title; if titles repeat, it takes the first in
         // display order.
         return _tree.AllNodes.First(n => ((MyNode)n.Tag).Text == text);
      }

      void Select(params string[] texts)
      {
         // Clearing first makes the listed entries the whole selection, because setting IsSelected
         // only adds to it.
         _tree.SelectedNode = null;
         foreach (string text in texts)
            Find(text).IsSelected = true;
      }

      /// <summary>
      /// The outline as text: children in braces, each entry with its Id and page.
      /// </summary>
      static string Show(IEnumerable<Node> nodes)
      {
         return string.Join(" ", nodes.Cast<MyNode>().Select(n => n.Text + "#" + n.Id + ":" + n.DjvuPage
            + (n.Nodes.Count > 0 ? "{" + Show(n.Nodes) + "}" : "")));
      }

      string Outline
      {
         get { return Show(_model.Nodes); }
      }

      [Fact]
      public void DeletingTwoSelectedSiblingsRemovesThemAndRenumbers()
      {
         Load("A:1", "B:2", "\tb1:2", "C:3", "D:4");
         Select("B", "C");
         // DeleteNode is not public, so it is fetched by reflection with its TreeNodeAdv
         // parameter.
         MethodInfo delete = typeof(Structure).GetMethod("DeleteNode", BindingFlags.Instance | BindingFlags.NonPublic,
            null, new[] { typeof(TreeNodeAdv) }, null);
         // As Structure.DeleteNode does after its confirmation.
         foreach (TreeNodeAdv node in _tree.SelectedNodes.ToList())
            delete.Invoke(_structure, new object[] { node });
         // B goes with its child b1, C goes too, and D is renumbered from 4 to 1.
         Assert.Equal("A#0:1 D#1:4", Outline);
         // Removed entries leave the tree's selection when the model reports the change.
         Assert.Empty(_tree.SelectedNodes);
      }

      [Fact]
      public void ShiftIndentTakesTheSiblingsBackToTheFirst()
      {
         Load("A:1", "\ta1:1", "B:2", "C:3", "D:4");
         Select("D");
         _structure.SetModifiers(true, false);
         _structure.ShiftRight();
         // B, C and D all move under A after its child a1, and the Ids stay 0 to 4 because the
         // display order does not change.
         Assert.Equal("A#0:1{a1#1:1 B#2:2 C#3:3 D#4:4}", Outline);
         Assert.Equal("D", ((MyNode)_tree.SelectedNode.Tag).Text);
      }

      [Fact]
      public void ShiftOutdentTakesTheSiblingsUpToTheSelected()
      {
         Load("G:1", "\tH:2", "\tI:3", "\tJ:4");
         Select("I");
         _structure.SetModifiers(true, false);
         _structure.ShiftLeft();
         // H and I, the children of G up to the selected I, move up after G, and J, which followed
         // I, becomes I's child.
         Assert.Equal("G#0:1 H#1:2 I#2:3{J#3:4}", Outline);
      }

      [Fact]
      public void InsertsKeepIdsInDisplayOrder()
      {
         Load("A:1", "\ta1:2", "B:5");
         Select("A");
         _structure.InsertAfter();
         Select("B");
         _structure.InsertBefore();
         Select("a1");
         _structure.AddChild();
         // The title of a new entry is the form's NewTocElement resource string, so the check
         // works in any language.
         string added = Reach.Field<System.Resources.ResourceManager>(_form, "_locRM").GetString("NewTocElement");
         // Inserting after A gives page 2, inserting before B gives 5, and the child of a1 gives
         // 2; the six Ids are then renumbered 0 to 5 in display order.
         Assert.Equal("A#0:1{a1#1:2{" + added + "#2:2}} " + added + "#3:2 " + added + "#4:5 B#5:5", Outline);
      }

      [Fact]
      public void CtrlOutdentKeepsTheVisibleOrder()
      {
         Load("A:1", "\ta1:1", "\ta2:2", "\ta3:3", "B:4");
         Select("a2");
         _structure.SetModifiers(false, true);
         _structure.ShiftLeft();
         // a2 and a3, which follows it, come out after A, while a1 stays A's only child.
         Assert.Equal("A#0:1{a1#1:1} a2#2:2 a3#3:3 B#4:4", Outline);
         Select("a1");
         _structure.SetModifiers(false, false);
         _structure.ShiftLeft();
         // With no modifier, only a1 leaves A, and A is left with no children.
         Assert.Equal("A#0:1 a1#1:1 a2#2:2 a3#3:3 B#4:4", Outline);
      }

      [Fact]
      public void LikeSentenceRebuildsTheSelectedTitles()
      {
         Load("PART II INTRO. second part:1", "KEEP AS IS:2");
         Select("PART II INTRO. second part");
         _structure.LikeSentence();
         // Only the selected title changes: each word is capitalized except "part", with "II" kept
         // upper case and "second" capitalized after the full stop.
         Assert.Equal("Part II Intro. Second part#0:1 KEEP AS IS#1:2", Outline);
      }

      [Fact]
      public void PageShiftMovesOneOrAllBelowButNeverToZero()
      {
         Load("A:1", "B:3", "\tb1:5", "C:9");
         Select("B");
         _structure.ShiftDelta(1, false);
         // Without the second flag, only B moves, from page 3 to 4.
         Assert.Equal("A#0:1 B#1:4{b1#2:5} C#3:9", Outline);
         _structure.ShiftDelta(-4, true);
         // b1 goes from 5 to 1 and C from 9 to 5, while B stays at 4, which -4 would bring to 0.
         Assert.Equal("A#0:1 B#1:4{b1#2:1} C#3:5", Outline);
      }

      [Fact]
      public void PageBoxRevertsABadPageAndMovesTheLinkedEntry()
      {
         Load("A:1", "B:2", "C:3");
         Reach.SetField(_form, "_viewStatus", ViewStatus.Djvu);
         Reach.SetField(_form, "_djvuPagesCount", 5);
         Reach.SetField(_form, "_oldPage", "2");
         Reach.Field<ToolStripButton>(_form, "chShowPreview").Checked = false;
         Reach.Field<ToolStripButton>(_form, "chGroupNumbering").Checked = false;
         Reach.Field<ToolStripButton>(_form, "btnLinkTOC").Checked = true;
         ToolStripTextBox page = Reach.Field<ToolStripTextBox>(_form, "tbDjvuPageNumber");
         Select("B");
         // Page 6 is past the 5 pages, 0 is below the first, and "x" is not a number; each is
         // expected to revert to the old page, 2.
         foreach (string bad in new[] { "6", "0", "x" })
         {
            page.Text = bad;
            Reach.Call(_form, "CheckDjvuPageNumber");
            Assert.Equal("2", page.Text);
         }
         page.Text = "5";
         Reach.Call(_form, "CheckDjvuPageNumber");
         // With btnLinkTOC on, the valid page 5 is written into the selected B.
         Assert.Equal("A#0:1 B#1:5 C#2:3", Outline);
      }

      [Fact]
      public void LevelTemplatesNestAFlatOutline()
      {
         Load("Chapter 1:1", "1.1 Start:2", "1.2 End:3", "1.2.1 Detail:4", "Chapter 2:5", "2.1 More:6");
         new Templates("Chapter;#.", _model);
         // 1.2.1 nests under 1.2 and the numbered titles nest under their Chapter, so six flat
         // entries become two top-level entries.
         Assert.Equal("Chapter 1#0:1{1.1 Start#1:2 1.2 End#2:3{1.2.1 Detail#3:4}} Chapter 2#4:5{2.1 More#5:6}", Outline);
         // A title that is only the prefix of a numbered template has no number to count.
         _model.Nodes.Clear();
         Load("Chapter:1", "Chapter 1. Start:2");
         new Templates("Chapter #.", _model);
         Assert.Equal("Chapter#0:1 Chapter 1. Start#1:2", Outline);
      }

      [Fact]
      public void HtmlKeepsTitlesNestingAndPages()
      {
         // The Cyrillic title checks that the text survives the save and the reload.
         Load("Введение:3", "Part 1:5", "\tSection:7", "Part 2:9");
         string file = Path.GetTempFileName();
         Html.SaveFile(file, _model, _tree);
         _model.Nodes.Clear();
         Assert.True(Html.OpenFile(file, _model));
         File.Delete(file);
         Assert.Equal("Введение#0:3 Part 1#1:5{Section#2:7} Part 2#3:9", Outline);
      }

      [Fact]
      public void RomanNumeralsReadRightToLeft()
      {
         Roman roman = new Roman();
         Assert.Equal("14", roman.GetArabic("XIV"));
         // V 5 − I 1 + C 100 − X 10 + M 1000 − C 100 + M 1000 gives 1994.
         Assert.Equal("1994", roman.GetArabic("MCMXCIV"));
         Assert.Equal("IIX", roman.GetArabic("IIX"));
         // An invalid sequence, IIX, and a non-numeral character, A, leave the string unchanged.
         Assert.Equal("XA", roman.GetArabic("XA"));
         // Only a run of numerals from the first line is converted, trailing spaces aside.
         RichTextBox text = new RichTextBox { Text = "XIV  \nPreface v\nContents\nIntro vii" };
         roman.ToArabic(text);
         // "Preface v" becomes "Preface5", losing the space too, while "Intro vii" stays because
         // "Contents" ends the run.
         Assert.Equal(new[] { "14", "Preface5", "Contents", "Intro vii" }, text.Lines.Take(4));
         text.Text = "Contents\nPreface v";
         roman.ToArabic(text);
         // A first line with no numeral converts nothing below it.
         Assert.Equal(new[] { "Contents", "Preface v" }, text.Lines.Take(2));
      }
   }
}
