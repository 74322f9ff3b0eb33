using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DjvuBookmarker
{
   /// <summary>
   /// The start dialog. Each button sets Choice and closes it; closed any other way, Choice stays
   /// NoChoice.
   /// </summary>
   public partial class Import : Form
   {
      private Locale _locale;

      public ImportChoice Choice { get; private set; }

      public Import(MainForm mainForm, Locale locale)
      {
         InitializeComponent();
         _locale = locale;
         // The main window is not shown yet; its title carries the program's name and version.
         this.Text = mainForm.Text;
         rbEnglish.Checked = _locale.Language == Languages.English;
         rbRussian.Checked = _locale.Language == Languages.Russian;
         rbEnglish.CheckedChanged += new EventHandler(rbLanguage_CheckedChanged);
         rbRussian.CheckedChanged += new EventHandler(rbLanguage_CheckedChanged);
      }

      public void Translate(Locale locale)
      {
         locale.TranslateSimpleForm(this, new ComponentResourceManager(typeof(Import)));
      }

      private void Choose(ImportChoice choice)
      {
         Choice = choice;
         Close();
      }

      private void btnNew_Click(object sender, EventArgs e)
      {
         Choose(ImportChoice.New);
      }

      private void btnClipboard_Click(object sender, EventArgs e)
      {
         Choose(ImportChoice.Clipboard);
      }

      private void btnHtml_Click(object sender, EventArgs e)
      {
         Choose(ImportChoice.Html);
      }

      private void btnDjvu_Click(object sender, EventArgs e)
      {
         Choose(ImportChoice.DjVu);
      }

      /// <summary>
      /// Both buttons share this handler; only the one becoming checked acts. MainForm applies
      /// the language to itself after the dialog closes.
      /// </summary>
      private void rbLanguage_CheckedChanged(object sender, EventArgs e)
      {
         if ((sender as RadioButton).Checked)
         {
            _locale.Language = rbRussian.Checked ? Languages.Russian : Languages.English;
            Translate(_locale);
         }
      }
   }
}
