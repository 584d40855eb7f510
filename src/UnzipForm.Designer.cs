#pragma warning disable 1591

namespace bralatix {
    
    
    /// <summary>
    ///UnzipForm
    ///</summary>
    public partial class UnzipForm {
        
        private global::System.ComponentModel.IContainer components = null;
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(UnzipForm));
            this.rarGroupBox = new global::System.Windows.Forms.GroupBox();
            this.rarButton = new global::System.Windows.Forms.Button();
            this.rarTextBox = new global::System.Windows.Forms.TextBox();
            this.unzipButton = new global::System.Windows.Forms.Button();
            this.closeButton = new global::System.Windows.Forms.Button();
            this.linkLabel = new global::System.Windows.Forms.LinkLabel();
            this.openFileDialog = new global::System.Windows.Forms.OpenFileDialog();
            this.progressGroupBox = new global::System.Windows.Forms.GroupBox();
            this.progressBar = new global::System.Windows.Forms.ProgressBar();
            this.folderBrowserDialog = new global::System.Windows.Forms.FolderBrowserDialog();
            this.fileListGroupBox = new global::System.Windows.Forms.GroupBox();
            this.fileListListView = new global::System.Windows.Forms.ListView();
            this.fileNameColumnHeader = new global::System.Windows.Forms.ColumnHeader();
            this.unpackedSizeColumnHeader = new global::System.Windows.Forms.ColumnHeader();
            this.folderGroupBox = new global::System.Windows.Forms.GroupBox();
            this.folderButton = new global::System.Windows.Forms.Button();
            this.folderTextBox = new global::System.Windows.Forms.TextBox();
            this.rarGroupBox.SuspendLayout();
            this.progressGroupBox.SuspendLayout();
            this.fileListGroupBox.SuspendLayout();
            this.folderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rarGroupBox
            // 
            this.rarGroupBox.Controls.Add(this.rarButton);
            this.rarGroupBox.Controls.Add(this.rarTextBox);
            this.rarGroupBox.Location = new global::System.Drawing.Point(12, 8);
            this.rarGroupBox.Name = "rarGroupBox";
            this.rarGroupBox.Size = new global::System.Drawing.Size(420, 56);
            this.rarGroupBox.TabIndex = 0;
            this.rarGroupBox.TabStop = false;
            this.rarGroupBox.Text = "RAR Archive";
            // 
            // rarButton
            // 
            this.rarButton.Location = new global::System.Drawing.Point(331, 19);
            this.rarButton.Name = "rarButton";
            this.rarButton.Size = new global::System.Drawing.Size(75, 23);
            this.rarButton.TabIndex = 1;
            this.rarButton.Text = "Open";
            this.rarButton.UseVisualStyleBackColor = true;
            this.rarButton.Click += new global::System.EventHandler(this.rarButton_Click);
            // 
            // rarTextBox
            // 
            this.rarTextBox.Location = new global::System.Drawing.Point(15, 20);
            this.rarTextBox.Name = "rarTextBox";
            this.rarTextBox.ReadOnly = true;
            this.rarTextBox.Size = new global::System.Drawing.Size(310, 21);
            this.rarTextBox.TabIndex = 0;
            this.rarTextBox.TabStop = false;
            // 
            // unzipButton
            // 
            this.unzipButton.Location = new global::System.Drawing.Point(268, 457);
            this.unzipButton.Name = "unzipButton";
            this.unzipButton.Size = new global::System.Drawing.Size(75, 23);
            this.unzipButton.TabIndex = 4;
            this.unzipButton.Text = "Unzip";
            this.unzipButton.UseVisualStyleBackColor = true;
            this.unzipButton.Click += new global::System.EventHandler(this.unzipButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new global::System.Drawing.Point(357, 457);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new global::System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new global::System.EventHandler(this.closeButton_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new global::System.Drawing.Point(10, 462);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new global::System.Drawing.Size(101, 12);
            this.linkLabel.TabIndex = 6;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "www.archive-tools.example";
            this.linkLabel.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "rar";
            this.openFileDialog.Filter = "RAR files (*.rar)|*.rar";
            // 
            // progressGroupBox
            // 
            this.progressGroupBox.Controls.Add(this.progressBar);
            this.progressGroupBox.Location = new global::System.Drawing.Point(12, 391);
            this.progressGroupBox.Name = "progressGroupBox";
            this.progressGroupBox.Size = new global::System.Drawing.Size(420, 56);
            this.progressGroupBox.TabIndex = 3;
            this.progressGroupBox.TabStop = false;
            this.progressGroupBox.Text = "Progress";
            // 
            // progressBar
            // 
            this.progressBar.Location = new global::System.Drawing.Point(15, 20);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new global::System.Drawing.Size(391, 21);
            this.progressBar.TabIndex = 0;
            // 
            // fileListGroupBox
            // 
            this.fileListGroupBox.Controls.Add(this.fileListListView);
            this.fileListGroupBox.Location = new global::System.Drawing.Point(12, 129);
            this.fileListGroupBox.Name = "fileListGroupBox";
            this.fileListGroupBox.Size = new global::System.Drawing.Size(420, 256);
            this.fileListGroupBox.TabIndex = 2;
            this.fileListGroupBox.TabStop = false;
            this.fileListGroupBox.Text = "File List";
            // 
            // fileListListView
            // 
            this.fileListListView.CheckBoxes = true;
            this.fileListListView.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
                    this.fileNameColumnHeader,
                    this.unpackedSizeColumnHeader});
            this.fileListListView.FullRowSelect = true;
            this.fileListListView.GridLines = true;
            this.fileListListView.Location = new global::System.Drawing.Point(15, 20);
            this.fileListListView.Name = "fileListListView";
            this.fileListListView.Size = new global::System.Drawing.Size(391, 224);
            this.fileListListView.TabIndex = 0;
            this.fileListListView.UseCompatibleStateImageBehavior = false;
            this.fileListListView.View = global::System.Windows.Forms.View.Details;
            // 
            // fileNameColumnHeader
            // 
            this.fileNameColumnHeader.Text = "File Name";
            this.fileNameColumnHeader.Width = 260;
            // 
            // unpackedSizeColumnHeader
            // 
            this.unpackedSizeColumnHeader.Text = "Unpacked Size";
            this.unpackedSizeColumnHeader.Width = 100;
            // 
            // folderGroupBox
            // 
            this.folderGroupBox.Controls.Add(this.folderButton);
            this.folderGroupBox.Controls.Add(this.folderTextBox);
            this.folderGroupBox.Location = new global::System.Drawing.Point(12, 70);
            this.folderGroupBox.Name = "folderGroupBox";
            this.folderGroupBox.Size = new global::System.Drawing.Size(420, 56);
            this.folderGroupBox.TabIndex = 1;
            this.folderGroupBox.TabStop = false;
            this.folderGroupBox.Text = "Output Folder";
            // 
            // folderButton
            // 
            this.folderButton.Location = new global::System.Drawing.Point(331, 19);
            this.folderButton.Name = "folderButton";
            this.folderButton.Size = new global::System.Drawing.Size(75, 23);
            this.folderButton.TabIndex = 1;
            this.folderButton.Text = "Select";
            this.folderButton.UseVisualStyleBackColor = true;
            this.folderButton.Click += new global::System.EventHandler(this.folderButton_Click);
            // 
            // folderTextBox
            // 
            this.folderTextBox.Location = new global::System.Drawing.Point(15, 20);
            this.folderTextBox.Name = "folderTextBox";
            this.folderTextBox.Size = new global::System.Drawing.Size(310, 21);
            this.folderTextBox.TabIndex = 0;
            // 
            // UnzipForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(444, 491);
            this.Controls.Add(this.folderGroupBox);
            this.Controls.Add(this.fileListGroupBox);
            this.Controls.Add(this.progressGroupBox);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.unzipButton);
            this.Controls.Add(this.rarGroupBox);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnzipForm";
            this.Text = "Unzip RAR";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.UnzipForm_FormClosing);
            this.rarGroupBox.ResumeLayout(false);
            this.rarGroupBox.PerformLayout();
            this.progressGroupBox.ResumeLayout(false);
            this.fileListGroupBox.ResumeLayout(false);
            this.folderGroupBox.ResumeLayout(false);
            this.folderGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        
        private global::System.Windows.Forms.GroupBox rarGroupBox;
        
        private global::System.Windows.Forms.TextBox rarTextBox;
        
        private global::System.Windows.Forms.Button rarButton;
        
        private global::System.Windows.Forms.Button unzipButton;
        
        private global::System.Windows.Forms.Button closeButton;
        
        private global::System.Windows.Forms.LinkLabel linkLabel;
        
        private global::System.Windows.Forms.OpenFileDialog openFileDialog;
        
        private global::System.Windows.Forms.GroupBox progressGroupBox;
        
        private global::System.Windows.Forms.ProgressBar progressBar;
        
        private global::System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        
        private global::System.Windows.Forms.GroupBox fileListGroupBox;
        
        private global::System.Windows.Forms.ListView fileListListView;
        
        private global::System.Windows.Forms.GroupBox folderGroupBox;
        
        private global::System.Windows.Forms.Button folderButton;
        
        private global::System.Windows.Forms.TextBox folderTextBox;
        
        private global::System.Windows.Forms.ColumnHeader fileNameColumnHeader;

        private global::System.Windows.Forms.ColumnHeader unpackedSizeColumnHeader;
    }
}

#pragma warning restore 1591
