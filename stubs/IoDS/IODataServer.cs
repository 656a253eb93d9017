// Stand-in for the controller's IO data server (IoDS.dll). It answers GUID requests as the
// unit's flash would: WRITE makes and keeps a new 16-byte GUID, READ gives the kept one back.
using System;
using System.Collections.Generic;
using System.Threading;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Utility;

namespace Link.Cob.NonSafe.IoDS
{
    /// <summary>
    /// Requests other than GUID requests get no reply. A READ before any WRITE answers
    /// GUID_FLASH_FAILED. Each reply reaches the sender later, on a thread-pool thread.
    /// </summary>
    public class IODataServer : IIODataServer
    {
        private static List<byte> storedGuid;

        public bool IsRunning { get; private set; }

        public void StartListening()
        {
            IsRunning = true;
        }

        public void StoplListening()
        {
            IsRunning = false;
        }

        public void AddIoDSRequestMsg(IIoDSMessage message)
        {
            IoDSRequestMessage request = (IoDSRequestMessage)message;
            if (request.IoDSMessageType != IoDSMessageTypes.GUID_REQUEST)
            {
                return;
            }
            IDataProvider response = new DataProvider();
            if ((GUIDOperations)request.RequestData["GUID_OPERATION"] == GUIDOperations.WRITE)
            {
                storedGuid = new List<byte>(Guid.NewGuid().ToByteArray());
                List<byte> requestGuid = request.RequestData["GUID"] as List<byte>;
                if (requestGuid != null)
                {
                    requestGuid.AddRange(storedGuid);
                }
                response["Response"] = IoDSErrors.WARMSTART_OPERATION_SUCCESS;
            }
            else if (storedGuid != null)
            {
                response["Response"] = IoDSErrors.OPERATION_SUCCESS;
                response["GUID"] = new List<byte>(storedGuid);
            }
            else
            {
                response["Response"] = IoDSErrors.GUID_FLASH_FAILED;
            }
            ThreadPool.QueueUserWorkItem(state => request.IExtCommunicationSource.OnOperationComplete(this, response));
        }
    }
}
