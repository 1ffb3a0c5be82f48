/*
 * Packages the outcome of one request for a port: the answer kind, the error and additional codes,
 * and any returned bytes.
 */
namespace SolvoTra.SerialInterface
{
    public class ISDU_answer_t
    {
        public ushort port;
        public E_ISDUANSWER_t e_isduanswer;
        public byte errorcode;
        public byte additionalcode;
        public byte[] data;

        public ISDU_answer_t(ushort p, E_ISDUANSWER_t answer, byte ec, byte aec, byte[] d)
        {
            port = p;
            e_isduanswer = answer;
            errorcode = ec;
            additionalcode = aec;
            // The bytes are copied, so the caller's array can be reused; a null input leaves data
            // null.
            if (d != null)
            {
                data = new byte[d.Length];
                System.Array.Copy(d, data, d.Length);
            }
        }
    }
}
