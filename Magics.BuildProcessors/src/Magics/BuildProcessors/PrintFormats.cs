using System;
using System.Diagnostics;
using System.Linq;
using Print3d;

namespace Magics.BuildProcessors
{
	/// <summary>
	/// Magics' side of the job formats: the input formats it writes from a data set for a build
	/// processor, and the output formats it takes back into the data set.
	/// </summary>
	internal static class PrintFormats
	{
		private static readonly Guid m_stl = new Guid("f0000000-0000-4000-8000-000000000001");
		private static readonly Guid m_build_file = new Guid("f0000000-0000-4000-8000-000000000010");

		public static bool IsInputFormat(Guid i_format_id)
		{
			return i_format_id == m_stl;
		}

		public static bool IsOutputFormat(Guid i_format_id)
		{
			return i_format_id == m_build_file;
		}

		public static void ReportInputProvided(JobInputRequestedEventArgs ip_e)
		{
			Trace.WriteLine(String.Format("Input provided in format {0}: {1}", ip_e.FormatId, String.Join(", ", ip_e.FilePaths.ToArray())));
		}
	}
}
