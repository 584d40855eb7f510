// A replacement for Schematrix.Unrar, the wrapper of the native unrar.dll, which can't be had
// here. It holds only the members that UnzipForm calls and hands the RAR work to SharpCompress.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using SharpCompress.Archives.Rar;
using SharpCompress.Common;
using SharpCompress.Readers;
using SharpCompress.Readers.Rar;

namespace Schematrix
{
	public delegate void ExtractionProgressHandler(object sender, ExtractionProgressEventArgs e);
	public delegate void MissingVolumeHandler(object sender, MissingVolumeEventArgs e);
	public delegate void PasswordRequiredHandler(object sender, PasswordRequiredEventArgs e);

	public class ExtractionProgressEventArgs : EventArgs
	{
		public double PercentComplete;
	}

	public class MissingVolumeEventArgs : EventArgs
	{
		public string VolumeName;
		public bool ContinueOperation;
	}

	public class PasswordRequiredEventArgs : EventArgs
	{
		public string Password;
		public bool ContinueOperation;
	}

	public class RarFileInfo
	{
		public string FileName;
		public bool IsDirectory;
		public long UnpackedSize;
		public long PackedSize;
	}

	public class Unrar
	{
		public enum OpenMode { List, Extract }

		public event ExtractionProgressHandler ExtractionProgress;
		public event MissingVolumeHandler MissingVolume;
		public event PasswordRequiredHandler PasswordRequired;

		public string DestinationPath = "";
		public RarFileInfo CurrentFile;

		// The volumes found so far, the first one given to Open, so that a new reading finds them again.
		private List<string> volumes = new List<string>();
		private string password;
		private RarReader reader;
		// How many entries were read, and whether the last one goes on in the next volume.
		private int entryCount;
		private bool splitAfter;
		// Set when a prompt for a missing volume is cancelled.
		private bool cancelled;

		public void Open(string fileName, OpenMode mode)
		{
			if (!File.Exists(fileName))
				throw new FileNotFoundException("The file \"" + fileName + "\" does not exist.");
			if (!RarArchive.IsRarFile(fileName))
				throw new InvalidDataException("The file \"" + fileName + "\" is not a RAR archive.");
			volumes.Add(Path.GetFullPath(fileName));
			OpenReader();
		}

		// Reads the archive from its start again, with the password known now, up to the entry
		// read last.
		private void OpenReader()
		{
			if (reader != null)
				reader.Dispose();
			reader = RarReader.Open(Volumes(), new ReaderOptions { Password = password, LeaveStreamOpen = false });
			for (int i = 0; i < entryCount; i++)
				reader.MoveToNextEntry();
		}

		// Hands SharpCompress one volume at a time, when it asks for the next.
		private IEnumerable<Stream> Volumes()
		{
			for (int i = 0; ; i++)
			{
				if (i == volumes.Count)
				{
					string name = NextVolumeName(volumes[i - 1]);
					while (!File.Exists(name))
					{
						// Nothing goes on in the next volume: the set is complete.
						if (!splitAfter)
							yield break;
						MissingVolumeEventArgs e = new MissingVolumeEventArgs();
						e.VolumeName = name;
						if (MissingVolume != null)
							MissingVolume(this, e);
						if (!e.ContinueOperation)
						{
							cancelled = true;
							yield break;
						}
						name = e.VolumeName;
					}
					volumes.Add(name);
				}
				yield return File.OpenRead(volumes[i]);
			}
		}

		// name.part01.rar gives name.part02.rar, name.rar gives name.r00, and name.r00 gives name.r01.
		private static string NextVolumeName(string name)
		{
			Match number = Regex.Match(name, @"(?<=\.part)\d+(?=\.rar$)|(?<=\.r)\d\d$", RegexOptions.IgnoreCase);
			if (!number.Success)
				return Path.ChangeExtension(name, ".r00");
			return name.Substring(0, number.Index) + (long.Parse(number.Value) + 1).ToString(new string('0', number.Length)) + name.Substring(number.Index + number.Length);
		}

		private bool AskPassword()
		{
			PasswordRequiredEventArgs e = new PasswordRequiredEventArgs();
			if (PasswordRequired != null)
				PasswordRequired(this, e);
			if (e.ContinueOperation)
				password = e.Password;
			return e.ContinueOperation;
		}

		public bool ReadHeader()
		{
			try
			{
				if (!reader.MoveToNextEntry())
					return false;
			}
			catch (CryptographicException) when (password == null)
			{
				// The header can't be read without the password.
				if (!AskPassword())
					return false;
				OpenReader();
				return ReadHeader();
			}
			catch when (cancelled)
			{
				return false;
			}
			entryCount++;
			RarReaderEntry entry = reader.Entry;
			splitAfter = entry.IsSplitAfter;
			CurrentFile = new RarFileInfo();
			CurrentFile.FileName = entry.Key;
			CurrentFile.IsDirectory = entry.IsDirectory;
			CurrentFile.UnpackedSize = entry.Size;
			CurrentFile.PackedSize = entry.CompressedSize;
			return true;
		}

		public void Skip()
		{
			// The next ReadHeader passes over what is left of the current entry.
		}

		public void Extract()
		{
			if (reader.Entry.IsEncrypted && password == null)
			{
				if (!AskPassword())
					return;
				// SharpCompress fixes a file's key when it reads its header.
				OpenReader();
			}
			string path = Path.Combine(DestinationPath, CurrentFile.FileName);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			try
			{
				using (Stream input = reader.OpenEntryStream())
				using (Stream output = File.Create(path))
				{
					byte[] buffer = new byte[81920];
					long written = 0;
					int count;
					while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
					{
						output.Write(buffer, 0, count);
						written += count;
						if (ExtractionProgress != null)
						{
							ExtractionProgressEventArgs e = new ExtractionProgressEventArgs();
							e.PercentComplete = 100.0 * written / CurrentFile.UnpackedSize;
							ExtractionProgress(this, e);
						}
					}
				}
			}
			catch when (cancelled)
			{
				File.Delete(path);
			}
		}

		public void Close()
		{
			if (reader != null)
				reader.Dispose();
			reader = null;
		}
	}
}
