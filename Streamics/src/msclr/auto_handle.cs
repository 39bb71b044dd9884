/*
 * Owns a single eRPCommunicator reference and disposes it when it is replaced through reset or
 * when the handle itself is disposed.
 */
using Nordeno.eRP.Magics.Communication;
using System;
using System.Runtime.InteropServices;

namespace msclr
{

	#region cliwrapper
	internal class auto_handle : IDisposable
	{
		public auto_handle()
		{
			this.m_handle = null;
			
		}
		public eRPCommunicator get()
		{
			return this.m_handle;
			
		}
		public void reset(eRPCommunicator _new_ptr)
		{
			// Passing the reference already held does nothing. For example, calling reset(a) twice
			// disposes nothing, while a later reset(b) disposes a before storing b.
			if((object)this.m_handle != (object)_new_ptr)
			{
				if(this.m_handle != null)
				{
					IDisposable disposable = this.m_handle as IDisposable;
					if(disposable != null)
					{
						disposable.Dispose();
					}
				}
				this.m_handle = _new_ptr;
			}
		}
		private void release()
		{
			// The reference is disposed only through IDisposable, and only when it is non-null.
			if(this.m_handle != null)
			{
				IDisposable disposable = this.m_handle as IDisposable;
				if(disposable != null)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		private bool valid()
		{
			return this.m_handle != null;
		}
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				release();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		private eRPCommunicator m_handle;
	}

	#endregion  // cliwrapper
}
