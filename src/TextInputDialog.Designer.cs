#pragma warning disable 1591

namespace bralatix {
    
    
    /// <summary>
    ///TextInputDialog
    ///</summary>
    public partial class TextInputDialog {
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.promptLabel = new global::System.Windows.Forms.Label();
            this.valueTextBox = new global::System.Windows.Forms.TextBox();
            this.okButton = new global::System.Windows.Forms.Button();
            this.cancelButton = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // promptLabel
            // 
            this.promptLabel.AutoSize = true;
            this.promptLabel.Location = new global::System.Drawing.Point(12, 12);
            this.promptLabel.Name = "promptLabel";
            this.promptLabel.Size = new global::System.Drawing.Size(0, 12);
            this.promptLabel.TabIndex = 0;
            // 
            // valueTextBox
            // 
            this.valueTextBox.Location = new global::System.Drawing.Point(14, 32);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new global::System.Drawing.Size(392, 21);
            this.valueTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new global::System.Drawing.Point(250, 64);
            this.okButton.Name = "okButton";
            this.okButton.Size = new global::System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new global::System.Drawing.Point(331, 64);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new global::System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // TextInputDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new global::System.Drawing.Size(420, 99);
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.valueTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextInputDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unzip RAR";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        
        private global::System.Windows.Forms.Label promptLabel;
        
        private global::System.Windows.Forms.TextBox valueTextBox;
        
        private global::System.Windows.Forms.Button okButton;
        
        private global::System.Windows.Forms.Button cancelButton;
    }
}

#pragma warning restore 1591
