/*
 * Defines ZLD file format version numbers and the type IDs that mark each file kept in a ZLD file.
 */
using System;
using DataFileManager.Globals.Enums;
namespace DataFileManager.ConfigurationManagement {

    public static class ZLDFileVar
    {
        public const UInt16 ZLD_File_V1 = 0x0001; //This is the first ZLD file format.
        public const UInt16 ZLD_File_V2 = 0x0002; //This is the second ZLD file format.
        public const UInt16 ZLD_File_V3 = 0x0003; //This is the third ZLD file format.
    }

    /// <summary>
    /// IDs fall into groups by high byte: 0x00, 0x10, 0x11, 0x20 and 0x30. The declared order is
    /// not numeric, since FC6AK2A1 (0x2023) comes after 0x202A, so code must not rely on member
    /// order.
    /// </summary>
    public enum ZLDFileTypeID
    {
        codfile = 0x0010,
        cmtfile = 0x0011,
        FC6AC16XXXE = 0x1012,
        FC6AC24XXXE = 0x1013,
        FC6AC40XXXE = 0x1014,
        FC6BC16XXX = 0x1015,
        FC6BC24XXX = 0x1016,
        FC6BC40XXX = 0x1017,
        FC6AC40XXXEJ = 0x1018,
        FC6AD16XXCEE = 0x1019,
        FC6AD32XXCEE = 0x101A,
        FC6BD16XXC = 0x101B,
        FC6BD32XXC = 0x101C,
        /// <summary>
        /// Each _SUB ID is its base ID plus 0x0100, for example 0x1019 becomes 0x1119.
        /// </summary>
        FC6AD16XXCEE_SUB = 0x1119,
        FC6AD32XXCEE_SUB = 0x111A,
        FC6AJ2C1 = 0x2020,
        FC6AJ4A1 = 0x2021,
        FC6AJ8A1 = 0x2022,
        FC6AK4A1 = 0x2024,
        FC6AL06A1 = 0x2025,
        FC6AL03CN1 = 0x2026,
        FC6AJ4CN1 = 0x2027,
        FC6AJ8CU1 = 0x2028,
        FC6AF2M1 = 0x2029,
        FC6AF2MR1 = 0x202A,
        FC6AK2A1 = 0x2023,
        FC6AJ4CH1Y = 0x202B,
        FC6APH1 = 0x2018,
        FC6AEXM1M = 0x202C,
        FC6AEXM1S = 0x201A,
        FC6ASIF52 = 0x202E,
        FC6APC4 = 0x300C,
    }

}
