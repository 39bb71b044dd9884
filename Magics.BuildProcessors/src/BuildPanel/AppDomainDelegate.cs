/*
 * Holds a native processor-executor pointer alongside a managed delegate bound to
 * _CallProcessorExecute. That delegate takes a pointer to a native string holding the output
 * directory.
 */
using System;
using Magics.BuildProcessors;

namespace BuildPanel
{
	internal partial class AppDomainDelegate
	{
		private unsafe IProcessorExecutor* m_processor_executor;
		private AppDomainDelegate.Delegate mp_delegate;

		unsafe public AppDomainDelegate(IProcessorExecutor* i_processor_executor)
		{
			m_processor_executor = i_processor_executor;
			// Storing the delegate in a field keeps it reachable for as long as this object lives.
			mp_delegate = new AppDomainDelegate.Delegate(_CallProcessorExecute);
		}

		unsafe private delegate void Delegate(std.basic_string_char_std_char_traits_char_std_allocator_char_p_* ip_output_directory);
	}
}
