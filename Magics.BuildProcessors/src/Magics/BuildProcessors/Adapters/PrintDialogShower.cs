/*
 * Shows a print dialog for a native data set and bridges the dialog's file exchange. While Show
 * runs, a JobIOHub sends input requests and output notifications to the two handlers.
 * Dispose(true) releases the native vector of temporary files.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using MagicsCore;
using Print3d;

namespace Magics.BuildProcessors.Adapters
{
	internal partial class PrintDialogShower : IDisposable
	{
		private Guid m_queue_id;
		private unsafe DataSet* mp_data_set;
		private String mp_job_name;
		private String mp_title;
		private String mp_output_directory;
		private unsafe std.vector_String_p._Myvec* mp_temporary_files;

		private void _HandleInputRequested(Object ip_sender, JobInputRequestedEventArgs ip_e)
		{
			if (PrintFormats.IsInputFormat(ip_e.FormatId))
			{
				// Answers with a single path produced by _GenerateInput for the requested format,
				// and marks the request handled before reporting it.
				ip_e.FilePaths = new String[] { _GenerateInput(ip_e.FormatId) };
				ip_e.Handled = true;
				PrintFormats.ReportInputProvided(ip_e);
			}
		}

		private unsafe void _HandleOutputApplied(Object ip_sender, JobOutputAppliedEventArgs ip_e)
		{
			// Events whose format fails IsOutputFormat are left untouched; matching ones pass
			// their paths and the title to the data set's callback.
			if (PrintFormats.IsOutputFormat(ip_e.FormatId))
			{
				DataSetUtilities.OutputFilesCallback(mp_data_set, ip_e.FormatId, ip_e.FilePaths, mp_title);
				ip_e.Handled = true;
			}
		}

		private unsafe void _DeleteTemporaryFiles()
		{
			// Destructs the vector's contents before freeing its 24-byte block.
			if (mp_temporary_files != null)
			{
				std.vector_String_p.Destruct(mp_temporary_files);
				NativeMemory.Delete(mp_temporary_files, 24ul);
			}
		}

		private void _Finalize()
		{
			Dispose();
		}

		public void Show()
		{
			IPrintDialog printDialog;

			// Both handlers are attached before the dialog opens, and the hub is disposed once
			// printDialog.Show returns.
			using (JobIOHub jobIOHub = new JobIOHub())
			{
				jobIOHub.InputRequested += new EventHandler<JobInputRequestedEventArgs>(_HandleInputRequested);
				jobIOHub.OutputApplied += new EventHandler<JobOutputAppliedEventArgs>(_HandleOutputApplied);

				printDialog = new PrintDialog
				{
					Title = mp_title,
					JobName = mp_job_name,
					QueueId = m_queue_id.ToString(),
					OutputDirectory = mp_output_directory
				};
				
				printDialog.Show();
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool i_disposing)
		{
			if (i_disposing)
			{
				_DeleteTemporaryFiles();
			}
			else
			{
				_Finalize();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
