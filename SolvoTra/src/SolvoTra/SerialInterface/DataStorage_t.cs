/*
 * Collects one port's data-storage image as it arrives in pieces and hands it out whole. SetSize
 * allocates the buffer and resets progress, SetDS writes each piece and moves the offset, and
 * GetDS copies the image out. The state moves between NOTCHANGED, DOWNLOADING and REFRESHED:
 * setting LastCommand marks DOWNLOADING, marking the data invalid marks REFRESHED, and GetDS or
 * Stop return it to NOTCHANGED.
 */
namespace SolvoTra.SerialInterface
{
    public class DataStorage_t
    {
        ushort port;
        byte[] data;
        ushort ds_size;
        ushort ds_offset;
        bool validity;
        E_DS_STATE_t e_ds_state;
        E_DS_DOWNLOAD_COMMAND_t e_ds_download_command;

        public bool IsRefreshed { get { return e_ds_state == E_DS_STATE_t.REFRESHED; } }

        public bool IsDownloading { get { return e_ds_state == E_DS_STATE_t.DOWNLOADING; } }

        public ushort DownloadedBytes { get { return ds_offset; } }

        /// <summary>
        /// SetDS clips the offset to ds_size, so this difference does not drop below zero.
        /// </summary>
        public ushort Missing_bytes { get { return (ushort)(ds_size - ds_offset); } }

        public E_DS_DOWNLOAD_COMMAND_t LastCommand
        {
            get { return e_ds_download_command; }
            set
            {
                e_ds_download_command = value;
                e_ds_state = E_DS_STATE_t.DOWNLOADING;
            }
        }

        public void SetState(E_DS_STATE_t e_state)
        {
            e_ds_state = e_state;
        }

        public void SetSize(ushort s)
        {
            ds_size = s;
            data = new byte[ds_size];
            ds_offset = 0;
        }

        /// <summary>
        /// Bytes that would land at or beyond ds_size are dropped. Example: with size 10, start 8
        /// and 4 bytes, two bytes are copied and the offset is clipped from 12 to 10.
        /// </summary>
        public void SetDS(ushort start_address, ushort num_of_bytes, byte[] data)
        {
            for (ushort i = 0; (i < num_of_bytes) && ((start_address + i) < ds_size); i++)
            {
                this.data[i + start_address] = data[i];
            }
            ds_offset = (ushort)(start_address + num_of_bytes);
            if (ds_offset > ds_size) ds_offset = ds_size;
        }

        public void SetValidity(bool v)
        {
            validity = v;
            if (!validity) e_ds_state = E_DS_STATE_t.REFRESHED;
        }

        /// <summary>
        /// Returns a fresh copy, so the caller can keep it while later SetDS calls change the
        /// internal buffer.
        /// </summary>
        public void GetDS(ref ushort ds_size, ref byte[] data, ref bool validity)
        {
            ds_size = this.ds_size;
            data = new byte[ds_size];
            if ((this.data != null) && (ds_size > 0))
            {
                System.Array.Copy(this.data, data, ds_size);
            }
            validity = this.validity;
            e_ds_state = E_DS_STATE_t.NOTCHANGED;
        }

        /// <summary>
        /// Clears size and progress but keeps the old buffer, so a later GetDS reports size zero
        /// and an empty array until SetSize runs again.
        /// </summary>
        public void Stop()
        {
            ds_size = 0;
            ds_offset = 0;
            validity = false;
            e_ds_download_command = E_DS_DOWNLOAD_COMMAND_t.UNKNOWN;
            e_ds_state = E_DS_STATE_t.NOTCHANGED;
        }

        public DataStorage_t(ushort p)
        {
            port = p;
            data = null;
            ds_size = 0;
            ds_offset = 0;
            validity = false;
            e_ds_state = E_DS_STATE_t.NOTCHANGED;
            e_ds_download_command = E_DS_DOWNLOAD_COMMAND_t.UNKNOWN;
        }
    }
}
