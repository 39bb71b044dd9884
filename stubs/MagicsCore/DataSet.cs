// Stand-in for Magics' core data set (MagicsCore), not the real core: the native DataSet block that
// Magics code points to, built from part files. It writes a job's input from its parts and keeps
// the output files a build processor applies to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace MagicsCore
{
	[StructLayout(LayoutKind.Sequential)]
	public struct DataSet
	{
		// The managed side of the data set, rooted by a GCHandle as native code roots it with a gcroot
		private IntPtr mp_root;

		private sealed class Content
		{
			public readonly List<String> m_parts = new List<String>();
			public readonly List<String> m_output_files = new List<String>();
		}

		private Content _Content
		{
			get { return (Content)GCHandle.FromIntPtr(mp_root).Target; }
		}

		public static unsafe DataSet* Create(IEnumerable<String> ip_part_files)
		{
			Content content = new Content();
			content.m_parts.AddRange(ip_part_files);
			DataSet* data_set = (DataSet*)Marshal.AllocHGlobal(sizeof(DataSet));
			data_set->mp_root = GCHandle.ToIntPtr(GCHandle.Alloc(content));
			return data_set;
		}

		public static unsafe void Destroy(DataSet* ip_data_set)
		{
			GCHandle.FromIntPtr(ip_data_set->mp_root).Free();
			Marshal.FreeHGlobal((IntPtr)ip_data_set);
		}

		/// <summary>
		/// Writes the job's input into one file: the format it is in, then each part by name and
		/// content.
		/// </summary>
		public void WriteJobInput(Guid i_format_id, String ip_path)
		{
			using (StreamWriter writer = new StreamWriter(ip_path))
			{
				writer.WriteLine("# job input, format {0}", i_format_id);
				foreach (String part in _Content.m_parts)
				{
					writer.WriteLine("# part {0}", Path.GetFileName(part));
					writer.Write(File.ReadAllText(part));
				}
			}
		}

		public IList<String> OutputFiles
		{
			get { return _Content.m_output_files.AsReadOnly(); }
		}

		internal void AddOutputFiles(IEnumerable<String> ip_files)
		{
			_Content.m_output_files.AddRange(ip_files);
		}
	}

	public static class DataSetUtilities
	{
		/// <summary>
		/// Takes a build processor's output files into the data set.
		/// </summary>
		public static unsafe void OutputFilesCallback(DataSet* ip_data_set, Guid i_format_id, IEnumerable<String> ip_files, String ip_title)
		{
			ip_data_set->AddOutputFiles(ip_files);
		}
	}
}
