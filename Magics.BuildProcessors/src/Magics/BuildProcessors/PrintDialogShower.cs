/*
 * Shows a print dialog using the instance's title, job name, queue id and output directory. While
 * the dialog is shown, a JobIOHub stays open so that input requests raised during it can be
 * answered. Each request for a format that PrintFormats accepts gets a single file path from
 * _GenerateInput and is marked handled. Disposing releases a natively allocated vector of
 * temporary file strings.
 */
using System;
using Print3d;

namespace Magics.BuildProcessors
{
    internal unsafe partial class PrintDialogShower : IDisposable
    {
        private Guid m_queue_id;
        private MagicsCore.DataSet* mp_data_set;
        private string mp_job_name;
        private string mp_title;
        private string mp_output_directory;
        private std.vector_String_p._Myvec* mp_temporary_files;

        public void Show()
        {
            // The handler is attached before the dialog is shown, and the hub is disposed only
            // when Show returns, so requests are served for the whole call.
            using (var io_hub = new JobIOHub())
            {
                io_hub.InputRequested += _HandleInputRequested;

                IPrintDialog print_dialog = new PrintDialog();
                print_dialog.Title = mp_title;
                print_dialog.JobName = mp_job_name;
                // The queue Guid is passed in its string form.
                print_dialog.QueueId = m_queue_id.ToString();
                print_dialog.OutputDirectory = mp_output_directory;
                print_dialog.Show();
            }
        }

        private void _HandleInputRequested(object ip_sender, JobInputRequestedEventArgs ip_e)
        {
            // Only input formats that PrintFormats accepts are answered; all others are left
            // unhandled.
            if (PrintFormats.IsInputFormat(ip_e.FormatId))
            {
                // Exactly one path is supplied per request, and it replaces whatever array the
                // event args held before.
                ip_e.FilePaths = new[] { _GenerateInput(ip_e.FormatId) };
                ip_e.Handled = true;
                PrintFormats.ReportInputProvided(ip_e);
            }
        }

        private void DestroyTemporaryFiles()
        {
            if (this.mp_temporary_files != null)
            {
                // Destruct runs before the memory is freed, so the vector's contents are torn down
                // first.
                std.vector_String_p.Destruct(this.mp_temporary_files);
                NativeMemory.Delete(this.mp_temporary_files, 24ul);
            }
        }

        private void DisposeFromFinalizer()
        {
            this.Dispose();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyTemporaryFiles();
            }
            else
            {
                DisposeFromFinalizer();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit dispose, finalization is suppressed so the finalizer path does not
            // run for this object.
            GC.SuppressFinalize(this);
        }
    }
}
