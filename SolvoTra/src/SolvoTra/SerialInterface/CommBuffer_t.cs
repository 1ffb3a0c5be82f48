using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolvoTra.SerialInterface
{
    /// <summary>
    /// Data structure of Communication buffer.
    /// </summary>
    class CommBuffer_t
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommBuffer_t"/> class.
        /// </summary>
        public CommBuffer_t()
        {
        }

        public int numOfBytes = 0; //!< Number of bytes in answerBuffer. Calculated during CRC check.
        public List<byte> answerBuffer = new List<byte>(); //!< Received Data from Serial Port with ReadByte() function. This variable is updated by AnalyzeAnswer() function as soon as AnswerBuffer contains the right telegram.
        public List<byte> telegramBuffer = new List<byte>(); //!< Send Data to Serial Port with WriteByte() function.
        public List<Request_t> commandBuffer = new List<Request_t>();
        public uint sentTelegrams = 0; //!< How many telegrams were sent to device?
        public uint receivedTelegrams = 0; //!< How many anwsers were received from device?
        public bool isAnswerReceived = false; //!< has a answer been received.

        /// <summary>
        /// Clears the incoming buffer and resets the received flag.
        /// </summary>
        public void clearIncomingBuffer()
        {
            numOfBytes = 0;
            answerBuffer.Clear();
            isAnswerReceived = false;
        }

        /// <summary>
        /// Function to check cyclic redundancy check is valid.
        /// </summary>
        /// <returns>True or false true when CRC succeeded.</returns>
        /// <remarks>
        /// bitwise XOR over whole message including FnKey.
        /// numOfBytes is forwarded via the function. Use "isAnswerReceived" to learn if a new telegram
        /// has been received.
        /// </remarks>
        public bool crcCheck()
        {
            // A reply needs at least 3 bytes, and byte 1 and byte 2 must not both be zero.
            if (isAnswerReceived && (answerBuffer.Count >= 3) && ((answerBuffer[1] != 0) || (answerBuffer[2] != 0)))
            {
                byte tmpCRCcheck = 0;
                bool txRequest = true; // all bytes are equal
                // Byte 1 holds the length; a value of 0, 1 or 2 means the length is instead a
                // 16-bit big-endian value in bytes 2 and 3.
                numOfBytes = answerBuffer[1];

                if (numOfBytes <= 2)
                {
                    if (answerBuffer.Count >= 4)
                    {
                        numOfBytes = answerBuffer[2];
                        // For example, bytes 2 and 3 of 0x01 and 0x04 give 0x0104, which is 260.
                        numOfBytes <<= 8;
                        numOfBytes += answerBuffer[3];
                    }
                    else
                    {
                        return false;
                    }
                }

                // If the stated length is larger than the bytes received so far, the frame is
                // incomplete and the method returns false.
                if (numOfBytes <= answerBuffer.Count)
                {

                    for (int i = 0; i < numOfBytes; i++)
                    {
                        // The XOR covers every counted byte, including the checksum byte, so a
                        // valid frame gives 0.
                        tmpCRCcheck ^= answerBuffer[i];

                        // Is it a response. Check for Tx request. Byte[i] == Byte[i-1]
                        if (i > 0)
                        {
                            if (answerBuffer[i] != answerBuffer[i - 1])
                            {
                                txRequest = false;
                            }
                        }
                    }
                    // A frame whose counted bytes are all equal is rejected even when its XOR is
                    // 0.
                    if ((tmpCRCcheck == 0) && (txRequest == false))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Function to check that function key (FuncID) of answer message is the same as the 
        /// function key of send message.
        /// </summary>
        /// <param name="sentFuncID">FuncID of sent message.</param>
        /// <returns>true or false</returns>
        public bool fncidCheck(byte sentFuncID)
        {
            // The answer buffer must hold at least one byte, or this indexing throws.
            if (answerBuffer[0] == sentFuncID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
