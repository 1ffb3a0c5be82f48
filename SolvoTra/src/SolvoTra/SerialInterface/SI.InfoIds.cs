/*
 * Adds to the partial SI class a private byte-based enum of info ids, numbered in declared order
 * from E_INFO_VENDOR = 0 to E_INFO_PORTTYPES = 10.
 */
using SolvoTra.SerialInterface.Modules;
using System.Windows.Forms;
using SolvoTra.SerialInterface;
using SolvoTra.SerialInterface.Classes;

namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        private enum E_INFO_t : byte
        {
            E_INFO_VENDOR,
            E_INFO_PRDNAME,
            E_INFO_PRDID,
            E_INFO_SRNNUMB,
            E_INFO_SWREV,
            E_INFO_HWREV,
            E_INFO_DESC,
            E_INFO_VENDORID,
            E_INFO_MASTERID,
            E_INFO_MASTERTYPE,
            E_INFO_PORTTYPES
        }
    }
}
