namespace DVDProfileLoop
{
    partial class GetTag
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TagV = new System.Windows.Forms.TextBox();
            this.TagOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tag:";
            // 
            // TagV
            // 
            this.TagV.Location = new System.Drawing.Point(50, 12);
            this.TagV.Name = "TagV";
            this.TagV.Size = new System.Drawing.Size(230, 20);
            this.TagV.TabIndex = 1;
            // 
            // TagOK
            // 
            this.TagOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.TagOK.Location = new System.Drawing.Point(205, 42);
            this.TagOK.Name = "TagOK";
            this.TagOK.Size = new System.Drawing.Size(75, 25);
            this.TagOK.TabIndex = 2;
            this.TagOK.Text = "OK";
            this.TagOK.UseVisualStyleBackColor = true;
            // 
            // GetTag
            // 
            this.AcceptButton = this.TagOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 77);
            this.Controls.Add(this.TagOK);
            this.Controls.Add(this.TagV);
            this.Controls.Add(this.label1);
            this.Name = "GetTag";
            this.Text = "Process Tagged";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox TagV;
        public System.Windows.Forms.Button TagOK;
    }
}
