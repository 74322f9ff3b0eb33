using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace DjvuBookmarker
{
   /// <summary>
   /// Shows the program's name with its version and a one-line description.
   /// </summary>
   public partial class About : Form
   {
      private ResourceManager _locRM;

      public About(ResourceManager locRM)
      {
         InitializeComponent();
         _locRM = locRM;
         // The version is computed as MainForm computes it for its title.
         lblName.Text = "Djvu Bookmarker " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".0", "");
         lblDescription.Text = _locRM.GetString("AboutDescription");
      }

      public void Translate(Locale locale)
      {
         locale.TranslateSimpleForm(this, new ComponentResourceManager(typeof(About)));
         lblDescription.Text = _locRM.GetString("AboutDescription");
      }
   }
}
