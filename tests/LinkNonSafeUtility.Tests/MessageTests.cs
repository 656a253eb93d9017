/*
 * Tests how the message builder walks a request through each message type and back, and how a
 * CcbDriverMessage frames a request and checks a reply. One test passes a CcbDCRequestMessage
 * through every hop to the final response. It checks that the payload, ID and priority survive
 * each hop. The other two build and parse driver frames, including image-poll replies made of
 * blocks that each carry their own CRC.
 */
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Utility;
using Xunit;

namespace LinkNonSafeUtility.Tests
{
    public class MessageTests
    {
        [Fact]
        public void RequestTravelsTheWholeChainAndEnds()
        {
            // The ID and priority set here are checked again on the final response, so every hop
            // of the chain must carry them along.
            var request = new CcbDCRequestMessage { WebRequestID = 42, LinkCommandPriority = LinkCommandPriority.Low };
            request.ApduRequest.AddRange(new byte[] { 1, 2, 3 });

            // Each call to GetNextICcbMessage takes one step: CcbDCRequestMessage,
            // CcbSLRequestMessage, CcbDriverMessage, CcbSLResponseMessage, then
            // CcbDCResponseMessage. The casts fail if the builder returns any other type. The SL
            // request starts with a retry count of 3.
            var sl = (CcbSLRequestMessage)CcbNonSafeMessageBuilder.GetNextICcbMessage(request);
            Assert.Equal(new byte[] { 1, 2, 3 }, sl.ApduRequest);
            Assert.Equal(3, sl.CommandRetryCount);
            var driver = (CcbDriverMessage)CcbNonSafeMessageBuilder.GetNextICcbMessage(sl);
            Assert.Equal(new byte[] { 1, 2, 3 }, driver.ApduRequest);
            // The driver's reply bytes and result are filled in here by hand. The two response
            // hops must then carry them up unchanged.
            driver.ApduResponse.AddRange(new byte[] { 9, 8 });
            driver.CcbSLFunResult = CcbSLFunctionResult.Success;
            var slResponse = (CcbSLResponseMessage)CcbNonSafeMessageBuilder.GetNextICcbMessage(driver);
            var dcResponse = (CcbDCResponseMessage)CcbNonSafeMessageBuilder.GetNextICcbMessage(slResponse);

            Assert.Equal(new byte[] { 9, 8 }, dcResponse.ApduResponse);
            Assert.Equal(42, dcResponse.WebRequestID);
            Assert.Equal(LinkCommandPriority.Low, dcResponse.LinkCommandPriority);
            // The DC response ends the chain, so the builder gives null for it.
            Assert.Null(CcbNonSafeMessageBuilder.GetNextICcbMessage(dcResponse));
        }

        [Fact]
        public void DriverFrameRoundTripAndCorruptFrame()
        {
            // A 4-byte payload framed by CreateCcbDriverRequestFrame grows to 13 bytes, and byte 2
            // of the frame holds that total length, 13.
            var request = new CcbDriverMessage { FrameCounter = 7, SourceAddress = SourceTypes.Pcial, RequestType = RequestType.Write };
            request.ApduRequest.AddRange(new byte[] { 0x10, 0x20, 0x30, 0x40 });
            request.CreateCcbDriverRequestFrame();
            Assert.Equal(13, request.ApduRequest.Count);
            Assert.Equal(13, request.ApduRequest[2]);

            var reply = new CcbDriverMessage();
            // Parsing the request frame as a reply, with false for the non-image-poll path,
            // returns the same 4 payload bytes and sets Success.
            Assert.True(reply.ParseCcbDriverResponseFrame(new List<byte>(request.ApduRequest), false));
            Assert.Equal(new byte[] { 0x10, 0x20, 0x30, 0x40 }, reply.ApduResponse);
            Assert.Equal(CcbSLFunctionResult.Success, reply.CcbSLFunResult);

            var corrupt = new List<byte>(request.ApduRequest);
            // Inverting every bit of byte 8 must make the check fail: the parse returns false and
            // records Failure.
            corrupt[8] ^= 0xFF;
            var refused = new CcbDriverMessage();
            Assert.False(refused.ParseCcbDriverResponseFrame(corrupt, false));
            Assert.Equal(CcbSLFunctionResult.Failure, refused.CcbSLFunResult);
        }

        [Fact]
        public void ImagePollReplyNeedsEveryBlockCrc()
        {
            // The eleven blocks below are contiguous and end at 1664 + 130 = 1794. They fill the
            // buffer except its last 7 bytes, which stay zero.
            var reply = new List<byte>(new byte[7 + 1794]);
            // Blocks as CcbDriverMessage lays them out, each ending in its CRC-16/CCITT.
            int[][] blocks = { new[] { 0, 270 }, new[] { 270, 130 }, new[] { 400, 130 }, new[] { 530, 130 }, new[] { 660, 130 },
                new[] { 790, 194 }, new[] { 984, 194 }, new[] { 1178, 194 }, new[] { 1372, 194 }, new[] { 1566, 98 }, new[] { 1664, 130 } };
            foreach (int[] block in blocks)
            {
                // Each block's CRC covers every byte but its own last two. It starts at 0xFFFF,
                // shifts most significant bit first with polynomial 0x1021 and has no final XOR.
                // Payload bytes get the low byte of their index.
                ushort crc = 0xFFFF;
                for (int i = block[0]; i < block[0] + block[1] - 2; i++)
                {
                    reply[i] = (byte)i;
                    crc ^= (ushort)(reply[i] << 8);
                    for (int bit = 0; bit < 8; bit++)
                        crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
                // The CRC is stored high byte first.
                reply[block[0] + block[1] - 2] = (byte)(crc >> 8);
                reply[block[0] + block[1] - 1] = (byte)crc;
            }
            Assert.True(new CcbDriverMessage().ParseCcbDriverResponseFrame(new List<byte>(reply), true));

            // Byte 1700 lies in the last block (1664 to 1793), so one flipped bit there is enough
            // to refuse the whole reply.
            reply[1700] ^= 1;
            Assert.False(new CcbDriverMessage().ParseCcbDriverResponseFrame(reply, true));
            // A reply of only 12 zero bytes is still accepted with the image-poll flag set.
            Assert.True(new CcbDriverMessage().ParseCcbDriverResponseFrame(new List<byte>(new byte[12]), true));
        }
    }
}
