using System;
using System.Runtime.InteropServices;

namespace Magics.BuildProcessors
{
	/// <summary>
	/// This module's operator new and delete for native blocks.
	/// </summary>
	internal static unsafe class NativeMemory
	{
		public static void* New(ulong i_size)
		{
			return (void*)Marshal.AllocHGlobal((IntPtr)(long)i_size);
		}

		public static void Delete(void* ip_block, ulong i_size)
		{
			Marshal.FreeHGlobal((IntPtr)ip_block);
		}
	}
}
