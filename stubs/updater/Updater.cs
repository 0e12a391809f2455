// Stand-in for the product's updater (RenviLio_Updater.tmp.exe), which is not part of this source.
// Used because Help -> Check for Updates downloads that file and starts it with
// "<process name> <app dir> <pid>" (spaces in each written as '*'). This program only records the
// arguments it was started with: it appends one line, "<timestamp> <args...>", to updater-args.txt
// in the current directory (the program starts it without a working directory, so that is the
// program's own), then exits 0.

namespace RenviLioUpdater
{
	using System;
	using System.IO;

	public static class Updater
	{
		public static int Main(string[] args)
		{
			string sFile = Path.Combine(Environment.CurrentDirectory, "updater-args.txt");
			File.AppendAllText(sFile, String.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, String.Join(" ", args), Environment.NewLine));
			return 0;
		}
	}
}
