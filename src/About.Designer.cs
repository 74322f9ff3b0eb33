namespace DjvuBookmarker
{
   partial class About
   {
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
         this.lblName = new System.Windows.Forms.Label();
         this.lblDescription = new System.Windows.Forms.Label();
         this.btnOK = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // lblName
         // 
         this.lblName.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
         this.lblName.Location = new System.Drawing.Point(12, 12);
         this.lblName.Size = new System.Drawing.Size(456, 20);
         this.lblName.Name = "lblName";
         // 
         // lblDescription
         // 
         this.lblDescription.Location = new System.Drawing.Point(12, 40);
         this.lblDescription.Size = new System.Drawing.Size(456, 40);
         this.lblDescription.Name = "lblDescription";
         // 
         // btnOK
         // 
         this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOK.Location = new System.Drawing.Point(378, 88);
         this.btnOK.Size = new System.Drawing.Size(90, 27);
         this.btnOK.Name = "btnOK";
         resources.ApplyResources(this.btnOK, "btnOK");
         // 
         // About
         // 
         this.AcceptButton = this.btnOK;
         this.CancelButton = this.btnOK;
         this.ClientSize = new System.Drawing.Size(480, 127);
         this.Controls.Add(this.lblName);
         this.Controls.Add(this.lblDescription);
         this.Controls.Add(this.btnOK);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "About";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Label lblName;
      private System.Windows.Forms.Label lblDescription;
      private System.Windows.Forms.Button btnOK;
   }
}
