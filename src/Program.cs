/*
 * Starts the application with UnzipForm as its main window, on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace bralatix
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new UnzipForm());
		}
	}
}
