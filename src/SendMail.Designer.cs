namespace DVDProfileLoop
{
    partial class SendMail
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
            this.SendMessage = new System.Windows.Forms.RichTextBox();
            this.SendFrom = new System.Windows.Forms.TextBox();
            this.SendSubject = new System.Windows.Forms.TextBox();
            this.SendOK = new System.Windows.Forms.Button();
            this.SendCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PreviewMode = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.smtpHost = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // SendMessage
            // 
            this.SendMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SendMessage.EnableAutoDragDrop = true;
            this.SendMessage.ImeMode = System.Windows.Forms.ImeMode.On;
            this.SendMessage.Location = new System.Drawing.Point(12, 71);
            this.SendMessage.Name = "SendMessage";
            this.SendMessage.Size = new System.Drawing.Size(448, 193);
            this.SendMessage.TabIndex = 0;
            this.SendMessage.Text = "Dear %FirstName%,\n\nYou have a DVD titled \"%Title%\", that you borrowed from me. \nIt was due on %DueDate%. It is now past due. and \nI would very much appreciate having it returned.\n\nThanks.\n\n(Your Name)";
            this.SendMessage.TextChanged += new System.EventHandler(this.SendMessage_TextChanged);
            // 
            // SendFrom
            // 
            this.SendFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SendFrom.Location = new System.Drawing.Point(81, 19);
            this.SendFrom.Name = "SendFrom";
            this.SendFrom.Size = new System.Drawing.Size(379, 20);
            this.SendFrom.TabIndex = 1;
            this.SendFrom.Text = "owner@mail.example";
            this.SendFrom.TextChanged += new System.EventHandler(this.SendFrom_TextChanged);
            // 
            // SendSubject
            // 
            this.SendSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SendSubject.Location = new System.Drawing.Point(81, 45);
            this.SendSubject.Name = "SendSubject";
            this.SendSubject.Size = new System.Drawing.Size(379, 20);
            this.SendSubject.TabIndex = 2;
            this.SendSubject.Text = "DVD On Loan - Past Due";
            this.SendSubject.TextChanged += new System.EventHandler(this.SendSubject_TextChanged);
            // 
            // SendOK
            // 
            this.SendOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SendOK.Location = new System.Drawing.Point(252, 306);
            this.SendOK.Name = "SendOK";
            this.SendOK.Size = new System.Drawing.Size(86, 29);
            this.SendOK.TabIndex = 3;
            this.SendOK.Text = "OK To Send";
            this.SendOK.UseVisualStyleBackColor = true;
            this.SendOK.Click += new System.EventHandler(this.SendOK_Click);
            // 
            // SendCancel
            // 
            this.SendCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SendCancel.Location = new System.Drawing.Point(355, 306);
            this.SendCancel.Name = "SendCancel";
            this.SendCancel.Size = new System.Drawing.Size(105, 29);
            this.SendCancel.TabIndex = 4;
            this.SendCancel.Text = "Cancel Changes";
            this.SendCancel.UseVisualStyleBackColor = true;
            this.SendCancel.Click += new System.EventHandler(this.SendCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "From:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "Subject:";
            // 
            // PreviewMode
            // 
            this.PreviewMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviewMode.AutoSize = true;
            this.PreviewMode.Location = new System.Drawing.Point(81, 306);
            this.PreviewMode.Name = "PreviewMode";
            this.PreviewMode.Size = new System.Drawing.Size(129, 17);
            this.PreviewMode.TabIndex = 7;
            this.PreviewMode.Text = "Run In Preview Mode";
            this.PreviewMode.UseVisualStyleBackColor = true;
            this.PreviewMode.CheckedChanged += new System.EventHandler(this.PreviewMode_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(125, 273);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Smtp Host:";
            // 
            // smtpHost
            // 
            this.smtpHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.smtpHost.Location = new System.Drawing.Point(199, 270);
            this.smtpHost.Name = "smtpHost";
            this.smtpHost.Size = new System.Drawing.Size(261, 20);
            this.smtpHost.TabIndex = 9;
            // 
            // SendMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 343);
            this.Controls.Add(this.smtpHost);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.PreviewMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SendCancel);
            this.Controls.Add(this.SendOK);
            this.Controls.Add(this.SendSubject);
            this.Controls.Add(this.SendFrom);
            this.Controls.Add(this.SendMessage);
            this.MinimumSize = new System.Drawing.Size(480, 300);
            this.Name = "SendMail";
            this.Text = "SendMail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox SendSubject;
        public System.Windows.Forms.RichTextBox SendMessage;
        public System.Windows.Forms.TextBox SendFrom;
        public System.Windows.Forms.Button SendOK;
        public System.Windows.Forms.Button SendCancel;
        public System.Windows.Forms.CheckBox PreviewMode;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox smtpHost;
    }
}
