/*
 * Builds MainForm and checks, through Reach, that its controls get their layout and localized
 * texts when it is constructed, and that the language menu handlers translate them again. Each
 * test saves the thread's UI culture first and restores it in a finally block, so a culture set or
 * switched here does not carry over into the next test.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DjvuBookmarker.Tests
{
   public class ResourcesTests
   {
      [Fact]
      public void StartAppliesLayoutAndTexts()
      {
         CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
         try
         {
            // The culture is set before the form is built, because the English strings asserted
            // below are chosen when the constructor applies the texts.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            using (MainForm form = new MainForm())
            {
               Assert.Equal("New", Reach.Field<ToolStripMenuItem>(form, "miCreate").Text);
               Assert.Equal(DockStyle.Top, Reach.Field<Panel>(form, "panelTop").Dock);
               Assert.Equal(Orientation.Horizontal, Reach.Field<SplitContainer>(form, "containerText").Orientation);
               ComboBox filter = Reach.Field<ComboBox>(form, "cbErrorsFilter");
               Assert.Equal(new object[] { "All errors", "No page number", "Only a number", "Page lower than before" }, filter.Items.Cast<object>());
               Assert.Equal(0, filter.SelectedIndex);
            }
         }
         finally
         {
            Thread.CurrentThread.CurrentUICulture = culture;
         }
      }

      [Fact]
      public void LanguageSwitchTranslatesMenuAndFilter()
      {
         CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
         try
         {
            using (MainForm form = new MainForm())
            {
               ToolStripMenuItem create = Reach.Field<ToolStripMenuItem>(form, "miCreate");
               ToolStripButton remove = Reach.Field<ToolStripButton>(form, "btnRemove");
               ComboBox filter = Reach.Field<ComboBox>(form, "cbErrorsFilter");

               // The About label is reached through the form's own field, so the check covers the
               // dialog the form already holds and not a new one.
               Label about = Reach.Field<Label>(Reach.Field<About>(form, "_frmAbout"), "lblDescription");
               // As mainForm_Load leaves it after the start dialog.
               Reach.Call(form, "UpdateLocale");

               // The handlers are invoked directly with a null sender. Each switch is checked on a
               // menu item, a tooltip, the fourth filter entry and the About text.
               Reach.Call(form, "miRussian_Click", null, System.EventArgs.Empty);
               Assert.Equal("Создать", create.Text);
               Assert.Equal("Удалить (Del)", remove.ToolTipText);
               Assert.Equal("Страница меньше предыдущей", filter.Items[3]);
               Assert.StartsWith("Создание", about.Text);

               Reach.Call(form, "miEnglish_Click", null, System.EventArgs.Empty);
               Assert.Equal("New", create.Text);
               Assert.Equal("Delete (Del)", remove.ToolTipText);
               Assert.Equal("Page lower than before", filter.Items[3]);
               Assert.StartsWith("Builds", about.Text);
            }
         }
         finally
         {
            Thread.CurrentThread.CurrentUICulture = culture;
         }
      }
   }
}
