using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Magics.Launcher.IO
{
    [DataContract]
    public struct MagicsIOServerSendResult
    {
        [DataMember]
        public bool Result { get; set; }
    }

    [DataContract]
    public struct MagicsIOServerSendParameters
    {
        /// <summary>
        /// A null Files value is serialized as-is.
        /// </summary>
        [DataMember]
        public IEnumerable<string> Files { get; set; }
    }

    public class Utils
    {
        public static NetNamedPipeBinding CreateBinding()
        {
            var binding = new NetNamedPipeBinding();
            // Use infinite receive timeout, otherwise dropped sessions will throw a TimeoutException
            binding.TransferMode = TransferMode.Buffered;
            // The receive timeout is what closes an idle session, so MaxValue keeps a session open
            // with no time limit instead of faulting it.
            binding.ReceiveTimeout = System.TimeSpan.MaxValue;
            binding.Security.Mode = NetNamedPipeSecurityMode.None;
            binding.MaxBufferSize = 10 * 1024 * 1024;
            // A buffered message must fit in the buffer, so both limits share the 10 MiB (10 *
            // 1024 * 1024 = 10485760 bytes) value.
            binding.MaxReceivedMessageSize = binding.MaxBufferSize;
            // Strings longer than the default reader quota would fail to deserialize even within
            // the message limit.
            binding.ReaderQuotas.MaxStringContentLength = binding.MaxBufferSize;
            return binding;
        }

        public static EndpointAddress CreateEndpointAddress(string pid)
        {
            return new EndpointAddress(CreateEndpointAddressString(pid));
        }

        public static string CreateEndpointAddressString(string pid)
        {
            return "net.pipe://localhost/Magics" + pid;
        }
    }


    [ServiceContract]
    public interface IMagicsIOServer
    {
        // Can be used to time the server startup
        [OperationContract]
        string Bar();

        // To prevent connections accidently being opened to wrong service instances
        [OperationContract]
        bool CheckInstance(string instance_hash);

        // Send a file to the MAGICS service. (e.g. streaming the WIND file while it is being transfered by ftp) 
        // For this to work, MAGICS should already be waiting for the file by using whatever command (e.g. streaming netcdf setting)
        // If not used, MAGICS will "miss" the file/wind field (could not have been read already)
        [OperationContract]
        bool SendFile(string filename);

        /// <summary>
        /// Send multiple files.
        /// </summary>
        [OperationContract]
        MagicsIOServerSendResult Send(MagicsIOServerSendParameters parameters);
    }
}
