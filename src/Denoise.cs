using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DjvuBookmarker
{
   /// <summary>
   /// Lists the noise characters found at the ends of the imported titles; the checked ones are
   /// trimmed from the titles. Cancel rejects the import.
   /// </summary>
   public partial class Denoise : Form
   {
      public Denoise()
      {
         InitializeComponent();
      }

      public void Translate(Locale locale)
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(Denoise));
         locale.TranslateSimpleForm(this, resources);
         // The column headers are not direct controls of the form.
         resources.ApplyResources(colChar, "colChar");
         resources.ApplyResources(colCount, "colCount");
         resources.ApplyResources(colLine, "colLine");
      }

      /// <summary>
      /// One checked row per character: the character, the number of lines it was found in and
      /// the first of them (the indexes point into lines).
      /// </summary>
      public void FillList(List<NoiseCharInfo> noise, List<NodeContent> lines)
      {
         lvNoise.BeginUpdate();
         lvNoise.Items.Clear();
         foreach (NoiseCharInfo nci in noise)
         {
            ListViewItem item = new ListViewItem(nci.NoiseChar.ToString());
            item.SubItems.Add(nci.TbClipboardIndexList.Count.ToString());
            item.SubItems.Add(lines[nci.TbClipboardIndexList[0]].TocLine);
            item.Tag = nci.NoiseChar;
            item.Checked = true;
            lvNoise.Items.Add(item);
         }
         lvNoise.EndUpdate();
      }

      public List<char> GetNoiseList()
      {
         List<char> result = new List<char>();
         foreach (ListViewItem item in lvNoise.Items)
         {
            if (item.Checked)
            {
               result.Add((char)item.Tag);
            }
         }
         return result;
      }
   }
}
