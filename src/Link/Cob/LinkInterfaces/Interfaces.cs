/*
 * Declares the contracts between the controller's components. Named values travel as
 * IDataProvider. The sender of a request implements IExternalCommunication and is told of the
 * outcome through OnOperationComplete, with the results in an IDataProvider. The service layers
 * expose start and stop, or listen, pairs for whoever runs them. Several interfaces declare no
 * members and serve only as types under which components are held.
 */
using System.Collections.Generic;

namespace Link.Cob.LinkInterfaces
{
    /// <summary>
    /// Named values handed between the components.
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// Values are untyped, so a reader must know the type stored under each key and cast it.
        /// The IO data server, for example, puts an IoDSErrors value under "Response" and a List of
        /// bytes under "GUID".
        /// </summary>
        object this[string name] { get; set; }
    }

    /// <summary>
    /// A message of the CCB message chain.
    /// </summary>
    public interface ICcbMessage
    {
        LinkCommandType LinkCommandType { get; set; }
        LinkCommandPriority LinkCommandPriority { get; set; }
        int CommandRetryCount { get; set; }
    }

    /// <summary>
    /// The sender of a request, told when the request is done.
    /// </summary>
    public interface IExternalCommunication
    {
        void OnOperationComplete(object sender, IDataProvider iResult);
    }

    /// <summary>
    /// A request to the IO data server.
    /// </summary>
    public interface IIoDSMessage
    {
    }

    public interface ICcbSelectionLayer
    {
        void Start();
        void Stop();
    }

    public interface ICcbDataClient
    {
        void StartListening();
        void StoplListening();
    }

    public interface ISystemImageManager
    {
        void StartSystemPoll();
        void StopSystemPoll();
    }

    public interface ICobDataServer
    {
        byte[] GetMacID();
        bool AddCobEvent(IDataProvider eventData);
    }

    public interface IIODataServer
    {
        void StartListening();
        void StoplListening();
        void AddIoDSRequestMsg(IIoDSMessage message);
    }

    public interface ICobDeviceSettingsAL
    {
        void SetWebDefaultPath();
        void ReadWebCertificate();
    }

    public interface IWsMbsAL
    {
        void StartListening();
        void StoplListening();
    }

    public interface IPcSwAL
    {
        void StartListening();
        void StoplListening();
    }

    public interface ICobProcessImageAccessLayer
    {
    }

    public interface IEthernetSettingsAL
    {
    }

    public interface ILanguageSettingsAL
    {
    }

    public interface IBacklightSettingsAL
    {
    }

    public interface IApplicationManager
    {
    }

    public interface IAlphaNumericKeyPad
    {
    }
}
