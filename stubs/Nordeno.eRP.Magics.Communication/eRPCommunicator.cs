// Stand-in for the eRP communication library (Nordeno.eRP.Magics.Communication), not the real
// library: no eRP server is reached. The communicator only traces that it is opened for a client and
// disposed; whoever plays the server calls the IServiceCallback members directly.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Threading;

namespace Nordeno.eRP.Magics.Communication
{
    public class eRPCommunicator : IDisposable
    {
        public eRPCommunicator(ServiceV90.IServiceCallback callback, Dispatcher dispatcher)
        {
            Trace.WriteLine(string.Format("eRP communicator: opened for {0}", callback == null ? "no client" : callback.GetType().FullName));
        }

        public void Dispose()
        {
            Trace.WriteLine("eRP communicator: disposed");
        }
    }
}

namespace Nordeno.eRP.Magics.Communication.ServiceV90
{
    /// <summary>
    /// What the eRP server asks of its client.
    /// </summary>
    public interface IServiceCallback
    {
        void OnPartCommitted(int id, string guid, string path, long syncObject);
        void LoadParts(List<PartInfo> partList, PartLoadSetting scene, PartMemorySetting memoryMode);
        void LoadPlatform(PlatformInfo info);
        void OnPlatformCommitted(int id, long syncObject);
        void BringWindowToFront();
        string GetClientInfo();
        void SelectParts(List<Guid> guidList);
        void SelectVirtualParts(List<Guid> guidList);
    }

    public class PartInfo
    {
        public string File { get; set; }
    }

    public class PlatformInfo
    {
        public string PlatformFile { get; set; }
    }

    public enum PartLoadSetting
    {
        CurrentScene,
        NewScene
    }

    public enum PartMemorySetting
    {
        InMemory,
        OnDisk
    }
}
