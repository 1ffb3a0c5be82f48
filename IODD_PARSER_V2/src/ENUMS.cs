/*
 * Enumerations shared across the parser: kinds of data type, process data direction, variable
 * access and availability, system command and event kinds, menu sets and the user roles for them,
 * data storage state, display and number formats, and the sync state of a value. Some are marked
 * [Serializable] so they can be serialised as part of stored state.
 */
using System;

namespace IODD_PARSER_V2
{
    public enum E_SIMPLEDATA_TYPE_t
    {
        E_DATA_TYPE_BOOLEANT,
        E_DATA_TYPE_UINTEGERT,
        E_DATA_TYPE_INTEGERT,
        E_DATA_TYPE_FLOAT32T,
        E_DATA_TYPE_STRINGT,
        E_DATA_TYPE_OCTETSTRINGT,
        E_DATA_TYPE_TIMET,
        E_DATA_TYPE_TIMESPANT
    }

    public enum E_COMPLEXDATA_TYPE_t
    {
        E_DATA_TYPE_ARRAYT,
        E_DATA_TYPE_RECORDT
    }

    public enum E_DATA_TYPE_t
    {
        E_DATA_TYPE_SIMPLE,
        E_DATA_TYPE_COMPLEX,
        E_DATA_TYPE_PROCESSDATAUNION,
    }

    public enum E_PD_STREAM_t
    {
        PD_IN_STREAM,
        PD_OUT_STREAM
    }


    public enum E_VARIABLEACCESS_t
    {
        E_READONLY,
        E_WRITEABLE,
        E_READABLE,
        E_FACTORYSETTINGS
    }

    public enum E_VARIABLEAVAILABLE_t
    {
        E_IMPLEMENTED,
        E_NOTIMPLEMENTED
    }

    public enum E_SYSTEMCOMMAND_TYPE_t
    {
        /// <summary>
        /// E_IMPLEMENTED also appears in E_VARIABLEAVAILABLE_t, which is allowed because each enum
        /// has its own scope, so every use must name the enum.
        /// </summary>
        E_IMPLEMENTED,
        E_UNUSED,
        E_RESERVED
    }

    public enum E_MENUSET_USER_t
    {
        E_OBSERVER,         // read-only menu set
        E_MAINITNANCE,      // writtable mode
        E_SPECIALIST        // specialist mode
    }

    public enum E_MENUSET_MENU_t
    {
        /// <summary>
        /// Each member takes its value from E_MENU_TYPE, so a cast between the two enums keeps the
        /// menu kind (E_PARAM casts to Parameter, value 1). Reordering E_MENU_TYPE changes these
        /// values too.
        /// </summary>
        E_IDENTIFICATION = E_MENU_TYPE.Identification,
        E_PARAM = E_MENU_TYPE.Parameter,
        E_OBSERVATION = E_MENU_TYPE.Observation,
        E_DIAGNOSIS = E_MENU_TYPE.Diagnosis
    }

    public enum E_EVENT_t
    {
        E_NOTIFICATION,
        E_WARNING,
        E_ERROR
    }

    [Serializable]
    public enum E_DS_VALUE_STATE_t
    {
        NEED_UPDATE,
        UP_TO_DATE
    }

    [Serializable]
    public enum E_DS_STATE_t
    {
        DEFAULT,
        RECEIVED,
        NOT_AVAILABLE
    }

    public enum E_DISPLAYFORMAT_t
    {
        /// <summary>
        /// The values are set explicitly: DEC and DEC_X are 0 and 1, BIN and HEX are 0x10 and 0x11,
        /// and DEFAULT is 0xFF. Reordering the members does not change their values.
        /// </summary>
        DEC = 0,
        DEC_X = 1,
        BIN = 0x10,
        HEX = 0x11,
        DEFAULT = 0xFF
    }

    // Menu types
    public enum E_MENU_TYPE
    {
        Identification,
        Parameter,
        Observation,
        Diagnosis,
        Parameter_List,
        CustomVariable
    }
    public enum E_MENU_t
    {
        IDENTIFICATION,
        OBSERVER,
        PARAMETER,
        DIAGNOSIS
    }
    public enum E_NUMBER_FORMAT_t
    {
        Hexadecimal,
        Decimal
    }
    [Serializable]
    public enum E_VALUE_STATE_t
    {
        Default, Changed, Synchronized, Error
    }
}
