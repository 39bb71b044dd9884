/*
 * Builds an ImportOperation for either the import or the second processor id; any other id raises
 * ProcessorNotFoundException, and a null context raises ArgumentNullException.
 */
using System;

using Nordeno.PluginSystem.Plugin;

namespace Magics.Launcher.Plugin {
	public sealed class ProcessorFactory : IProcessorFactory
	{
		public IProcessor CreateProcessor(IProcessorContext context)
		{
			if (context == null)
				throw new ArgumentNullException("context");
			if (context.ProcessorId == ImportOperation.ProcessorId ||
				context.ProcessorId == ImportOperation.MelderenProcessorId)
				return new ImportOperation();
			throw new ProcessorNotFoundException();
		}
	}
}
