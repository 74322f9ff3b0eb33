namespace DjvuBookmarker
{
   partial class Denoise
   {
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Denoise));
         this.lblHint = new System.Windows.Forms.Label();
         this.lvNoise = new System.Windows.Forms.ListView();
         this.colChar = new System.Windows.Forms.ColumnHeader();
         this.colCount = new System.Windows.Forms.ColumnHeader();
         this.colLine = new System.Windows.Forms.ColumnHeader();
         this.btnOK = new System.Windows.Forms.Button();
         this.btnCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // lblHint
         // 
         this.lblHint.Location = new System.Drawing.Point(12, 9);
         this.lblHint.Size = new System.Drawing.Size(476, 20);
         this.lblHint.Name = "lblHint";
         resources.ApplyResources(this.lblHint, "lblHint");
         // 
         // lvNoise
         // 
         this.lvNoise.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lvNoise.CheckBoxes = true;
         this.lvNoise.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChar,
            this.colCount,
            this.colLine});
         this.lvNoise.FullRowSelect = true;
         this.lvNoise.Location = new System.Drawing.Point(12, 32);
         this.lvNoise.Size = new System.Drawing.Size(476, 186);
         this.lvNoise.View = System.Windows.Forms.View.Details;
         this.lvNoise.Name = "lvNoise";
         this.colChar.Width = 80;
         resources.ApplyResources(this.colChar, "colChar");
         this.colCount.Width = 60;
         resources.ApplyResources(this.colCount, "colCount");
         this.colLine.Width = 310;
         resources.ApplyResources(this.colLine, "colLine");
         // 
         // btnOK
         // 
         this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOK.Location = new System.Drawing.Point(302, 228);
         this.btnOK.Size = new System.Drawing.Size(90, 27);
         this.btnOK.Name = "btnOK";
         resources.ApplyResources(this.btnOK, "btnOK");
         // 
         // btnCancel
         // 
         this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(398, 228);
         this.btnCancel.Size = new System.Drawing.Size(90, 27);
         this.btnCancel.Name = "btnCancel";
         resources.ApplyResources(this.btnCancel, "btnCancel");
         // 
         // Denoise
         // 
         this.AcceptButton = this.btnOK;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(500, 267);
         this.Controls.Add(this.lblHint);
         this.Controls.Add(this.lvNoise);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.btnCancel);
         this.MinimizeBox = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "Denoise";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Label lblHint;
      private System.Windows.Forms.ListView lvNoise;
      private System.Windows.Forms.ColumnHeader colChar;
      private System.Windows.Forms.ColumnHeader colCount;
      private System.Windows.Forms.ColumnHeader colLine;
      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Button btnCancel;
   }
}
