using System;
using System.IO;
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// This module's native list of temporary files: a 24-byte vector block (first, last, end) over
	/// native UTF-16 paths. The list owns its files, so destroying an entry deletes the file it names.
	/// </summary>
	internal static unsafe class vector_String_p
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		internal struct _Myvec
		{
			public IntPtr* _Myfirst;
			public IntPtr* _Mylast;
			public IntPtr* _Myend;
		}

		public static _Myvec* Construct(_Myvec* ip_vec)
		{
			ip_vec->_Myfirst = null;
			ip_vec->_Mylast = null;
			ip_vec->_Myend = null;
			return ip_vec;
		}

		public static void push_back(_Myvec* ip_vec, String ip_path)
		{
			if (ip_vec->_Mylast == ip_vec->_Myend)
			{
				// Full: the elements move to a block twice as large
				long count = ip_vec->_Mylast - ip_vec->_Myfirst;
				long capacity = count == 0 ? 4 : count * 2;
				IntPtr* first = (IntPtr*)Marshal.AllocHGlobal((IntPtr)(capacity * sizeof(IntPtr)));
				for (long i = 0; i < count; i++)
					first[i] = ip_vec->_Myfirst[i];
				if (ip_vec->_Myfirst != null)
					Marshal.FreeHGlobal((IntPtr)ip_vec->_Myfirst);
				ip_vec->_Myfirst = first;
				ip_vec->_Mylast = first + count;
				ip_vec->_Myend = first + capacity;
			}
			*ip_vec->_Mylast++ = Marshal.StringToHGlobalUni(ip_path);
		}

		public static void Destruct(_Myvec* ip_vec)
		{
			for (IntPtr* element = ip_vec->_Myfirst; element != ip_vec->_Mylast; element++)
			{
				File.Delete(Marshal.PtrToStringUni(*element));
				Marshal.FreeHGlobal(*element);
			}
			if (ip_vec->_Myfirst != null)
				Marshal.FreeHGlobal((IntPtr)ip_vec->_Myfirst);
			Construct(ip_vec);
		}
	}
}
