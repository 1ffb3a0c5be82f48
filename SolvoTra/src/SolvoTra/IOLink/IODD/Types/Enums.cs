/*
 * Declares the enumerations shared by the IODD model. They cover value and data storage states,
 * versions, language codes, wiring, connections, bit rates, event types, condition flags, access
 * rights, string encodings, display formats, user roles, number formats, process data streams and
 * ISDU responses. Several enums give aliases equal to another member, so an alias and its member
 * compare equal.
 */
using System;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// State of a value against the device; UnSynchronized is the state before any exchange.
    /// </summary>
    public enum ValueState
    {
        Default,
        Modified,
        Synchornized,
        Error,
        /// <summary>
        /// Alias of Default with value 0, so a new value is UnSynchronized without being set.
        /// </summary>
        UnSynchronized = Default
    }

    public enum ReceivedValueType
    {
        DeviceValue,
        DataStoragevalue
    }

    public enum DataStorageValueState
    {
        Unknown,
        UpToDate,
        NeedUpdate,
        NotInDataStorage
    }

    public enum IODDVersion
    {
        V10,
        V11,
        /// <summary>
        /// Version11 equals V11, so both names stand for value 1.
        /// </summary>
        Version11 = V11
    }

    /// <summary>
    /// Index into the IODD checker paths.
    /// </summary>
    public enum IODD_Version_t
    {
        V1_0 = 0,
        /// <summary>
        /// The numbers serve as indexes, so V1_0 picks entry 0 and V1_1 picks entry 1.
        /// </summary>
        V1_1 = 1
    }

    /// <summary>
    /// ISO 639-1 language codes, as xml:lang gives them (upper case).
    /// </summary>
    public enum Languages
    {
        /// <summary>
        /// Member order sets the numeric values, so inserting a code shifts every later one.
        /// </summary>
        AA, AB, AE, AF, AK, AM, AN, AR, AS, AV, AY, AZ, BA, BE, BG, BH, BI, BM, BN, BO, BR, BS, CA, CE, CH, CO, CR, CS, CU, CV, CY,
        DA, DE, DV, DZ, EE, EL, EN, EO, ES, ET, EU, FA, FF, FI, FJ, FO, FR, FY, GA, GD, GL, GN, GU, GV, HA, HE, HI, HO, HR, HT, HU,
        HY, HZ, IA, ID, IE, IG, II, IK, IO, IS, IT, IU, JA, JV, KA, KG, KI, KJ, KK, KL, KM, KN, KO, KR, KS, KU, KV, KW, KY, LA, LB,
        LG, LI, LN, LO, LT, LU, LV, MG, MH, MI, MK, ML, MN, MR, MS, MT, MY, NA, NB, ND, NE, NG, NL, NN, NO, NR, NV, NY, OC, OJ, OM,
        OR, OS, PA, PI, PL, PS, PT, QU, RM, RN, RO, RU, RW, SA, SC, SD, SE, SG, SI, SK, SL, SM, SN, SO, SQ, SR, SS, ST, SU, SV, SW,
        TA, TE, TG, TH, TI, TK, TL, TN, TO, TR, TS, TT, TW, TY, UG, UK, UR, UZ, VE, VI, VO, WA, WO, XH, YI, YO, ZA, ZH, ZU
    }

    public enum ConfigType
    {
        Config1,
        Config2,
        Config3,
        Config7
    }

    public enum WireFunction
    {
        NC,
        Power_supply_positive,
        Power_supply_negative,
        P24,
        N24,
        Other,
        CQ
    }

    /// <summary>
    /// Element names of the wires.
    /// </summary>
    public enum WireType
    {
        Wire1,
        Wire2,
        Wire3,
        Wire4,
        Wire5
    }

    /// <summary>
    /// IEC 60757 wire colour codes.
    /// </summary>
    public enum WireColor
    {
        BK, BN, BU, GN, GY, OG, PK, RD, VT, WH, YE, GNYE
    }

    public enum ConnectionTypes
    {
        M5ConnectionT,
        M8ConnectionT,
        M12_4ConnectionT,
        M12_5ConnectionT,
        OtherConnectionT,
        CableConnectionT
    }

    public enum Bitrate
    {
        COM1,
        COM2,
        COM3
    }

    public enum EventType
    {
        Notification,
        Warning,
        Error
    }

    /// <summary>
    /// Flags can be combined: Menu | ProcessData is 3, and None is 0.
    /// </summary>
    [Flags]
    public enum ConditionTypes
    {
        None = 0,
        Menu = 1,
        ProcessData = 2
    }

    public enum Access
    {
        NotGiven,
        ReadOnly,
        WriteOnly,
        ReadWrite,
        /// <summary>
        /// Returned by the array and record item models when their datatype forbids subindex
        /// access, overriding the other rights.
        /// </summary>
        SubidexAccessDenied
    }

    public enum StringEncoding
    {
        UTF8,
        US_ASCII
    }

    /// <summary>
    /// Display formats of the IODD; None, NoFormat and Empty stand for "no format given".
    /// </summary>
    public enum DisplayFormats_t
    {
        Default,
        Bin,
        Hex,
        Dec,
        DecX,
        Button,
        None = Default,
        NoFormat = Default,
        /// <summary>
        /// None, NoFormat and Empty all equal Default (0), so a switch cannot tell them apart.
        /// </summary>
        Empty = Default
    }

    public enum UserRole
    {
        Observer,
        Maintenance,
        Specialist
    }

    public enum NumberFormat
    {
        Decimal,
        Hexadecimal
    }

    public enum StreamType
    {
        ProcessDataIn,
        ProcessDataOut
    }

    public enum IsduResponse
    {
        ReadPositive,
        ReadNegative,
        WritePositive,
        WriteNegative
    }
}
