/*
 * Checks that a noise character unchecked in the Denoise list is kept in the titles, while the
 * checked characters are trimmed from both ends of each title.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DjvuBookmarker.Tests
{
   public class DialogTests
   {
      /// <summary>
      /// FillTreeWithNodesContent shows Denoise modally, so the test takes its steps around the
      /// dialog: FindNoise, FillList, one character unchecked, GetNoiseList, and its trim.
      /// </summary>
      [Fact]
      public void UncheckedNoiseStaysInTitles()
      {
         using (MainForm form = new MainForm())
         {
            List<NodeContent> lines = new List<NodeContent>
            {
               new NodeContent("Intro ..... ", 5),
               new NodeContent("• Part ", 12),
               new NodeContent("• End . ", 20)
            };
            List<NoiseCharInfo> noise = (List<NoiseCharInfo>)Reach.Call(form, "FindNoise", lines);
            Denoise denoise = Reach.Field<Denoise>(form, "_frmDenoise");
            denoise.FillList(noise, lines);

            ListView list = Reach.Field<ListView>(denoise, "lvNoise");
            // The list is expected to hold each noise character found once, "." before "•".
            Assert.Equal(new[] { ".", "•" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("2", list.Items[1].SubItems[1].Text);
            Assert.Equal("• Part ", list.Items[1].SubItems[2].Text);
            // Unchecking "•" leaves only "." to be returned by GetNoiseList.
            list.Items[1].Checked = false;

            List<char> noises = denoise.GetNoiseList();
            noises.Add(' ');
            // With "." and space as trim characters, "Intro ..... " becomes "Intro" and "• End . "
            // becomes "• End", but the leading "•" stays.
            Assert.Equal(new[] { "Intro", "• Part", "• End" }, lines.Select(l => l.TocLine.Trim(noises.ToArray())));
         }
      }
   }
}
