using System;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Advances a message one step along the chain: DC request, SL request, driver message, SL
    /// response, DC response. The DC response is the last link, so it yields null.
    /// </summary>
    public static class CcbNonSafeMessageBuilder
    {
        /// <summary>
        /// Returns null when the chain has ended, when the input's type is not in the chain, or
        /// when a copy step throws; the exception is only logged, so callers must check for null.
        /// </summary>
        public static ICcbMessage GetNextICcbMessage(ICcbMessage ccbMessage)
        {
            ICcbMessage returnMessage = null;
            try
            {
                // The type is compared exactly, so a subclass of any chain message matches no
                // branch and yields null.
                Type inputType = ccbMessage.GetType();

                if (inputType == typeof(CcbDCRequestMessage))
                {
                    CcbSLRequestMessage newMessage = new CcbSLRequestMessage();
                    newMessage.TimingExpectation = ((CcbDCRequestMessage)ccbMessage).TimingExpectation;
                    // ApduRequest is appended to the new message's own list, so the input list
                    // object is not shared with the new message.
                    newMessage.ApduRequest.AddRange(((CcbDCRequestMessage)ccbMessage).ApduRequest);
                    newMessage.IExtCommunicationSource = ((CcbDCRequestMessage)ccbMessage).IExtCommunicationSource;
                    newMessage.LinkCommandType = ((CcbDCRequestMessage)ccbMessage).LinkCommandType;
                    newMessage.WebRequestID = ((CcbDCRequestMessage)ccbMessage).WebRequestID;
                    newMessage.CommandRetryCount = ((CcbDCRequestMessage)ccbMessage).CommandRetryCount;
                    newMessage.LinkCommandPriority = ((CcbDCRequestMessage)ccbMessage).LinkCommandPriority;
                    returnMessage = newMessage;
                }
                else if (inputType == typeof(CcbSLRequestMessage))
                {
                    // Only this step carries SourceAddress, RequestType and CcbSLMessageSource
                    // forward; the driver frame header is built from SourceAddress and
                    // RequestType.
                    CcbDriverMessage newMessage = new CcbDriverMessage();
                    newMessage.TimingExpectation = ((CcbSLRequestMessage)ccbMessage).TimingExpectation;
                    newMessage.SourceAddress = ((CcbSLRequestMessage)ccbMessage).SourceAddress;
                    newMessage.RequestType = ((CcbSLRequestMessage)ccbMessage).RequestType;
                    newMessage.ApduRequest.AddRange(((CcbSLRequestMessage)ccbMessage).ApduRequest);
                    newMessage.CcbSLMessageSource = ((CcbSLRequestMessage)ccbMessage).CcbSLMessageSource;
                    newMessage.IExtCommunicationSource = ((CcbSLRequestMessage)ccbMessage).IExtCommunicationSource;
                    newMessage.LinkCommandType = ((CcbSLRequestMessage)ccbMessage).LinkCommandType;
                    newMessage.WebRequestID = ((CcbSLRequestMessage)ccbMessage).WebRequestID;
                    newMessage.CommandRetryCount = ((CcbSLRequestMessage)ccbMessage).CommandRetryCount;
                    newMessage.LinkCommandPriority = ((CcbSLRequestMessage)ccbMessage).LinkCommandPriority;
                    returnMessage = newMessage;
                }
                else if (inputType == typeof(CcbDriverMessage))
                {
                    // From the driver step on, request-side fields such as TimingExpectation and
                    // CommandRetryCount are no longer copied, and the response payload goes in
                    // ApduResponse.
                    CcbSLResponseMessage newMessage = new CcbSLResponseMessage();
                    newMessage.CcbSLFunResult = ((CcbDriverMessage)ccbMessage).CcbSLFunResult;
                    newMessage.SourceAddress = ((CcbDriverMessage)ccbMessage).SourceAddress;
                    newMessage.ApduResponse.AddRange(((CcbDriverMessage)ccbMessage).ApduResponse);
                    newMessage.IExtCommunicationSource = ((CcbDriverMessage)ccbMessage).IExtCommunicationSource;
                    newMessage.LinkCommandType = ((CcbDriverMessage)ccbMessage).LinkCommandType;
                    newMessage.WebRequestID = ((CcbDriverMessage)ccbMessage).WebRequestID;
                    newMessage.LinkCommandPriority = ((CcbDriverMessage)ccbMessage).LinkCommandPriority;
                    returnMessage = newMessage;
                }
                else if (inputType == typeof(CcbSLResponseMessage))
                {
                    CcbDCResponseMessage newMessage = new CcbDCResponseMessage();
                    newMessage.CcbSLFunResult = ((CcbSLResponseMessage)ccbMessage).CcbSLFunResult;
                    newMessage.ApduResponse.AddRange(((CcbSLResponseMessage)ccbMessage).ApduResponse);
                    newMessage.IExtCommunicationSource = ((CcbSLResponseMessage)ccbMessage).IExtCommunicationSource;
                    newMessage.LinkCommandType = ((CcbSLResponseMessage)ccbMessage).LinkCommandType;
                    newMessage.WebRequestID = ((CcbSLResponseMessage)ccbMessage).WebRequestID;
                    newMessage.LinkCommandPriority = ((CcbSLResponseMessage)ccbMessage).LinkCommandPriority;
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
