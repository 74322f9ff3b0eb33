namespace DjvuBookmarker
{
   partial class Import
   {
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Import));
         this.btnNew = new System.Windows.Forms.Button();
         this.btnClipboard = new System.Windows.Forms.Button();
         this.btnHtml = new System.Windows.Forms.Button();
         this.btnDjvu = new System.Windows.Forms.Button();
         this.rbEnglish = new System.Windows.Forms.RadioButton();
         this.rbRussian = new System.Windows.Forms.RadioButton();
         this.SuspendLayout();
         // 
         // btnNew
         // 
         this.btnNew.Location = new System.Drawing.Point(12, 12);
         this.btnNew.Size = new System.Drawing.Size(220, 27);
         this.btnNew.Name = "btnNew";
         resources.ApplyResources(this.btnNew, "btnNew");
         this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
         // 
         // btnClipboard
         // 
         this.btnClipboard.Location = new System.Drawing.Point(12, 45);
         this.btnClipboard.Size = new System.Drawing.Size(220, 27);
         this.btnClipboard.Name = "btnClipboard";
         resources.ApplyResources(this.btnClipboard, "btnClipboard");
         this.btnClipboard.Click += new System.EventHandler(this.btnClipboard_Click);
         // 
         // btnHtml
         // 
         this.btnHtml.Location = new System.Drawing.Point(12, 78);
         this.btnHtml.Size = new System.Drawing.Size(220, 27);
         this.btnHtml.Name = "btnHtml";
         resources.ApplyResources(this.btnHtml, "btnHtml");
         this.btnHtml.Click += new System.EventHandler(this.btnHtml_Click);
         // 
         // btnDjvu
         // 
         this.btnDjvu.Location = new System.Drawing.Point(12, 111);
         this.btnDjvu.Size = new System.Drawing.Size(220, 27);
         this.btnDjvu.Name = "btnDjvu";
         resources.ApplyResources(this.btnDjvu, "btnDjvu");
         this.btnDjvu.Click += new System.EventHandler(this.btnDjvu_Click);
         // 
         // rbEnglish
         // 
         this.rbEnglish.Location = new System.Drawing.Point(12, 148);
         this.rbEnglish.Size = new System.Drawing.Size(100, 24);
         this.rbEnglish.Name = "rbEnglish";
         resources.ApplyResources(this.rbEnglish, "rbEnglish");
         // 
         // rbRussian
         // 
         this.rbRussian.Location = new System.Drawing.Point(124, 148);
         this.rbRussian.Size = new System.Drawing.Size(100, 24);
         this.rbRussian.Name = "rbRussian";
         resources.ApplyResources(this.rbRussian, "rbRussian");
         // 
         // Import
         // 
         this.ClientSize = new System.Drawing.Size(244, 184);
         this.Controls.Add(this.btnNew);
         this.Controls.Add(this.btnClipboard);
         this.Controls.Add(this.btnHtml);
         this.Controls.Add(this.btnDjvu);
         this.Controls.Add(this.rbEnglish);
         this.Controls.Add(this.rbRussian);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Name = "Import";
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Button btnNew;
      private System.Windows.Forms.Button btnClipboard;
      private System.Windows.Forms.Button btnHtml;
      private System.Windows.Forms.Button btnDjvu;
      private System.Windows.Forms.RadioButton rbEnglish;
      private System.Windows.Forms.RadioButton rbRussian;
   }
}
