/*
 * Splits one command telegram into fixed-size blocks that travel in successive interleaved status
 * telegrams, then rebuilds the answer from the blocks that come back. NewRequest fills the
 * outgoing blocks and enters SENDING, and GetNextTelegram builds the block for the current
 * counter. The caller advances cnt and moves the state to RECEIVING and then ANSWER_RECEIVED,
 * passing each answer block to PutAnswer. GetReceivedAnswerTelegram then joins the blocks back
 * into one answer.
 */
using System;

namespace CT
{
    public partial class SerialInterface
    {
        class InterleaveRequestBuffer_t
        {
            public E_INTERLEAVE_BUFF_STATE_t e_interleave_buff_state;
            public E_FNCID_t e_fncid;
            public byte cnt;
            /// <summary>
            /// Size of one block including its leading counter byte, so each block carries
            /// request_length - 1 payload bytes.
            /// </summary>
            public ushort request_length;
            public byte[][] dataBuff;
            public InterleaveRequestBuffer_t(ushort req_length)
            {
                e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.IDLE;
                e_fncid = E_FNCID_t.E_FNCID_STAT;
                cnt = 0;
                request_length = req_length;
                dataBuff = null;
            }
            public bool NewRequest(byte[] request)
            {
                if (request == null || request.Length < 3)
                    return (false);
                e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.SENDING;
                e_fncid = (E_FNCID_t)request[0];
                cnt = 0;

                // Ceiling division of the payload (the telegram without its function byte) by the
                // payload per block. With request_length 4 and a 10-byte request, 9 bytes need (9
                // + 2) / 3 = 3 blocks, and the unused tail of the last block stays zero.
                UInt16 requestNum = (UInt16)(((request.Length - 1) + (request_length - 2)) / (request_length - 1));

                dataBuff = new byte[requestNum][];
                for (int i = 0; i < requestNum; i++)
                {
                    dataBuff[i] = new byte[request_length - 1];
                }
                for (int i = 0; i < request.Length - 1; i++)
                {
                    dataBuff[(i / ((int)request_length - 1))][i % ((int)request_length - 1)] = request[i + 1];
                }
                return (true);
            }
            public byte[] GetNextTelegram()
            {
                byte[] telegram = new byte[0];
                if (e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.SENDING)
                {
                    telegram = new byte[request_length];
                    telegram[0] = cnt;
                    for (int i = 1; i < request_length; i++)
                    {
                        telegram[i] = dataBuff[cnt][i - 1];
                    }
                }
                else if (e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.RECEIVING)
                {
                    telegram = new byte[request_length];
                    // Bit 7 set in the counter byte marks a read-back slot, and the payload is
                    // left zero.
                    telegram[0] = (byte)(cnt | 0x80);
                    for (int i = 1; i < request_length; i++)
                    {
                        telegram[i] = 0;
                    }
                }
                return (telegram);
            }
            public void PutAnswer(byte[] answer)
            {
                if (cnt == 0)
                {
                    // On the first answer block, byte 0 holds the total answer length, and the
                    // number of blocks is derived from it before any block is stored. The first
                    // block's bytes are then stored like those of the later blocks.
                    UInt16 requestNum = (UInt16)(((answer[0] - 1) + (request_length - 1)) / (request_length - 1));
                    dataBuff = new byte[requestNum][];
                    for (int i = 0; i < requestNum; i++)
                    {
                        dataBuff[i] = new byte[request_length - 1];
                    }
                }
                for (int i = 0; i < request_length - 1; i++)
                {
                    dataBuff[cnt][i] = answer[i];
                }
            }
            public byte[] GetReceivedAnswerTelegram()
            {
                // The result length comes from the first payload byte of block 0. Byte 0 of the
                // result is the function ID with bit 7 cleared, and the rest is read block by
                // block starting from that same length byte.
                byte[] data = new byte[dataBuff[0][0]];
                data[0] = (byte)((byte)e_fncid & 0x7f);
                for (int i = 1; i < data.Length; i++)
                {
                    data[i] = dataBuff[(i - 1) / (request_length - 1)][(i - 1) % (request_length - 1)];
                }
                return (data);
            }

        }
    }
}
