/*
 * Drives TextEditor through MainForm, reached by reflection, and also on its own over bare
 * RichTextBox controls. The form tests fill tbClipboard and run ImportClipboard. They then check
 * the numbered report in tbReport and the TreeModel nodes, whose Text and DjvuPage come from each
 * line's title and trailing page number. The standalone tests cover moving between errors and the
 * fixes that act on the caret line.
 */
using System;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Xunit;

namespace DjvuBookmarker.Tests
{
   public class TextEditorTests
   {
      /// <summary>
      /// A broken title, a line that is only a number (the start of a title) and a year read as a
      /// page before a lower one: "merge all" with the next line fixes all three.
      /// </summary>
      [Fact]
      public void CheckReportsTheErrorsAndMergesBuildTheOutline()
      {
         using (MainForm form = new MainForm())
         {
            RichTextBox text = Reach.Field<RichTextBox>(form, "tbClipboard");
            text.Text = "Preface 1\nChapter One: How it\nBegan 3\n  \n1941\nLessons and After 5\nThe Summer of 1944\nand Its Days 8\nIndex 12";
            Reach.Call(form, "ImportClipboard", false);
            ResourceManager strings = Reach.Field<ResourceManager>(form, "_locRM");
            Assert.Equal(new[]
            {
               "2: " + strings.GetString("UnnumberedError") + ": Chapter One: How it",
               "4: " + strings.GetString("OnlyNumber") + ": 1941",
               "6: " + strings.GetString("MonotoneError") + ": The Summer of 1944"
            }, Reach.Field<RichTextBox>(form, "tbReport").Lines.Take(3));
            Assert.Equal("Chapter One: How it", text.SelectedText);

            // With merge-all on, one click merges every reported line with the next one, joined by
            // a space. For example, "Chapter One: How it" and "Began 3" become one node with page
            // 3.
            Reach.Field<ToolStripButton>(form, "chMergeAll").Checked = true;
            Reach.Call(form, "btnMergeNextLine_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Preface 1", "Chapter One: How it Began 3", "1941 Lessons and After 5", "The Summer of 1944 and Its Days 8", "Index 12" },
               Reach.Field<TreeModel>(form, "_model").Nodes.Cast<MyNode>().Select(n => n.Text + " " + n.DjvuPage));
         }
      }

      [Fact]
      public void ClipboardImportCleansTheTextAndBuildsTheOutline()
      {
         using (MainForm form = new MainForm())
         {
            // A filter other than "all errors" re-checks the text already there into a tree.
            Reach.Field<RichTextBox>(form, "tbClipboard").Text = "Old 1\nOlder 2";
            Reach.Field<ComboBox>(form, "cbErrorsFilter").SelectedIndex = 1;
            // Tabs and runs of spaces collapse to one space, and the clipboard text replaces the
            // old lines instead of adding to them.
            Clipboard.SetText("Intro\t\t  1" + Environment.NewLine + "Part  Two   5");
            Reach.Call(form, "ImportClipboard", true);
            Assert.Equal(new[] { "Intro 1", "Part Two 5" }, Reach.Field<RichTextBox>(form, "tbClipboard").Lines);
            Assert.Equal(new[] { "Intro 1", "Part Two 5" },
               Reach.Field<TreeModel>(form, "_model").Nodes.Cast<MyNode>().Select(n => n.Text + " " + n.DjvuPage));
            Assert.Equal(ViewStatus.Tree, Reach.Field<ViewStatus>(form, "_viewStatus"));
         }
      }

      [Fact]
      public void NewGivesAnEmptyTextView()
      {
         using (MainForm form = new MainForm())
         {
            RichTextBox text = Reach.Field<RichTextBox>(form, "tbClipboard");
            text.Text = "Old 1";
            Reach.Call(form, "CreateNew");
            Assert.Equal("", text.Text);
            Assert.Equal(ViewStatus.Text, Reach.Field<ViewStatus>(form, "_viewStatus"));
         }
      }

      [Fact]
      public void PageNumberIsTheDigitRunAtTheEnd()
      {
         // The trailing dot means the digits are not at the very end, so no page number is found.
         Assert.Equal("", TextEditor.GetPageNumber("Part 2."));
      }

      [Fact]
      public void ErrorsStayAtTheEndsAndFollowReportClicks()
      {
         RichTextBox text = new RichTextBox { Text = "a\nb\nc\nd" }, report = new RichTextBox();
         TextEditor editor = new TextEditor(text, report, null);
         StringBuilder sb = new StringBuilder();
         editor.Init();
         editor.AddReport("b", 1, "x", sb);
         editor.AddReport("d", 3, "x", sb);
         report.Text = sb.ToString();
         // FindPrevError on the first error, and a second FindNextError on the last error, both
         // leave the selection where it is, with no wrap-around.
         editor.FindFirstError();
         editor.FindPrevError();
         Assert.Equal("b", text.SelectedText);
         editor.FindNextError();
         editor.FindNextError();
         Assert.Equal("d", text.SelectedText);
         // A caret inside "2: x: b" maps back to text index 1. SelectError then selects that text
         // line and the whole report line.
         report.Select(1, 0);
         editor.SelectError();
         Assert.Equal("b", text.SelectedText);
         Assert.Equal("2: x: b", report.SelectedText);
      }

      [Fact]
      public void LineFixesWorkOnTheCaretLine()
      {
         RichTextBox text = new RichTextBox { Text = "15 Introduction\nPart One\nChapter 1 7\nEnd" };
         TextEditor editor = new TextEditor(text, new RichTextBox(), null);
         text.Select(0, 0);
         editor.PageNumberToEnd();
         // The offset is searched again because PageNumberToEnd has already rewritten the first
         // line as "Introduction 15".
         text.Select(text.Text.IndexOf("Part"), 0);
         editor.SetPageNumber();
         // SetPageNumber gives "Part One" the 7 from "Chapter 1 7", and MergePrevLine then joins
         // that line onto "Introduction 15".
         editor.MergePrevLine();
         text.Select(text.TextLength, 0);
         // With the caret on the last line there is no next line to merge, so "End" stays as it
         // is.
         editor.MergeNextLine();
         Assert.Equal(new[] { "Introduction 15 Part One 7", "Chapter 1 7", "End" }, text.Lines);
      }
   }
}
