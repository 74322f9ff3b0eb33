using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Xunit;

namespace DjvuBookmarker.Tests
{
   public class ConsoleTests
   {
      static void Run(string dir, string tool, string arguments)
      {
         Process.Start(new ProcessStartInfo(tool, arguments) { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
      }

      /// <summary>
      /// "Title page (child page ...)" for each entry, in order.
      /// </summary>
      static string Describe(IEnumerable<Node> nodes)
      {
         return string.Join(" ", nodes.Cast<MyNode>().Select(n => n.Text + " " + n.DjvuPage + (n.Nodes.Count > 0 ? " (" + Describe(n.Nodes) + ")" : "")));
      }

      /// <summary>
      /// Makes book.djvu of three blank 16x16 bitonal pages (2 bytes a row) in dir.
      /// </summary>
      static string MakeBook(string dir)
      {
         Directory.CreateDirectory(dir);
         byte[] pbm = Encoding.ASCII.GetBytes("P4\n16 16\n").Concat(new byte[32]).ToArray();
         for (int i = 1; i <= 3; i++)
         {
            File.WriteAllBytes(Path.Combine(dir, "p" + i + ".pbm"), pbm);
            Run(dir, "cjb2", "p" + i + ".pbm p" + i + ".djvu");
         }
         Run(dir, "djvm", "-c book.djvu p1.djvu p2.djvu p3.djvu");
         return Path.Combine(dir, "book.djvu");
      }

      [Fact]
      public void OutlineComesBackFromTheDocument()
      {
         string dir = Path.Combine(Path.GetTempPath(), "djvu test " + Path.GetRandomFileName());
         string book = MakeBook(dir);
         Directory.CreateDirectory(Console.GetAppDataDir());
         Assert.Equal("", Console.ExtractBookmarks(book));

         TreeModel model = new TreeModel();
         MyNode part = new MyNode("Part One") { DjvuPage = 1 };
         MyNode chapter = new MyNode("Глава 1") { DjvuPage = 2 };
         chapter.Nodes.Add(new MyNode("Start") { DjvuPage = 2 });
         part.Nodes.Add(chapter);
         part.Nodes.Add(new MyNode("Notes") { DjvuPage = 3 });
         model.Nodes.Add(part);
         model.Nodes.Add(new MyNode("End") { DjvuPage = 3 });
         string dsed = Path.Combine(dir, "out line.dsed");
         Dsed.SaveFile(dsed, model, null);
         Console.EmbedDjvu(book, dsed);

         string extracted = Console.ExtractBookmarks(book);
         Assert.True(Dsed.OpenFile(extracted, model = new TreeModel()));
         Console.DeleteDsedFile(extracted);
         Assert.Equal("Part One 1 (Глава 1 2 (Start 2) Notes 3) End 3", Describe(model.Nodes));
         Assert.Equal("3", Console.GetDjvuPagesCount(book));
         // An outline whose entries were all deleted takes the outline out of the document.
         Dsed.SaveFile(dsed, new TreeModel(), null);
         Console.EmbedDjvu(book, dsed);
         Assert.Equal("", Console.ExtractBookmarks(book));

         Console.CreateTempDir();
         // The square page fits the height of a 600 x 800 pane and is centred across it.
         PictureBox picture = new PictureBox();
         Picture.Show(600, 800, Console.GetTifPage(book, 2), picture, true);
         Assert.Equal(new Rectangle(100, 0, 600, 600), picture.Bounds);
         Console.ClearAllTiff();
         Console.DeleteTempDir();
         Directory.Delete(dir, true);
      }

      /// <summary>
      /// A DjVu file picked for the text view's preview: the page count shows, and + stops at the
      /// last page. (A form that was never shown lays out no preview pane, so nothing is drawn.)
      /// </summary>
      [Fact]
      public void PreviewShowsPagesWithinTheDocument()
      {
         string dir = Path.Combine(Path.GetTempPath(), "djvu preview " + Path.GetRandomFileName());
         using (MainForm form = new MainForm())
         {
            Reach.Field<OpenFileDialog>(form, "openFileDialog1").FileName = MakeBook(dir);
            Reach.SetField(form, "_viewStatus", ViewStatus.TextDjvu);
            Reach.Field<ToolStripButton>(form, "chShowPreview").Checked = false;
            Reach.Call(form, "EnableTools");
            Reach.Call(form, "StartViewDjvu");
            Assert.Equal("/ 3", Reach.Field<ToolStripLabel>(form, "lblDjvuPagesCount").Text);
            for (int i = 0; i < 3; i++)
               Reach.Call(form, "Add");
            Assert.Equal("3", Reach.Field<ToolStripTextBox>(form, "tbDjvuPageNumber").Text);
         }
         Directory.Delete(dir, true);
      }
   }
}
