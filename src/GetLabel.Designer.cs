namespace DVDProfileLoop
{
    partial class GetLabel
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
            this.ResultList = new System.Windows.Forms.ListBox();
            this.ProfileData = new System.Windows.Forms.CheckedListBox();
            this.Preview = new System.Windows.Forms.ListBox();
            this.ProgramCalled = new System.Windows.Forms.TextBox();
            this.CallProgram = new System.Windows.Forms.CheckBox();
            this.XMLGen = new System.Windows.Forms.CheckBox();
            this.ShowHide = new System.Windows.Forms.CheckBox();
            this.filePath = new System.Windows.Forms.OpenFileDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ResultList
            // 
            this.ResultList.HorizontalScrollbar = true;
            this.ResultList.Location = new System.Drawing.Point(12, 12);
            this.ResultList.Name = "ResultList";
            this.ResultList.Size = new System.Drawing.Size(490, 300);
            this.ResultList.TabIndex = 0;
            // 
            // ProfileData
            // 
            this.ProfileData.HorizontalScrollbar = true;
            this.ProfileData.CheckOnClick = true;
            this.ProfileData.Items.AddRange(new object[] {
            "[Counters]",
            "RunMode",
            "LineCount",
            "ProfileCount",
            "[Profile]",
            "Profile ID",
            "Last Edited Timestamp",
            "Profile ID without decimal",
            "Title",
            "OriginalTitle",
            "Sort Title",
            "MPAA Rating/user rating",
            "profile number after the decimal",
            "Movie Plot Summary",
            "Movie notes",
            "Review Rating",
            "Review Language",
            "Review Sound",
            "Review Video transfer",
            "[Format]",
            "Aspect Ratio",
            "Region 1",
            "Region 2",
            "Region 3",
            "Region 4",
            "Region 5",
            "Region 6",
            "Region Free",
            "edition",
            "1080P media type",
            "3D media type",
            "4K media type",
            "Case Type",
            "SRP Price",
            "SRP Currency",
            "FormatDual Sided",
            "Genres",
            "NTSC - (0) keep false if PAL (1)",
            "PAL - (1) keep false if NTSC (0)",
            "AVCHD",
            "FormatWidescreen",
            "FormatPanScan",
            "FormatFullFrame",
            "FormatAnamorphic",
            "[Release]",
            "ProductionYear",
            "ReleaseYear",
            "Country",
            "mins",
            "AudioFormat",
            "Subtitles",
            "[Disc]",
            "Disc count for current DVD",
            "Disc Title",
            "Disc Format",
            "Disc Compliance",
            "Disc code",
            "Purchase Place",
            "Disc Notes",
            "resumable",
            "viewonce",
            "[Purchase]",
            "PurchaseDate",
            "PurchasePlace",
            "PurchasePrice",
            "LastModified - standard DVDP",
            "Last watched date",
            "People with loans",
            "Loan Due date",
            "notes",
            "Loaned First",
            "Loaned Last",
            "Tags",
            "Watched",
            "Collection Count",
            "CollectionType",
            "CollectionNumber",
            "WishPriority",
            "Reserved",
            "[Features]",
            "Feature1",
            "Feature2",
            "Feature3",
            "Feature4",
            "Feature5",
            "Feature6",
            "Feature7",
            "Feature8",
            "Feature9",
            "Feature10",
            "Feature11",
            "Feature12",
            "Feature13",
            "Feature14",
            "Feature15",
            "Feature16",
            "Other features",
            "[Covers]",
            "Postersmall",
            "Postersmall Back",
            "Postersize",
            "PostersizeBack",
            "XML - temp file name support",
            "XML2 - unformatted"});
            this.ProfileData.Location = new System.Drawing.Point(12, 12);
            this.ProfileData.Name = "ProfileData";
            this.ProfileData.Size = new System.Drawing.Size(490, 300);
            this.ProfileData.TabIndex = 1;
            // 
            // Preview
            // 
            this.Preview.HorizontalScrollbar = true;
            this.Preview.Location = new System.Drawing.Point(12, 12);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(490, 300);
            this.Preview.TabIndex = 2;
            // 
            // ProgramCalled
            // 
            this.ProgramCalled.Location = new System.Drawing.Point(12, 318);
            this.ProgramCalled.Name = "ProgramCalled";
            this.ProgramCalled.Size = new System.Drawing.Size(490, 20);
            this.ProgramCalled.TabIndex = 3;
            this.ProgramCalled.ReadOnly = true;
            // 
            // CallProgram
            // 
            this.CallProgram.AutoSize = true;
            this.CallProgram.Location = new System.Drawing.Point(12, 346);
            this.CallProgram.Name = "CallProgram";
            this.CallProgram.Size = new System.Drawing.Size(100, 17);
            this.CallProgram.TabIndex = 4;
            this.CallProgram.Text = "Call program";
            this.CallProgram.UseVisualStyleBackColor = true;
            // 
            // XMLGen
            // 
            this.XMLGen.AutoSize = true;
            this.XMLGen.Location = new System.Drawing.Point(120, 346);
            this.XMLGen.Name = "XMLGen";
            this.XMLGen.Size = new System.Drawing.Size(100, 17);
            this.XMLGen.TabIndex = 5;
            this.XMLGen.Text = "XML";
            this.XMLGen.UseVisualStyleBackColor = true;
            // 
            // ShowHide
            // 
            this.ShowHide.AutoSize = true;
            this.ShowHide.Location = new System.Drawing.Point(200, 346);
            this.ShowHide.Name = "ShowHide";
            this.ShowHide.Size = new System.Drawing.Size(100, 17);
            this.ShowHide.TabIndex = 6;
            this.ShowHide.Text = "Show window";
            this.ShowHide.UseVisualStyleBackColor = true;
            // 
            // filePath
            // 
            this.filePath.FileOk += new System.ComponentModel.CancelEventHandler(this.filePath_FileOk);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(12, 374);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 7;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(93, 374);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 8;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(174, 374);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 25);
            this.button3.TabIndex = 9;
            this.button3.Text = "Options";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.button4.Location = new System.Drawing.Point(12, 374);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 25);
            this.button4.TabIndex = 10;
            this.button4.Text = "Preview";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(93, 374);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 25);
            this.button5.TabIndex = 11;
            this.button5.Text = "Program...";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(174, 374);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 25);
            this.button7.TabIndex = 12;
            this.button7.Text = "Check all";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(255, 374);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 25);
            this.button8.TabIndex = 13;
            this.button8.Text = "Clear all";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button9.Location = new System.Drawing.Point(336, 374);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 25);
            this.button9.TabIndex = 14;
            this.button9.Text = "OK";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(417, 374);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 25);
            this.button10.TabIndex = 15;
            this.button10.Text = "Back";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(12, 374);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 25);
            this.button11.TabIndex = 16;
            this.button11.Text = "Back";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // GetLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 411);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ShowHide);
            this.Controls.Add(this.XMLGen);
            this.Controls.Add(this.CallProgram);
            this.Controls.Add(this.ProgramCalled);
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.ProfileData);
            this.Controls.Add(this.ResultList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GetLabel";
            this.Text = "DVDProfileLoop";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.ListBox ResultList;
        public System.Windows.Forms.CheckedListBox ProfileData;
        public System.Windows.Forms.ListBox Preview;
        public System.Windows.Forms.TextBox ProgramCalled;
        public System.Windows.Forms.CheckBox CallProgram;
        public System.Windows.Forms.CheckBox XMLGen;
        public System.Windows.Forms.CheckBox ShowHide;
        public System.Windows.Forms.OpenFileDialog filePath;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Button button4;
        public System.Windows.Forms.Button button5;
        public System.Windows.Forms.Button button7;
        public System.Windows.Forms.Button button8;
        public System.Windows.Forms.Button button9;
        public System.Windows.Forms.Button button10;
        public System.Windows.Forms.Button button11;
    }
}
