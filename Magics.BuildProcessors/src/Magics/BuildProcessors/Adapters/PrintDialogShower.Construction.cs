using System;
using System.IO;
using MagicsCore;

namespace Magics.BuildProcessors.Adapters
{
	internal partial class PrintDialogShower
	{
		public unsafe PrintDialogShower(Guid i_queue_id, DataSet* ip_data_set, String ip_job_name, String ip_title, String ip_output_directory)
		{
			m_queue_id = i_queue_id;
			mp_data_set = ip_data_set;
			mp_job_name = ip_job_name;
			mp_title = ip_title;
			mp_output_directory = ip_output_directory;
			mp_temporary_files = std.vector_String_p.Construct((std.vector_String_p._Myvec*)NativeMemory.New(24ul));
		}

		/// <summary>
		/// The data set writes the job's input in the requested format into the output directory;
		/// the file is temporary and goes with Dispose.
		/// </summary>
		private unsafe String _GenerateInput(Guid i_format_id)
		{
			String path = Path.Combine(mp_output_directory, String.Format("{0}.{1}.input", mp_job_name, i_format_id));
			mp_data_set->WriteJobInput(i_format_id, path);
			std.vector_String_p.push_back(mp_temporary_files, path);
			return path;
		}
	}
}
