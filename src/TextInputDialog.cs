/*
 * Wraps the dialog's prompt label and text box in properties, so callers set the prompt and read
 * the entered text.
 */
using System;
using System.Windows.Forms;

namespace bralatix
{
	public partial class TextInputDialog : System.Windows.Forms.Form
	{
		public TextInputDialog()
		{
			InitializeComponent();
		}

		public string Prompt
		{
			get { return this.promptLabel.Text; }
			set { this.promptLabel.Text = value; }
		}

		public string Value
		{
			get { return this.valueTextBox.Text; }
			set { this.valueTextBox.Text = value; }
		}

		/// <summary>
		/// A nonzero character masks the typed text, as for passwords.
		/// </summary>
		public char PasswordChar
		{
			get { return this.valueTextBox.PasswordChar; }
			set { this.valueTextBox.PasswordChar = value; }
		}
	}
}
