using System;
using System.IO;

namespace Magics.BuildProcessors
{
    internal unsafe partial class PrintDialogShower
    {
        public PrintDialogShower(Guid i_queue_id, MagicsCore.DataSet* ip_data_set, string ip_job_name, string ip_title, string ip_output_directory)
        {
            this.m_queue_id = i_queue_id;
            this.mp_data_set = ip_data_set;
            this.mp_job_name = ip_job_name;
            this.mp_title = ip_title;
            this.mp_output_directory = ip_output_directory;
            this.mp_temporary_files = std.vector_String_p.Construct((std.vector_String_p._Myvec*)NativeMemory.New(24ul));
        }

        /// <summary>
        /// The data set writes the job's input in the requested format into the output directory;
        /// the file is temporary and goes with Dispose.
        /// </summary>
        private string _GenerateInput(Guid i_format_id)
        {
            string path = Path.Combine(this.mp_output_directory, string.Format("{0}.{1}.input", this.mp_job_name, i_format_id));
            this.mp_data_set->WriteJobInput(i_format_id, path);
            std.vector_String_p.push_back(this.mp_temporary_files, path);
            return path;
        }
    }
}
