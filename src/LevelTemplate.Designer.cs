namespace DjvuBookmarker
{
   partial class LevelTemplate
   {
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelTemplate));
         this.lblHint = new System.Windows.Forms.Label();
         this.tbTemplate = new System.Windows.Forms.TextBox();
         this.btnOK = new System.Windows.Forms.Button();
         this.btnCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // lblHint
         // 
         this.lblHint.Location = new System.Drawing.Point(12, 9);
         this.lblHint.Size = new System.Drawing.Size(576, 34);
         this.lblHint.Name = "lblHint";
         resources.ApplyResources(this.lblHint, "lblHint");
         // 
         // tbTemplate
         // 
         this.tbTemplate.Location = new System.Drawing.Point(12, 46);
         this.tbTemplate.Size = new System.Drawing.Size(576, 23);
         this.tbTemplate.Name = "tbTemplate";
         // 
         // btnOK
         // 
         this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOK.Location = new System.Drawing.Point(402, 80);
         this.btnOK.Size = new System.Drawing.Size(90, 27);
         this.btnOK.Name = "btnOK";
         resources.ApplyResources(this.btnOK, "btnOK");
         // 
         // btnCancel
         // 
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(498, 80);
         this.btnCancel.Size = new System.Drawing.Size(90, 27);
         this.btnCancel.Name = "btnCancel";
         resources.ApplyResources(this.btnCancel, "btnCancel");
         // 
         // LevelTemplate
         // 
         this.AcceptButton = this.btnOK;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(600, 119);
         this.Controls.Add(this.lblHint);
         this.Controls.Add(this.tbTemplate);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.btnCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "LevelTemplate";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Label lblHint;
      private System.Windows.Forms.TextBox tbTemplate;
      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Button btnCancel;
   }
}
