// Stand-in for the plug-in host's side of Nordeno.PluginSystem (not the real host): the interfaces
// a processor plug-in is called through, and the host's plain implementations of them that hand
// a processor id and a property collection in.
using System;
using System.Collections.Generic;

namespace Nordeno.PluginSystem
{
    public interface IPropertyCollection
    {
    }

    public interface IObjectReader<out T> : IDisposable
    {
        T Target { get; }
    }

    public interface IProcessContext
    {
        IObjectReader<IPropertyCollection> ReadProperties();
    }

    /// <summary>
    /// Property values are strings or nested collections, keyed by property name.
    /// </summary>
    public sealed class PropertyCollection : Dictionary<string, object>, IPropertyCollection
    {
    }

    public sealed class ProcessContext : IProcessContext
    {
        private readonly IPropertyCollection _properties;

        public ProcessContext(IPropertyCollection properties)
        {
            _properties = properties;
        }

        public IObjectReader<IPropertyCollection> ReadProperties()
        {
            return new ObjectReader<IPropertyCollection>(_properties);
        }

        private sealed class ObjectReader<T> : IObjectReader<T>
        {
            public ObjectReader(T target)
            {
                Target = target;
            }

            public T Target { get; private set; }

            public void Dispose()
            {
                Target = default(T);
            }
        }
    }
}

namespace Nordeno.PluginSystem.Plugin
{
    public interface IProcessor
    {
        IAsyncResult BeginProcess(IProcessContext processContext, AsyncCallback asyncCallback, object asyncState);

        void EndProcess(IAsyncResult asyncResult);
    }

    public interface IProcessorContext
    {
        Guid ProcessorId { get; }
    }

    public interface IProcessorFactory
    {
        IProcessor CreateProcessor(IProcessorContext context);
    }

    public sealed class ProcessorContext : IProcessorContext
    {
        public ProcessorContext(Guid processorId)
        {
            ProcessorId = processorId;
        }

        public Guid ProcessorId { get; private set; }
    }

    public class ProcessorNotFoundException : Exception
    {
    }
}
