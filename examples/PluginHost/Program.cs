using System;
using System.IO;
using Magics.Launcher.Plugin;
using Nordeno.PluginSystem;
using Nordeno.PluginSystem.Plugin;

namespace PluginHost
{
	// Does the plug-in host's part: asks the factory for the import processor and runs it with
	// the files, process id and module name given on the command line.
	// Usage: PluginHost.exe [--pid <id>] [--module <path>] [--processor <guid>] file...
	internal static class Program
	{
		private static Int32 Main(String[] args)
		{
			Guid processorId = ImportOperation.ProcessorId;
			PropertyCollection properties = new PropertyCollection();
			PropertyCollection files = new PropertyCollection();
			for (Int32 i = 0; i < args.Length; i++)
			{
				if (args[i] == "--pid")
					properties[ImportOperation.Properties.ProcessID] = args[++i];
				else if (args[i] == "--module")
					properties[ImportOperation.Properties.ProcessModuleName] = args[++i];
				else if (args[i] == "--processor")
					processorId = new Guid(args[++i]);
				else
					files[files.Count.ToString()] = Path.GetFullPath(args[i]);
			}
			properties[ImportOperation.Properties.InputPaths] = files;

			Console.WriteLine("Processor: {0}", processorId);
			foreach (var property in properties)
				Console.WriteLine("{0}: {1}", property.Key, property.Value == files ? String.Join(" | ", files.Values) : property.Value);
			try
			{
				IProcessor processor = new ProcessorFactory().CreateProcessor(new ProcessorContext(processorId));
				processor.EndProcess(processor.BeginProcess(new ProcessContext(properties), null, null));
			}
			catch (Exception e)
			{
				Console.WriteLine("{0}: {1}", e.GetType().Name, e.Message);
				return 1;
			}
			Console.WriteLine("Done; Magics records what it opens in {0}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Magics.log"));
			return 0;
		}
	}
}
