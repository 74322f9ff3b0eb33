using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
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

      [Fact]
      public void OutlineComesBackFromTheDocument()
      {
         string dir = Path.Combine(Path.GetTempPath(), "djvu test " + Path.GetRandomFileName());
         Directory.CreateDirectory(dir);
         // Three blank 16x16 bitonal pages, 2 bytes a row.
         byte[] pbm = Encoding.ASCII.GetBytes("P4\n16 16\n").Concat(new byte[32]).ToArray();
         for (int i = 1; i <= 3; i++)
         {
            File.WriteAllBytes(Path.Combine(dir, "p" + i + ".pbm"), pbm);
            Run(dir, "cjb2", "p" + i + ".pbm p" + i + ".djvu");
         }
         Run(dir, "djvm", "-c book.djvu p1.djvu p2.djvu p3.djvu");
         string book = Path.Combine(dir, "book.djvu");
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

         Console.CreateTempDir();
         using (Image page = Image.FromFile(Console.GetTifPage(book, 2)))
            Assert.Equal(16, page.Width);
         Console.ClearAllTiff();
         Console.DeleteTempDir();
         Directory.Delete(dir, true);
      }
   }
}
