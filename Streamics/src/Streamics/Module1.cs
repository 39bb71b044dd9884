// Stand-in handlers for the rest of Magics, which is not here (see the class summary).
using Nordeno.eRP.Magics.Communication.ServiceV90;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Streamics
{
	/// <summary>
	/// Magics' handlers for the eRP communicator. The work behind them (loading parts and platforms,
	/// selection, the main window) belongs to the rest of Magics, which is not here: these stand-ins
	/// report each call, its parent pointer and its data through Trace.
	/// </summary>
	internal static unsafe class Module1
	{
		private static void Report(eRPCommunicator.Impl* ip_parent, string i_call, string i_data)
		{
			Trace.WriteLine(string.Format("{0} (parent 0x{1:x}): {2}", i_call, (long)ip_parent, i_data));
		}

		internal static void OnPartCommitted(eRPCommunicator.Impl* ip_parent, int i_id, string i_guid, string i_path, long i_syncobject)
		{
			Report(ip_parent, "OnPartCommitted", string.Format("id {0}, guid {1}, path {2}, sync object 0x{3:x}", i_id, i_guid, i_path, i_syncobject));
		}

		internal static void LoadParts(eRPCommunicator.Impl* ip_parent, List<PartInfo> i_part_list, PartLoadSetting i_scene, PartMemorySetting i_memory_mode)
		{
			Report(ip_parent, "LoadParts", string.Format("{0} in {1}, {2}", string.Join(", ", i_part_list.Select(p => p.File)), i_scene, i_memory_mode));
		}

		internal static void LoadPlatform(eRPCommunicator.Impl* ip_parent, PlatformInfo i_info)
		{
			Report(ip_parent, "LoadPlatform", i_info.PlatformFile);
		}

		internal static void OnPlatformCommitted(eRPCommunicator.Impl* ip_parent, int i_id, long i_syncobject)
		{
			Report(ip_parent, "OnPlatformCommitted", string.Format("id {0}, sync object 0x{1:x}", i_id, i_syncobject));
		}

		internal static void BringWindowToFront(eRPCommunicator.Impl* ip_parent)
		{
			Report(ip_parent, "BringWindowToFront", "main window");
		}

		// The client name the eRP server knows Magics by
		internal static string GetClientInfo(eRPCommunicator.Impl* ip_parent)
		{
			Report(ip_parent, "GetClientInfo", "Magics");
			return "Magics";
		}

		internal static void SelectParts(eRPCommunicator.Impl* ip_parent, List<Guid> i_guid_list)
		{
			Report(ip_parent, "SelectParts", string.Join(", ", i_guid_list));
		}

		internal static void SelectVirtualParts(eRPCommunicator.Impl* ip_parent, List<Guid> i_guid_list)
		{
			Report(ip_parent, "SelectVirtualParts", string.Join(", ", i_guid_list));
		}
	}
}
