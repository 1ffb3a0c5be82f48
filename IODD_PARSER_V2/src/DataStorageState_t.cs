/*
 * Holds two independently settable enum values for data storage, its state and its value state; a
 * new instance starts as DEFAULT and NEED_UPDATE.
 */
namespace IODD_PARSER_V2
{
    [System.Serializable]
    public class DataStorageState_t
    {
        private E_DS_STATE_t _e_dsState;
        private E_DS_VALUE_STATE_t _e_ds_valueState;

        public E_DS_VALUE_STATE_t E_DS_ValueState
        {
            get { return _e_ds_valueState; }
            set { _e_ds_valueState = value; }
        }

        public E_DS_STATE_t E_DS_State
        {
            get { return _e_dsState; }
            set { _e_dsState = value; }
        }

        public DataStorageState_t()
        {
            _e_dsState = E_DS_STATE_t.DEFAULT;
            _e_ds_valueState = E_DS_VALUE_STATE_t.NEED_UPDATE;
        }
    }
}
