/*
 * Launches Magics for files named in the processing context, either by handing them to an already
 * running instance over a service channel or by starting a new process. BeginProcess reads the
 * context properties, builds the file list and runs the whole job through a delegate's
 * asynchronous invoke, and EndProcess recovers that same delegate from the AsyncResult to complete
 * it. It therefore accepts only results returned by BeginProcess. CMagicsLauncherClient opens a
 * channel addressed by the target process id, which a caller closes once sending is done.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Runtime.Remoting.Messaging;

using Nordeno.PluginSystem;
using Nordeno.PluginSystem.Plugin;
using System.Reflection.Emit;

namespace Magics.Launcher.Plugin {
	public sealed class ImportOperation : IProcessor
	{
		public static class Properties
		{
			// Files
			public const String InputPath = "Filename";
			public const String InputPaths = "Files";
			public const String ProcessID = "ProcessIdentifier";
			public const String ProcessModuleName = "ProcessModuleName";
		}

		// Guid for the import operation
		public static readonly Guid ProcessorId = new Guid("A84B344C-BC1B-4CBB-91E9-87FD9C1B17BC");
		public static readonly Guid MelderenProcessorId = new Guid("B9363274-ED94-46F3-A74E-B9F5B1E58158");

		#region IProcessor Members

		// Begin
		IAsyncResult IProcessor.BeginProcess(IProcessContext processContext, AsyncCallback asyncCallback, object asyncState)
		{
			Action action = new Action
			(
			() =>
			{
				// Get the input
				String strFilename = null;
				// Each property read leaves its default in place when the property is absent or
				// has the wrong type, so either input form may be missing.
				TryGetProperty(Properties.InputPath, processContext, ref strFilename);
				IEnumerable<String> strFilenames = Enumerable.Empty<String>();
				TryGetProperty(Properties.InputPaths, processContext, ref strFilenames);

				String pID = null;
				String moduleName = null;
				// The module name is read only when a process id exists; if either is missing,
				// Magics.exe beside this assembly is used, though a present id is still kept for
				// the hand-off.
				if (!TryGetProperty(Properties.ProcessID, processContext, ref pID)
				 || !TryGetProperty(Properties.ProcessModuleName, processContext, ref moduleName))
				{
					moduleName = Path.GetDirectoryName(((new Uri(Assembly.GetExecutingAssembly().CodeBase)).LocalPath)) + @"\Magics.exe";
				}

				// Files from the collection come first, then the single file, in that order.
				List<String> args = new List<String>();

				// Add the input files
				foreach (String file in strFilenames)
					args.Add(file);
				// Add if any, the input file
				if (!String.IsNullOrEmpty(strFilename))
					args.Add(strFilename);

				// Process
				if (!String.IsNullOrEmpty(pID) && ProceedOpenedMagics(ref args, ref moduleName, Int32.Parse(pID)))
					return;

				// Create the process 
				Process process = new Process();
				process.StartInfo.FileName = moduleName;
				process.StartInfo.WorkingDirectory = Path.GetDirectoryName(moduleName);
				// Add common argument
				foreach(String a in args)
					process.StartInfo.Arguments += String.Format("\"{0}\" ", a);
				// Each argument is quoted and followed by a space, so files a.txt and b.txt give
				// "a.txt" "b.txt"  -lp.
				process.StartInfo.Arguments += " -lp";
				process.StartInfo.RedirectStandardOutput = false;
				process.StartInfo.RedirectStandardError = false;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
				process.Start();
				// Disposing only releases the handle; the started process keeps running and is not
				// awaited.
				process.Dispose();
			}
			);
			// The work runs on a thread-pool thread, so a failure such as a non-numeric process id
			// in Int32.Parse surfaces only when EndProcess calls EndInvoke.
			return action.BeginInvoke(asyncCallback, asyncState);
		}

		// End
		void IProcessor.EndProcess(IAsyncResult asyncResult)
		{
			Action action = (Action)((AsyncResult)asyncResult).AsyncDelegate;
			action.EndInvoke(asyncResult);
		}

		#endregion

		#region Helpers
		public static Boolean TryGetProperty(String name, IProcessContext processContext, ref String result)
		{
			Object propertieValue = null;
			using(IObjectReader<IPropertyCollection> recipeReader = processContext.ReadProperties())
				((IDictionary<String, Object>)recipeReader.Target).TryGetValue(name, out propertieValue);
			// Only a non-empty string counts; any other value returns false and leaves result
			// untouched.
			if (String.IsNullOrEmpty(propertieValue as String))
				return false;
			result = propertieValue.ToString();
			return true;
		}

		public static Boolean TryGetProperty(String name, IProcessContext processContext, ref IEnumerable<String> result)
		{
			Object propertieValue = null;
			using(IObjectReader<IPropertyCollection> recipeReader = processContext.ReadProperties())
			{
				((IDictionary<String, Object>)recipeReader.Target).TryGetValue(name, out propertieValue);
				IPropertyCollection properties = propertieValue as IPropertyCollection;
				if (properties == null)
					return false;
				// The nested collection's values must all be strings or the cast throws; ToArray
				// forces it while the reader is still open.
				result = ((IDictionary<String, Object>)properties).Values.Cast<String>().ToArray();
			}
			return true;
		}

		public static Boolean ProceedOpenedMagics(ref List<String> fileNames, ref String modulename, Int32 pid)
		{
			// Try to get the process if any and send the current filenames
			// If magics has been shut down then start a new process
			Process process;
			try
			{
				// Any failure to find the process returns false so the caller starts a new one
				// instead.
				process = Process.GetProcessById(pid);
			}
			catch (Exception)
			{
				return false;
			}
			// If the process exists but the module name is not the same 
			if (process.MainModule.FileName != modulename)
				return false;
			// Otherwise send current filenames
			else
			{
				// Only files the running instance accepts through CheckInstance are sent, yet true
				// is returned even when none pass, so no new process starts.
				CMagicsLauncherClient client = new CMagicsLauncherClient(pid.ToString());
				List<String> files = new List<String>();
				foreach (String fileName in fileNames)
				{
					if (client.CheckInstance(fileName))
						files.Add(fileName);
				}

				var parameters = new Launcher.IO.MagicsIOServerSendParameters
				{
					Files = files
				};
				client.Send(parameters);
				client.Close();
				return true;
			}
		}

		#endregion Helpers
	}

	// Client for the connection to one running process
	internal sealed class CMagicsLauncherClient : IDisposable
	{
		private Launcher.IO.IMagicsIOServer m_channel;
		/// <summary>
		/// Both fields are nulled on Close, which makes repeated Close calls harmless and later
		/// sends throw ObjectDisposedException.
		/// </summary>
		private System.ServiceModel.ChannelFactory<Launcher.IO.IMagicsIOServer> m_factory;

		public CMagicsLauncherClient(String pid)
		{
			m_factory = new System.ServiceModel.ChannelFactory<Launcher.IO.IMagicsIOServer>(Launcher.IO.Utils.CreateBinding(), Launcher.IO.Utils.CreateEndpointAddress(pid));
			m_channel = m_factory.CreateChannel();
		}

		public void Dispose()
		{
			Close();
		}

		public void Close()
		{
			if (m_channel != null)
			{
				((System.ServiceModel.IClientChannel)m_channel).Close();
				m_channel = null;
			}
			if (m_factory != null)
			{
				m_factory.Close();
				m_factory = null;
			}
		}


		public bool CheckInstance(String text)
		{
			if (m_channel == null)
				throw new ObjectDisposedException(GetType().Name);
			return m_channel.CheckInstance(text);
		}

		public Boolean SendFile(String text)
		{
			// Wraps a single file in the same send parameters and returns only the Result part of
			// the reply.
			return this.Send
			(
				new IO.MagicsIOServerSendParameters
				{
					Files = Enumerable.Empty<String>()
						.Concat(new String[] { text })
				}
			).Result;
		}

		public Launcher.IO.MagicsIOServerSendResult Send(Launcher.IO.MagicsIOServerSendParameters parameters)
		{
			if (m_channel == null)
				throw new ObjectDisposedException(GetType().Name);
			return m_channel.Send(parameters);
		}
	}
}
