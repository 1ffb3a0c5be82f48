/*
 * Splits one request into fixed-size telegrams for sending and joins the answer chunks back into
 * one message. NewRequest cuts everything after the function byte into chunks of request_length -
 * 1 bytes. GetNextTelegram builds the telegram for chunk cnt, PutAnswer stores an answer chunk at
 * cnt, and GetReceivedAnswerTelegram joins the chunks. None of these methods advances cnt or
 * leaves the sending state, so the caller does both between calls.
 */
namespace SolvoTra.SerialInterface
{
    class InterleaveRequestBuffer_t
    {
        public E_INTERLEAVE_BUFF_STATE_t e_interleave_buff_state;
        public E_FNCID_t e_fncid;
        public byte cnt;
        public ushort request_length;
        public byte[][] dataBuff;

        public bool NewRequest(byte[] request)
        {
            if ((request == null) || (request.Length < 3))
            {
                return false;
            }

            e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.SENDING;
            e_fncid = (E_FNCID_t)(request[0]);
            cnt = 0;
            // This is the payload length divided by the chunk size, rounded up. With
            // request_length 4 and an 8-byte request, (7 + 2) / 3 = 3 telegrams, and the last two
            // slots stay zero. request_length must be at least 2, or the division fails.
            ushort number_of_telegrams = (ushort)((request.Length - 1 + request_length - 2) / (request_length - 1));
            dataBuff = new byte[number_of_telegrams][];

            for (int i = 0; i < number_of_telegrams; i++)
            {
                dataBuff[i] = new byte[request_length - 1];
            }
            for (int i = 0; i < request.Length - 1; i++)
            {
                dataBuff[i / (request_length - 1)][i % (request_length - 1)] = request[i + 1];
            }

            return true;
        }

        public byte[] GetNextTelegram()
        {
            byte[] result = new byte[0];
            if (e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.SENDING)
            {
                result = new byte[request_length];
                result[0] = (byte)(cnt | 0);
                for (int i = 1; i < request_length; i++)
                {
                    result[i] = dataBuff[cnt][i - 1];
                }
            }
            else if (e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.RECEIVING)
            {
                result = new byte[request_length];
                // Receiving telegrams carry only the counter with the top bit set, plus zero
                // padding. Any state other than sending or receiving yields an empty array.
                result[0] = (byte)(cnt | 0x80);
                for (int i = 1; i < request_length; i++)
                {
                    result[i] = 0;
                }
            }
            return result;
        }

        public void PutAnswer(byte[] answer)
        {
            if (cnt == 0)
            {
                // The total answer length comes from the first byte of the first answer. For
                // example, 7 with request_length 4 gives (6 + 3) / 3 = 3 chunks.
                ushort number_of_telegrams = (ushort)((answer[0] - 1 + request_length - 1) / (request_length - 1));
                dataBuff = new byte[number_of_telegrams][];
                for (int i = 0; i < number_of_telegrams; i++)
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
            // The first stored byte sets the result length. Byte 0 becomes the request's function
            // code with the top bit cleared, and bytes from 1 on are the stored chunks in order,
            // starting with that length byte itself.
            byte[] result = new byte[dataBuff[0][0]];
            result[0] = (byte)((byte)e_fncid & 0x7F);
            for (int i = 1; i < result.Length; i++)
            {
                result[i] = dataBuff[(i - 1) / (request_length - 1)][(i - 1) % (request_length - 1)];
            }
            return result;
        }

        public InterleaveRequestBuffer_t(ushort req_length)
        {
            e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.IDLE;
            e_fncid = E_FNCID_t.E_FNCID_STAT;
            cnt = 0;
            request_length = req_length;
            dataBuff = null;
        }
    }
}
