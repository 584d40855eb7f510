/*
 * Tests the RAR unzip window by driving its private controls through reflection and answering the
 * modal dialogs it opens. Each test gets a fresh temporary folder holding copies of the .rar
 * fixtures and a freshly shown form. Dialogs are answered by a Windows Forms timer, which keeps
 * ticking inside a modal dialog's message loop while a button click is still blocked. Every
 * dialog's title and text is logged in order for the tests to compare. Parallel runs are disabled
 * because every test polls the same process-wide list of open forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bralatix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UnzipFormTests : IDisposable
{
	/// <summary>
	/// Lengths match the listed sizes: Alpha is 6 characters and Readme is 15.
	/// </summary>
	const string Alpha = "alpha\n", Readme = "Read me first.\n";
	/// <summary>
	/// 300 copies of an 11-character line make 3300 characters, cut to 3000, which the list shows
	/// as 2.9 KB (3000 / 1024 ≈ 2.93).
	/// </summary>
	static readonly string Bravo = string.Concat(Enumerable.Repeat("bravo line\n", 300)).Substring(0, 3000);
	/// <summary>
	/// 400 numbered 14-character lines make 5600 characters, cut to 5000.
	/// </summary>
	static readonly string Big = string.Concat(Enumerable.Range(0, 400).Select(i => "big line " + i.ToString("0000") + "\n")).Substring(0, 5000);

	readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly UnzipForm form = new UnzipForm();
	// What each dialog showed, as "title or prompt: text", in the order they came.
	readonly List<string> said = new List<string>();

	public UnzipFormTests()
	{
		Directory.CreateDirectory(dir);
		foreach (string rar in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.rar"))
			File.Copy(rar, Path.Combine(dir, Path.GetFileName(rar)));
		// PerformClick only acts on a button that can be selected, so the form must be visible.
		form.Show();
	}

	public void Dispose()
	{
		form.Dispose();
		Directory.Delete(dir, true);
	}

	/// <summary>
	/// Reads a private instance field by name from owner, or from the test's form when owner is
	/// null; an unknown name makes GetField return null, and the call then throws.
	/// </summary>
	T Field<T>(string name, UnzipForm owner = null)
	{
		return (T)typeof(UnzipForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner ?? form);
	}

	// Clicks one of the form's buttons and answers the dialogs that it opens, in turn, with the
	// button named; "OK=text" first types text into the TextInputDialog. A dialog with no answer
	// left, or without the button named, is closed.
	void Click(string button, params string[] answers)
	{
		Queue<string> left = new Queue<string>(answers);
		HashSet<Form> seen = new HashSet<Form>();
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += delegate
		{
			// Forms already answered are skipped, so a dialog that is still closing isn't answered
			// twice.
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && !seen.Contains(f));
			if (dialog == null)
				return;
			seen.Add(dialog);
			// "OK=text" splits into the button "OK" and the text "text"; with no answer left, the
			// empty name matches no button, so the dialog is closed.
			string[] answer = (left.Count > 0 ? left.Dequeue() : "").Split(new[] { '=' }, 2);
			TextInputDialog input = dialog as TextInputDialog;
			// Only dialogs with a private msgbox_text field have their message added to the log.
			FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			if (input != null)
			{
				// A masked prompt is logged with three stars, and the value is logged before any
				// text is typed.
				said.Add(input.Prompt + new string('*', input.PasswordChar == '*' ? 3 : 0) + ": " + input.Value);
				if (answer.Length > 1)
					input.Value = answer[1];
			}
			else
				said.Add(dialog.Text + (message == null ? "" : ": " + message.GetValue(dialog)));
			Button pressed = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer[0]);
			if (pressed != null)
				pressed.PerformClick();
			else
				dialog.Close();
		};
		timer.Start();
		try
		{
			// This blocks until the click handler returns, including any modal dialogs it opens.
			Field<Button>(button).PerformClick();
		}
		finally
		{
			// Stopped even on failure, so the timer can't answer dialogs in a later test.
			timer.Stop();
		}
		// Fails when fewer dialogs opened than answers were given.
		Assert.Empty(left);
	}

	void Open(string rar)
	{
		Field<TextBox>("rarTextBox").Text = Path.Combine(dir, rar);
		Click("rarButton", "Open");
	}

	void AssertFile(string expected, string path)
	{
		Assert.Equal(expected, File.ReadAllText(Path.Combine(dir, path)));
	}

	[Fact]
	public void StartShowsTheWindowAndCloseClosesIt()
	{
		UnzipForm started = null;
		int clicks = 0;
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += delegate
		{
			// The entry point starts a window of its own beside the test's form.
			Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
			if (window == null)
				return;
			started = window as UnzipForm;
			// A window that the Close button left open is closed here, so that the test ends.
			if (started != null && clicks++ == 0)
				Field<Button>("closeButton", started).PerformClick();
			else
				window.Close();
		};
		timer.Start();
		// Blocks until the started window closes.
		typeof(UnzipForm).Assembly.EntryPoint.Invoke(null, null);
		timer.Stop();
		Assert.Equal("Unzip RAR", started.Text);
		Assert.Equal(16, started.Icon.Width);
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void SelectSetsTheOutputFolder()
	{
		Field<TextBox>("folderTextBox").Text = dir;
		Click("folderButton", "OK");
		Assert.Equal(new[] { "Browse For Folder" }, said);
		// The chosen folder comes back with a trailing backslash.
		Assert.Equal(dir + "\\", Field<TextBox>("folderTextBox").Text);
	}

	[Fact]
	public void OpenListsTheFilesAndNamesTheOutputFolder()
	{
		Open("plain.rar");
		Assert.Equal(new[] { "a.txt|6 Bytes", "b.txt|2.9 KB", "docs/readme.txt|15 Bytes" },
			Field<ListView>("fileListListView").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text + (i.Checked ? "" : " unchecked")));
		// The output folder is named after the archive without its extension and sits beside it.
		Assert.Equal(dir + "\\plain\\", Field<TextBox>("folderTextBox").Text);
	}

	[Fact]
	public void OpenShowsAnErrorForAFileThatIsNotRar()
	{
		File.WriteAllText(Path.Combine(dir, "bad.rar"), "not a RAR archive");
		Field<TextBox>("rarTextBox").Text = Path.Combine(dir, "bad.rar");
		// "Open" answers the file dialog, and "OK" answers the error that follows.
		Click("rarButton", "Open", "OK");
		Assert.Equal(2, said.Count);
		Assert.Matches("^Error: .*not a RAR archive", said[1]);
		Assert.Empty(Field<ListView>("fileListListView").Items);
	}

	[Fact]
	public void UnzipWritesTheCheckedFiles()
	{
		Open("plain.rar");
		Field<ListView>("fileListListView").Items[1].Checked = false;
		ProgressBar bar = Field<ProgressBar>("progressBar");
		List<int> progress = new List<int>();
		// Logs the bar's value on each repaint, to show that progress passed through a middle
		// value.
		bar.Invalidated += delegate { progress.Add(bar.Value); };
		Click("unzipButton", "OK");
		Assert.Equal("Information: Successfully unzip to folder \"" + dir + "\\plain\\\".", said.Last());
		AssertFile(Alpha, "plain/a.txt");
		AssertFile(Readme, "plain/docs/readme.txt");
		Assert.False(File.Exists(Path.Combine(dir, "plain/b.txt")));
		Assert.Contains(progress, n => n > 0 && n < 100);
	}

	[Fact]
	public void UnzipAsksForWhatIsMissingAndBeforeOverwriting()
	{
		Open("plain.rar");
		TextBox rar = Field<TextBox>("rarTextBox"), folder = Field<TextBox>("folderTextBox");
		string archive = rar.Text;
		rar.Text = "";
		Click("unzipButton", "OK");
		rar.Text = archive;
		// A folder of only blank space counts as missing.
		folder.Text = " ";
		Click("unzipButton", "OK");
		folder.Text = dir;
		// Answering No to the overwrite question writes nothing.
		Click("unzipButton", "No");
		folder.Text = Path.Combine(dir, "out");
		foreach (ListViewItem item in Field<ListView>("fileListListView").Items)
			item.Checked = false;
		Click("unzipButton", "OK");
		Assert.Equal(new[] { "Open",
			"Information: Please select a RAR archive.",
			"Information: Please input a output folder.",
			"Confirm: The output folder already exists, do you want to overwrite it?",
			"Information: Please select at least one file." }, said);
		Assert.Empty(Directory.GetFiles(dir, "*.txt", SearchOption.AllDirectories));
	}

	[Fact]
	public void UnzipJoinsVolumesAndAsksForAMissingOne()
	{
		Open("multi.part01.rar");
		// The ".part01" part is dropped from the folder name.
		Assert.Equal(dir + "\\multi\\", Field<TextBox>("folderTextBox").Text);
		Click("unzipButton", "OK");
		AssertFile(Big, "multi/big.txt");
		string moved = Path.Combine(dir, "moved.rar");
		File.Move(Path.Combine(dir, "multi.part02.rar"), moved);
		// Deleting the output keeps the overwrite question from taking the answer meant for the
		// volume prompt.
		Directory.Delete(Path.Combine(dir, "multi"), true);
		Click("unzipButton", "OK=" + moved, "OK");
		// said[1] holds the first unzip's success message.
		Assert.Equal("Volume is missing: " + Path.Combine(dir, "multi.part02.rar"), said[2]);
		Assert.StartsWith("Information: Successfully", said[3]);
		AssertFile(Big, "multi/big.txt");
		AssertFile("second file\n", "multi/two.txt");
	}

	[Fact]
	public void UnzipAsksForThePassword()
	{
		Open("secret.rar");
		Click("unzipButton", "OK=pass123", "OK");
		Assert.Equal("Password***: ", said[1]);
		Assert.StartsWith("Information: Successfully", said[2]);
		AssertFile(Alpha, "secret/a.txt");
		AssertFile(Bravo, "secret/b.txt");
	}

	[Fact]
	public void CancellingThePasswordWritesNothing()
	{
		Open("secret.rar");
		// The password prompt appears twice, and each one is cancelled.
		Click("unzipButton", "Cancel", "Cancel");
		Assert.Equal(new[] { "Open", "Password***: ", "Password***: " }, said);
		Assert.Empty(Directory.GetFiles(dir, "*.txt", SearchOption.AllDirectories));
	}
}
