using Nordeno.eRP.Magics.Communication.ServiceV90;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace eRPCallbacks
{
	/// <summary>
	/// Does Magics' part (a native Impl block and its managed communication) and the eRP library's
	/// (delivering a few server callbacks); the connection trace listener shows each call reaching
	/// its handler.
	/// </summary>
	internal static unsafe class Program
	{
		private static void Main()
		{
			Trace.Listeners.Add(new Streamics.ConnectionTraceListener());
			Streamics.eRPCommunicator.Impl* parent = (Streamics.eRPCommunicator.Impl*)Marshal.AllocHGlobal(40);
			var communication = new Streamics.eRPCommunicator.Impl.ManagedCommunication(parent);
			IServiceCallback callback = communication;

			callback.LoadParts(new List<PartInfo> { new PartInfo { File = "bracket.stl" }, new PartInfo { File = "hinge.stl" } }, PartLoadSetting.NewScene, PartMemorySetting.InMemory);
			callback.SelectParts(new List<Guid> { new Guid("0f8fad5b-d9cb-469f-a165-70867728950e") });
			Console.WriteLine("GetClientInfo answered {0}", callback.GetClientInfo());

			communication.Dispose();
			Marshal.FreeHGlobal((IntPtr)parent);
		}
	}
}
