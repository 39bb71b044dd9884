// Stand-in for the Magics program that the launcher plug-in starts (not the real Magics). It
// records the files it is asked to open, from its command line and from IMagicsIOServer calls on
// its own pid's address while it runs, in Magics.log beside itself; nothing more.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Magics.Launcher.IO;

namespace Magics
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	internal sealed class MagicsIOServer : IMagicsIOServer
	{
		public string Bar()
		{
			return "Magics";
		}

		public bool CheckInstance(string instance_hash)
		{
			return !String.IsNullOrEmpty(instance_hash);
		}

		public bool SendFile(string filename)
		{
			Program.Log("open", filename);
			return true;
		}

		public MagicsIOServerSendResult Send(MagicsIOServerSendParameters parameters)
		{
			foreach (String file in parameters.Files ?? new String[0])
				Program.Log("open", file);
			return new MagicsIOServerSendResult { Result = true };
		}
	}

	internal static class Program
	{
		// How long the stand-in stays open to IMagicsIOServer calls before it exits
		private static readonly TimeSpan m_serve_time = TimeSpan.FromSeconds(5);
		private static readonly String m_pid = Process.GetCurrentProcess().Id.ToString();

		// The plug-in names this program with a Windows separator (...\Magics.exe); read with either
		// separator, the path still gives the folder this program is in
		private static readonly String m_log = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.Replace('\\', '/')), "Magics.log");

		private static void Main(String[] args)
		{
			// Mono's named-pipe listener writes to the console, which this program shares with the plug-in's host
			Console.SetOut(TextWriter.Null);
			foreach (String arg in args)
				Log("arg", arg);

			using (ServiceHost host = new ServiceHost(new MagicsIOServer()))
			{
				host.AddServiceEndpoint(typeof(IMagicsIOServer), Utils.CreateBinding(), Utils.CreateEndpointAddressString(m_pid));
				host.Open();
				Thread.Sleep(m_serve_time);
			}
		}

		// One line a record: pid, kind ("arg" for the command line, "open" for a file sent), value
		internal static void Log(String kind, String value)
		{
			String line = String.Format("{0}\t{1}\t{2}{3}", m_pid, kind, value, Environment.NewLine);
			File.AppendAllText(m_log, line);
		}
	}
}
