/*
 * Lets the user pick a RAR archive, lists its files with checkboxes, and extracts the checked ones
 * into an output folder while driving a progress bar. Opening an archive runs a list-mode pass
 * that fills the list view and then closes the archive. Extraction opens a fresh Unrar in extract
 * mode, walks the headers again, and extracts only the names in the checked set. GetSelectedFiles,
 * the extraction loop and the progress handler share the size fields, so those fields are reset
 * before each extraction. Missing-volume and password prompts come from archive events, and
 * cancelling either one sets a flag that suppresses the success message.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Schematrix;

namespace bralatix
{
	public partial class UnzipForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only while an archive is open; each pass creates its own instance, and the finally
		/// blocks close it and set it back to null.
		/// </summary>
		private Schematrix.Unrar unrar = null;
		/// <summary>
		/// Sum of the packed sizes of the checked files, parsed from the hidden third sub-item; it
		/// is the denominator of the progress fraction.
		/// </summary>
		private long RAR_SelectedSize = 0;
		/// <summary>
		/// Packed size of the file being extracted now.
		/// </summary>
		private long RAR_CurrentSize = 0;
		/// <summary>
		/// Running packed total of the selected files started so far, including the current one.
		/// </summary>
		private long RAR_ExtractSize = 0;
		/// <summary>
		/// Set when the user cancels a volume or password prompt; cleared by AttachHandlers.
		/// </summary>
		private bool Handler_Cancel_Flag = false; 

		public UnzipForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void linkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(this.linkLabel.Text);
		}

		private void rarButton_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog.FileName = this.rarTextBox.Text;
			if (this.openFileDialog.ShowDialog() != DialogResult.OK)
				return;
			this.rarTextBox.Text = this.openFileDialog.FileName;
			// For "C:\dl\movie.part01.rar" this proposes "C:\dl\movie\": the extension is dropped,
			// then ".part01" is removed, and a trailing backslash is added.
			this.folderTextBox.Text = Path.GetDirectoryName(this.openFileDialog.FileName) + "\\" + Path.GetFileNameWithoutExtension(this.openFileDialog.FileName).Replace(".part01","") + "\\";
			OpenRAR(this.rarTextBox.Text);
			if (this.progressBar.Value != 0)
				this.progressBar.Value = 0;
		}

		static string BytesToString(long byteCount)
		{
			string[] suf = { "Bytes", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
			// Zero is handled first because its logarithm is not finite; the result has no space:
			// "0Bytes".
			if (byteCount == 0)
				return "0" + suf[0];
			try
			{
				long bytes = Math.Abs(byteCount);
				// The floor of the base-1024 logarithm picks the unit: 1536 gives place 1, and
				// 1536/1024 = 1.5, so the result is "1.5 KB".
				int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
				double num = Math.Round(bytes / Math.Pow(1024, place), 1);
				return (Math.Sign(byteCount) * num).ToString() + " " + suf[place];
			}
			catch
			{
				// Reached if Math.Abs overflows on long.MinValue; the raw number is returned
				// instead.
				return byteCount.ToString();
			}
		}


		private void OpenRAR(string fileName)
		{
			try
			{
				enableControls(false);
				this.fileListListView.BeginUpdate();
				this.fileListListView.Items.Clear();
				this.unrar = new Schematrix.Unrar();
				// List mode only reads headers; each entry is skipped after its row is built.
				this.unrar.Open(fileName, Unrar.OpenMode.List);
				AttachHandlers(unrar);
				while (unrar.ReadHeader())
				{
					if (!unrar.CurrentFile.IsDirectory)
					{
						ListViewItem item = new ListViewItem(unrar.CurrentFile.FileName);
						// Sub-item 1 holds the formatted unpacked size for the visible column;
						// sub-item 2 keeps the raw packed size with no column, for
						// GetSelectedFiles to parse.
						item.SubItems.Add(BytesToString(unrar.CurrentFile.UnpackedSize));
						item.SubItems.Add(unrar.CurrentFile.PackedSize.ToString());
						item.Checked = true;
						this.fileListListView.Items.Add(item);
					}
					unrar.Skip();
				}
				this.fileListListView.ListViewItemSorter = new ListViewItemComparer(0);
				this.fileListListView.Sort();
				// Closed here on success; the finally block closes the archive only if an
				// exception left it open.
				this.unrar.Close();
				this.unrar = null;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs on success and on error, so the controls are always re-enabled and the list
				// update always ends.
				enableControls(true);
				this.fileListListView.EndUpdate();
				if (this.unrar != null)
				{
					this.unrar.Close();
					this.unrar = null;
				}
			}
		}

		public void enableControls(bool b)
		{
			this.rarTextBox.Enabled = b;
			this.rarButton.Enabled = b;
			this.folderTextBox.Enabled = b;
			this.folderButton.Enabled = b;
			this.unzipButton.Enabled = b;
			this.fileListListView.Enabled = b;
			if (!b)
				this.Cursor = Cursors.WaitCursor;
			else
				this.Cursor = Cursors.Default;
		}

		private Hashtable GetSelectedFiles()
		{
			// The table is keyed by file name so the extraction loop can match headers;
			// Hashtable.Add throws if two checked items share a name.
			Hashtable table = new Hashtable(this.fileListListView.CheckedItems.Count);
			// The counters are reset here so every extraction starts its progress from zero.
			RAR_SelectedSize = 0;
			RAR_CurrentSize = 0;
			RAR_ExtractSize = 0;
			foreach (ListViewItem item in this.fileListListView.CheckedItems)
			{
				table.Add(item.Text, item);
				long iSize = 0;
				try
				{
					iSize = long.Parse(item.SubItems[2].Text);
				}
				catch
				{
					// A size that cannot be parsed counts as zero toward the total.
					iSize = 0;
				}
				RAR_SelectedSize = RAR_SelectedSize + iSize;
			}
			return table;
		}

		private long GetSelectedFileSize()
		{
			long n = 0;
			long iSize = 0;
			foreach (ListViewItem item in this.fileListListView.CheckedItems)
			{
				try
				{
					iSize = int.Parse(item.SubItems[1].Text);
				}
				catch
				{
					iSize = 0;
				}
				n = n + iSize;
			}
			return n;
		}

		private void AttachHandlers(Unrar unrar)
		{
			unrar.ExtractionProgress += new Schematrix.ExtractionProgressHandler(unrar_ExtractionProgress);
			unrar.MissingVolume += new Schematrix.MissingVolumeHandler(unrar_MissingVolume);
			unrar.PasswordRequired += new Schematrix.PasswordRequiredHandler(unrar_PasswordRequired);
			// Each new Unrar instance gets its own handlers, and each pass starts uncancelled.
			this.Handler_Cancel_Flag = false;
		}

		private void unrar_ExtractionProgress(object sender, Schematrix.ExtractionProgressEventArgs e)
		{
			try
			{
				// ExtractSize minus CurrentSize is the packed bytes already finished; adding the
				// finished share of the current file and dividing by the selected total gives the
				// overall fraction. With checked files A=400 and B=600, halfway through B this is
				// (1000-600+600*0.5)/1000 = 0.7, so the bar shows 70.
				double fraction = (this.RAR_ExtractSize - this.RAR_CurrentSize + this.RAR_CurrentSize * (e.PercentComplete/100))/this.RAR_SelectedSize;
				int n = (int)Math.Truncate(fraction*100);
				// Only changed, in-range values are written, because ProgressBar.Value throws
				// outside Minimum..Maximum; the empty catch swallows any other failure, such as a
				// zero selected total.
				if (n != progressBar.Value
					&& n >= progressBar.Minimum && n <= progressBar.Maximum)
				{
					progressBar.Value = n;
					progressBar.Refresh();
					// Extraction runs on the UI thread, so this lets the bar repaint.
					Application.DoEvents();
				}
			}
			catch
			{
			}
		}

		private void unrar_MissingVolume(object sender, Schematrix.MissingVolumeEventArgs e)
		{
			TextInputDialog dialog = new TextInputDialog();
			// The dialog is prefilled with the expected volume name so the user can edit it.
			dialog.Value = e.VolumeName;
			dialog.Prompt = "Volume is missing";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				e.VolumeName = dialog.Value;
				e.ContinueOperation = true;
			}
			else
			{
				e.ContinueOperation = false;
				this.Handler_Cancel_Flag = true;
			}
		}

		private void unrar_PasswordRequired(object sender, Schematrix.PasswordRequiredEventArgs e)
		{
			TextInputDialog dialog = new TextInputDialog();
			dialog.Prompt = "Password";
			dialog.PasswordChar = '*';
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				e.Password = dialog.Value;
				e.ContinueOperation = true;
			}
			else
			{
				e.ContinueOperation = false;
				this.Handler_Cancel_Flag = true;
			}
		}


		private void unzipButton_Click(object sender, System.EventArgs e)
		{
			this.rarTextBox.Text = this.rarTextBox.Text.Trim();
			this.folderTextBox.Text = this.folderTextBox.Text.Trim();
			if (this.rarTextBox.Text == "")
			{
				MessageBox.Show("Please select a RAR archive.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (this.folderTextBox.Text == "")
			{
				MessageBox.Show("Please input a output folder.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (!this.folderTextBox.Text.EndsWith("\\"))
				this.folderTextBox.Text = this.folderTextBox.Text + "\\";
			// Only Yes continues; No and Cancel both abort.
			if (Directory.Exists(this.folderTextBox.Text)
				&& MessageBox.Show("The output folder already exists, do you want to overwrite it?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			Hashtable selFiles = this.GetSelectedFiles();
			if (selFiles.Count == 0)
			{
				MessageBox.Show("Please select at least one file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			this.progressBar.Value = 0;
			this.enableControls(false);
			try
			{
				this.unrar = new Schematrix.Unrar();
				AttachHandlers(unrar);
				this.unrar.DestinationPath  = this.folderTextBox.Text;
				this.unrar.Open(this.rarTextBox.Text, Unrar.OpenMode.Extract);
				while (this.unrar.ReadHeader())
				{
					// Headers that are not in the checked set are skipped so the archive advances
					// to the next entry.
					if (selFiles.ContainsKey(this.unrar.CurrentFile.FileName))
					{
						// Set before Extract so progress events raised during this file use its
						// size.
						this.RAR_CurrentSize = this.unrar.CurrentFile.PackedSize;
						this.RAR_ExtractSize += this.unrar.CurrentFile.PackedSize;
						this.unrar.Extract();
					}
					else
					{
						this.unrar.Skip();
					}
				}
				if (progressBar.Value != progressBar.Maximum)
				{
					// Fills the bar in case the last progress event left it short of the maximum.
					progressBar.Value = progressBar.Maximum;
					progressBar.Refresh();
				}
				// Success is reported only if the folder exists and no prompt was cancelled;
				// failure to open the folder in the shell is ignored.
				if (Directory.Exists(this.folderTextBox.Text) && !this.Handler_Cancel_Flag)
				{
					MessageBox.Show("Successfully unzip to folder \"" + this.folderTextBox.Text + "\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					try
					{
						System.Diagnostics.Process.Start(this.folderTextBox.Text);
					}
					catch
					{
					}
				}
			}
			catch
			{
				// Every exception gets the same generic message; its details are dropped.
				MessageBox.Show("Cound not unzip this file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				enableControls(true);
				// The bar is reset right after being filled, so the full bar shows only while the
				// success message is open.
				progressBar.Value = 0;
				if (this.unrar != null)
				{
					this.unrar.Close();
					this.unrar = null;
				}
			}
		}

		private void UnzipForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		private void folderButton_Click(object sender, System.EventArgs e)
		{
			this.folderBrowserDialog.SelectedPath = this.folderTextBox.Text;
			if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
				return;
			this.folderTextBox.Text = this.folderBrowserDialog.SelectedPath;
			// Adds the same trailing backslash that unzipButton_Click expects.
			if (!this.folderTextBox.Text.EndsWith("\\"))
				this.folderTextBox.Text = this.folderTextBox.Text + "\\";
		}

	}
}
