/*
 * Routes callbacks from the Nordeno communication service to Streamics.Module1 functions, each
 * together with a pointer to an eRPCommunicator.Impl struct. The nested ManagedCommunication
 * creates a Nordeno eRPCommunicator with itself as the callback target and keeps it in an
 * auto_handle. Each callback then passes the stored Impl pointer and its own arguments to the
 * Module1 function of the same name. The outer ManagedCommunication implements the same interface
 * but has empty methods. Disposing the nested class disposes the communicator, but the Impl
 * pointer stays with whoever owns it.
 */
using msclr;
using Nordeno.eRP.Magics.Communication;
using System;
using System.Collections.Generic;

namespace Streamics
{

	#region ManagedCommunication

	/// <summary>
	/// Every callback here is empty, and GetClientInfo returns a fixed string, so service events
	/// reaching this instance have no effect.
	/// </summary>
	internal class ManagedCommunication : Nordeno.eRP.Magics.Communication.ServiceV90.IServiceCallback, IDisposable
	{

		public virtual void OnPartCommitted(int  i_id,string  i_guid,string  i_path,long  i_syncobject)
		{
		}
		public virtual void LoadParts(List<Nordeno.eRP.Magics.Communication.ServiceV90.PartInfo> i_part_list,Nordeno.eRP.Magics.Communication.ServiceV90.PartLoadSetting i_scene,Nordeno.eRP.Magics.Communication.ServiceV90.PartMemorySetting i_memory_mode)
		{
		}
		public virtual void LoadPlatform(Nordeno.eRP.Magics.Communication.ServiceV90.PlatformInfo i_info)
		{
		}
		public virtual void OnPlatformCommitted(int  i_id,long  i_syncobject)
		{
		}
		public virtual void BringWindowToFront()
		{
		}
		public virtual string  GetClientInfo()
		{
			return "Magics";
		}
		public virtual void SelectParts(List<Guid> i_guid_list)
		{
		}
		public virtual void SelectVirtualParts(List<Guid> i_guid_list)
		{
		}
		public ManagedCommunication()
		{
		}
		protected virtual void Dispose(bool disposing)
		{
		}
		/// <summary>
		/// Dispose(bool) is empty here, so this only suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	#endregion // ManagedCommunication
	#region eRPCommunicator

	/// <summary>
	/// The fixed Size makes the struct 16 bytes. The long field only sets its alignment, and
	/// managed code never reads its contents.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct eRPCommunicator
	{
		private long alignment;
		#region eRPCommunicator::Impl

		// Impl class.
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
		[System.Runtime.CompilerServices.NativeCppClass]
		internal struct Impl
		{
			/// <summary>
			/// As in the outer struct, the long field only sets alignment inside the fixed 40-byte
			/// layout.
			/// </summary>
			private long alignment;
			#region ManagedCommunication

			unsafe public class ManagedCommunication : Nordeno.eRP.Magics.Communication.ServiceV90.IServiceCallback, IDisposable
			{
				public virtual void OnPartCommitted(int  i_id,string  i_guid,string  i_path,long  i_syncobject)
				{
					Streamics.Module1.OnPartCommitted(this.mp_parent, i_id, i_guid, i_path, i_syncobject);
					// KeepAlive keeps this instance reachable until the Module1 call has returned,
					// which matters because that call is working with mp_parent. Every callback
					// below follows the same pattern.
					GC.KeepAlive(this);
				}
				public virtual void LoadParts(List<Nordeno.eRP.Magics.Communication.ServiceV90.PartInfo> i_part_list,Nordeno.eRP.Magics.Communication.ServiceV90.PartLoadSetting i_scene,Nordeno.eRP.Magics.Communication.ServiceV90.PartMemorySetting i_memory_mode)
				{
					Streamics.Module1.LoadParts(this.mp_parent, i_part_list, i_scene, i_memory_mode);
					GC.KeepAlive(this);
				}
				public virtual void LoadPlatform(Nordeno.eRP.Magics.Communication.ServiceV90.PlatformInfo i_info)
				{
					Streamics.Module1.LoadPlatform(this.mp_parent, i_info);
					GC.KeepAlive(this);
				}
				public virtual void OnPlatformCommitted(int  i_id,long  i_syncobject)
				{
					Streamics.Module1.OnPlatformCommitted(this.mp_parent, i_id, i_syncobject);
					GC.KeepAlive(this);
				}
				public virtual void BringWindowToFront()
				{
					Streamics.Module1.BringWindowToFront(this.mp_parent);
					GC.KeepAlive(this);
				}
				public virtual string  GetClientInfo()
				{
					// The result is held in a local so that KeepAlive can run before the method
					// returns.
					string client_info = Streamics.Module1.GetClientInfo(this.mp_parent);
					GC.KeepAlive(this);
					return client_info;
				}
				public virtual void SelectParts(List<Guid> i_guid_list)
				{
					Streamics.Module1.SelectParts(this.mp_parent, i_guid_list);
					GC.KeepAlive(this);
				}
				public virtual void SelectVirtualParts(List<Guid> i_guid_list)
				{
					Streamics.Module1.SelectVirtualParts(this.mp_parent, i_guid_list);
					GC.KeepAlive(this);
				}
				/// <summary>
				/// The native side makes one for its Impl; the communicator it owns calls back into it
				/// on the creating thread's dispatcher.
				/// </summary>
				public ManagedCommunication(eRPCommunicator.Impl* ip_parent)
				{
					// The pointer is stored without taking ownership, and Dispose never frees it.
					this.mp_parent = ip_parent;
					this.mp_erp_lib = new msclr.auto_handle();
					// mp_parent is assigned first, so any callback the new communicator makes into
					// this object already forwards the correct Impl.
					this.mp_erp_lib.reset(new Nordeno.eRP.Magics.Communication.eRPCommunicator(this, System.Windows.Threading.Dispatcher.CurrentDispatcher));
				}
				[System.Runtime.CompilerServices.SpecialName]
				public Nordeno.eRP.Magics.Communication.eRPCommunicator op_MemberSelection()
				{
					// The auto_handle remains the owner of the communicator and disposes it when
					// this object is disposed, so callers should only borrow the returned
					// reference.
					Nordeno.eRP.Magics.Communication.eRPCommunicator communicator = this.mp_erp_lib.get();
					GC.KeepAlive(this);
					return communicator;
				}
				public void Destroy()
				{
				}
				[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
				protected virtual void Dispose(bool disposing)
				{
					// Only the explicit Dispose path, where disposing is true, disposes the
					// communicator through mp_erp_lib.
					if(disposing)
					{
						this.mp_erp_lib.Dispose();
					}
				}
				public void Dispose()
				{
					Dispose(true);
					GC.SuppressFinalize(this);
					GC.KeepAlive(this);
				}
				private eRPCommunicator.Impl *mp_parent;
				private readonly msclr.auto_handle mp_erp_lib;
			}

			#endregion // ManagedCommunication
		}

		#endregion // eRPCommunicator::Impl
	}

	#endregion // eRPCommunicator
}
