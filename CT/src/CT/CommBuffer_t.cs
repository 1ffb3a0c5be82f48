/*
 * Holds the receive and transmit state for one link to the gateway. It keeps the bytes collected
 * for the current answer, a queue of command telegrams waiting to be sent, telegram counters, and
 * a flag that the receive paths set once an answer looks complete. crcCheck validates that answer:
 * it reads the length declared in the answer header and XOR-folds that many bytes, which must come
 * to zero without all of them being equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CT
{
    public partial class SerialInterface
    {
        /// <summary>
        /// Buffers incoming and outgoing telegrams.
        /// </summary>
        class CommBuffer_t
        {
            /// <summary>
            /// Count of answer bytes. The receive paths add to it or set it, and crcCheck
            /// overwrites it with the length declared in the answer header.
            /// </summary>
            public int numOfBytes = 0;
            public List<byte> answerBuffer = new List<byte>();
            public List<byte> telegramBuffer = new List<byte>();
            public List<byte[]> commandBuffer = new List<byte[]>();
            public UInt32 sentTelegrams = 0;
            public UInt32 receivedTelegrams = 0;
            public bool isAnswerReceived = false;
            //index 0 cmd
            //index 1 length
            //others variable

            public void clearIncomingBuffer()
            {
                this.numOfBytes = 0;
                this.answerBuffer.Clear();
                this.isAnswerReceived = false;
            }
            /// <summary>
            /// Takes the length from byte 1, or from bytes 2 and 3 as a big-endian word when byte 1
            /// is 0, 1 or 2; for example 0x01 0x01 0x2C gives 300. The XOR runs over that many
            /// bytes, including the trailing checksum, so a well-formed telegram folds to zero. An
            /// answer shorter than its declared length fails.
            /// </summary>
            public bool crcCheck()
            {
                bool returnValue;
                byte result = 0;
                bool uniformAnswer = true;
                // Over TCP/IP with 8 ports, or with the port count still 0, the check is skipped
                // and any answer passes.
                if ((_masterInfo.numOfPorts == 8 || _masterInfo.numOfPorts == 0) && _isTCPIP)
                {
                    return true;
                }
                if (!this.isAnswerReceived || this.answerBuffer.Count < 3 || (this.answerBuffer[1] == 0x00 && this.answerBuffer[2] == 0x00))
                {
                    returnValue = false;
                }
                else
                {
                    this.numOfBytes = this.answerBuffer[1];
                    if (this.numOfBytes <= 2)
                    {
                        if (this.answerBuffer.Count >= 4)
                        {
                            this.numOfBytes = this.answerBuffer[2];
                            this.numOfBytes <<= 8;
                            this.numOfBytes += this.answerBuffer[3];
                        }
                        else return false;
                    }
                    if (this.numOfBytes <= this.answerBuffer.Count)
                    {
                        for (int i = 0; i < this.numOfBytes; i++)
                        {
                            result = (Byte)(result ^ this.answerBuffer[i]);
                            if (i > 0)
                            {
                                if (this.answerBuffer[i] != this.answerBuffer[i - 1])
                                {
                                    uniformAnswer = false;
                                }
                            }
                        }
                        // A run of identical bytes can also fold to zero and is rejected here. For
                        // example 04 04 04 04 declares length 4 and XORs to 0, but it is uniform.
                        if (result == 0x00 && !uniformAnswer)
                        {
                            returnValue = true;
                        }
                        else
                        {
                            returnValue = false;
                        }
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
                return returnValue;
            }

        }
    }
}
