/*
 * Moves a message one step along a fixed chain of types: CcbDCRequestMessage, then
 * CcbSLRequestMessage, CcbDriverMessage, CcbSLResponseMessage and CcbDCResponseMessage. Each step
 * builds a new object of the next type and copies selected properties across. Passing each result
 * back in walks the whole chain. A null return means the chain has ended, the input type was not
 * recognised, or an error was logged.
 */
using System;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    public static class CcbNonSafeMessageBuilder
    {
        /// <summary>
        /// Matching uses the exact runtime type, so a subclass of any listed type matches no branch
        /// and yields null, as does a CcbDCResponseMessage. A null argument makes GetType throw;
        /// the catch logs it and null is returned.
        /// </summary>
        public static ICcbMessage GetNextICcbMessage(ICcbMessage ccbMessage)
        {
            ICcbMessage returnMessage = null;
            try
            {
                Type inputType = ccbMessage.GetType();

                if (inputType == typeof(CcbDCRequestMessage))
                {
                    CcbDCRequestMessage dcRequest = (CcbDCRequestMessage)ccbMessage;
                    CcbSLRequestMessage newMessage = new CcbSLRequestMessage();
                    newMessage.TimingExpectation = dcRequest.TimingExpectation;
                    // AddRange copies the bytes into the new message's own list, so later edits to
                    // the earlier list do not reach it. IExtCommunicationSource, by contrast, is
                    // shared as the same object reference.
                    newMessage.ApduRequest.AddRange(dcRequest.ApduRequest);
                    newMessage.IExtCommunicationSource = dcRequest.IExtCommunicationSource;
                    newMessage.LinkCommandType = dcRequest.LinkCommandType;
                    newMessage.WebRequestID = dcRequest.WebRequestID;
                    newMessage.CommandRetryCount = dcRequest.CommandRetryCount;
                    newMessage.LinkCommandPriority = dcRequest.LinkCommandPriority;
                    returnMessage = newMessage;
                }
                else if (inputType == typeof(CcbSLRequestMessage))
                {
                    CcbSLRequestMessage slRequest = (CcbSLRequestMessage)ccbMessage;
                    // No FrameCounter is copied, so the driver message keeps its default of 0
                    // unless it is set before CreateCcbDriverRequestFrame runs.
                    CcbDriverMessage newMessage = new CcbDriverMessage();
                    newMessage.TimingExpectation = slRequest.TimingExpectation;
                    newMessage.SourceAddress = slRequest.SourceAddress;
                    newMessage.RequestType = slRequest.RequestType;
                    newMessage.ApduRequest.AddRange(slRequest.ApduRequest);
                    newMessage.CcbSLMessageSource = slRequest.CcbSLMessageSource;
                    newMessage.IExtCommunicationSource = slRequest.IExtCommunicationSource;
                    newMessage.LinkCommandType = slRequest.LinkCommandType;
                    newMessage.WebRequestID = slRequest.WebRequestID;
                    newMessage.CommandRetryCount = slRequest.CommandRetryCount;
                    newMessage.LinkCommandPriority = slRequest.LinkCommandPriority;
                    returnMessage = newMessage;
                }
                else if (inputType == typeof(CcbDriverMessage))
                {
                    CcbDriverMessage driverMessage = (CcbDriverMessage)ccbMessage;
                    // The response steps carry CcbSLFunResult and ApduResponse but not
                    // ApduRequest. TimingExpectation and CommandRetryCount are not copied beyond
                    // the driver message.
                    CcbSLResponseMessage newMessage = new CcbSLResponseMessage();
                    newMessage.CcbSLFunResult = driverMessage.CcbSLFunResult;
                    newMessage.SourceAddress = driverMessage.SourceAddress;
                    newMessage.ApduResponse.AddRange(driverMessage.ApduResponse);
                    newMessage.IExtCommunicationSource = driverMessage.IExtCommunicationSource;
                    newMessage.LinkCommandType = driverMessage.LinkCommandType;
                    newMessage.WebRequestID = driverMessage.WebRequestID;
                    newMessage.LinkCommandPriority = driverMessage.LinkCommandPriority;
                    returnMessage = newMessage;
                }
                else if (inputType == typeof(CcbSLResponseMessage))
                {
                    CcbSLResponseMessage slResponse = (CcbSLResponseMessage)ccbMessage;
                    // SourceAddress is not copied into the DC response. It receives only the
                    // result, the payload, the communication source, the command type, the request
                    // ID and the priority.
                    CcbDCResponseMessage newMessage = new CcbDCResponseMessage();
                    newMessage.CcbSLFunResult = slResponse.CcbSLFunResult;
                    newMessage.ApduResponse.AddRange(slResponse.ApduResponse);
                    newMessage.IExtCommunicationSource = slResponse.IExtCommunicationSource;
                    newMessage.LinkCommandType = slResponse.LinkCommandType;
                    newMessage.WebRequestID = slResponse.WebRequestID;
                    newMessage.LinkCommandPriority = slResponse.LinkCommandPriority;
                    returnMessage = newMessage;
                }
                else if (inputType == typeof(CcbDCResponseMessage))
                {
                    //DC_DRIVER CHAIN ENDS HERE 
                } 
            }
            catch (Exception ex) 
            {
                LinkTraceLog.WriteLine("CcbNonSafeMessageBuilder.GetNextICcbMessage"+ex.Message + ex.StackTrace);
            }
            return returnMessage;
        }
    }
}
