using System.ComponentModel;
using System.Windows.Forms;

namespace DjvuBookmarker
{
   /// <summary>
   /// Takes the level templates that Templates nests the flat outline by.
   /// </summary>
   public partial class LevelTemplate : Form
   {
      public LevelTemplate()
      {
         InitializeComponent();
      }

      public string Template
      {
         get
         {
            return tbTemplate.Text;
         }
      }

      public void Translate(Locale locale)
      {
         locale.TranslateSimpleForm(this, new ComponentResourceManager(typeof(LevelTemplate)));
      }
   }
}
