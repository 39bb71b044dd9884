using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Magics.BuildProcessors.Adapters;
using MagicsCore;

namespace PrintDialog
{
	// Does Magics' part: a data set of the part files, and the print dialog of a queue for it.
	// Usage: PrintDialog.exe <queue-id> <output-folder> <part-file>...
	internal static class Program
	{
		private static unsafe void Main(String[] args)
		{
			Trace.Listeners.Add(new ConsoleTraceListener());
			String output_directory = Directory.CreateDirectory(args[1]).FullName;
			DataSet* data_set = DataSet.Create(args.Skip(2).Select(Path.GetFullPath));
			PrintDialogShower shower = new PrintDialogShower(new Guid(args[0]), data_set, "Job", "Print job", output_directory);
			shower.Show();
			_List("After Show, the output folder holds", Directory.GetFiles(output_directory));
			_List("The data set took", data_set->OutputFiles);
			shower.Dispose();
			_List("After Dispose, the output folder holds", Directory.GetFiles(output_directory));
			DataSet.Destroy(data_set);
		}

		private static void _List(String i_what, System.Collections.Generic.IEnumerable<String> ip_files)
		{
			Console.WriteLine("{0}:", i_what);
			foreach (String file in ip_files)
				Console.WriteLine("  {0}", file);
		}
	}
}
