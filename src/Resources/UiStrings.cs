/*
 * Supplies the program's fixed texts from one byte table held in memory. The static constructor
 * allocates a 103-slot cache and rewrites every byte of the table by XOR with its index and 170;
 * the runtime finishes it before any static member is used. Each ResourceText method returns its
 * cache slot if filled and otherwise decodes a fixed slice of the table through GetString, which
 * stores the result in that slot. The slices lie end to end in method order, each offset being the
 * previous offset plus the previous byte count.
 */
using System.Text;

namespace Resources
{
    /// <summary>
    /// Only static members are declared, so all callers share one table and one cache for the life
    /// of the program.
    /// </summary>
    internal class UiStrings
    {
        /// <summary>
        /// Holds the table in encoded form until the static constructor rewrites it in place; after
        /// that it holds UTF-8 bytes and this class does not change it again.
        /// </summary>
        internal static byte[] encodedBytes;
        /// <summary>
        /// One slot per ResourceText method, indexed by the number in its name; a null slot means
        /// that text has not been decoded yet.
        /// </summary>
        internal static string[] cachedStrings;


        /// <summary>
        /// Decodes count bytes from offset as UTF-8 and stores the string in slot index before
        /// returning it, so later requests for that index are answered from the cache. The count is
        /// in bytes, not characters, so a slice holding multi-byte characters yields a shorter
        /// string. An offset or count reaching past the table makes Encoding.GetString throw
        /// ArgumentOutOfRangeException before anything is cached.
        /// </summary>
        static string GetString(int index, int offset, int count)
        {
            var value = Encoding.UTF8.GetString(encodedBytes, offset, count);

            // No lock is taken; two threads asking for the same text at once can each decode it
            // and store equal strings, the later write replacing the earlier.
            cachedStrings[index] = value;
            return value;
        }


        /// <summary>
        /// Every accessor follows this pattern: ?? returns the cached string when its slot is set
        /// and decodes only on the first request. This first slice covers bytes 0 to 12.
        /// </summary>
        public static string ResourceText0()
        {
            return cachedStrings[0] ?? GetString(0, 0, 13);
        }

        /// <summary>
        /// Starts at 13, where ResourceText0's 13 bytes end; the next slice starts at 13 + 9 = 22.
        /// </summary>
        public static string ResourceText1()
        {
            return cachedStrings[1] ?? GetString(1, 13, 9);
        }

        /// <summary>
        /// Offsets accumulate the same way: 22 + 20 = 42 for ResourceText3. Changing one length
        /// means shifting every later offset by the same amount.
        /// </summary>
        public static string ResourceText2()
        {
            return cachedStrings[2] ?? GetString(2, 22, 20);
        }

        public static string ResourceText3()
        {
            return cachedStrings[3] ?? GetString(3, 42, 22);
        }

        public static string ResourceText4()
        {
            return cachedStrings[4] ?? GetString(4, 64, 12);
        }

        public static string ResourceText5()
        {
            return cachedStrings[5] ?? GetString(5, 76, 7);
        }

        public static string ResourceText6()
        {
            return cachedStrings[6] ?? GetString(6, 83, 11);
        }

        public static string ResourceText7()
        {
            return cachedStrings[7] ?? GetString(7, 94, 32);
        }

        public static string ResourceText8()
        {
            return cachedStrings[8] ?? GetString(8, 126, 10);
        }

        public static string ResourceText9()
        {
            return cachedStrings[9] ?? GetString(9, 136, 8);
        }

        public static string ResourceText10()
        {
            return cachedStrings[10] ?? GetString(10, 144, 13);
        }

        public static string ResourceText11()
        {
            return cachedStrings[11] ?? GetString(11, 157, 11);
        }

        public static string ResourceText12()
        {
            return cachedStrings[12] ?? GetString(12, 168, 11);
        }

        public static string ResourceText13()
        {
            return cachedStrings[13] ?? GetString(13, 179, 6);
        }

        public static string ResourceText14()
        {
            return cachedStrings[14] ?? GetString(14, 185, 10);
        }

        public static string ResourceText15()
        {
            return cachedStrings[15] ?? GetString(15, 195, 5);
        }

        public static string ResourceText16()
        {
            return cachedStrings[16] ?? GetString(16, 200, 4);
        }

        public static string ResourceText17()
        {
            return cachedStrings[17] ?? GetString(17, 204, 11);
        }

        public static string ResourceText18()
        {
            return cachedStrings[18] ?? GetString(18, 215, 16);
        }

        public static string ResourceText19()
        {
            return cachedStrings[19] ?? GetString(19, 231, 17);
        }

        public static string ResourceText20()
        {
            return cachedStrings[20] ?? GetString(20, 248, 17);
        }

        /// <summary>
        /// A zero-byte slice that reads nothing from the table; since it adds no length,
        /// ResourceText22 starts at the same offset 265.
        /// </summary>
        public static string ResourceText21()
        {
            return cachedStrings[21] ?? GetString(21, 265, 0);
        }

        /// <summary>
        /// The name CallItem passes to SetField for its display label.
        /// </summary>
        public static string ResourceText22()
        {
            return cachedStrings[22] ?? GetString(22, 265, 11);
        }

        public static string ResourceText23()
        {
            return cachedStrings[23] ?? GetString(23, 276, 7);
        }

        /// <summary>
        /// ResourceText24 through ResourceText33 are the names CallItem's flag setters pass to
        /// SetField.
        /// </summary>
        public static string ResourceText24()
        {
            return cachedStrings[24] ?? GetString(24, 283, 9);
        }

        public static string ResourceText25()
        {
            return cachedStrings[25] ?? GetString(25, 292, 9);
        }

        public static string ResourceText26()
        {
            return cachedStrings[26] ?? GetString(26, 301, 7);
        }

        public static string ResourceText27()
        {
            return cachedStrings[27] ?? GetString(27, 308, 9);
        }

        public static string ResourceText28()
        {
            return cachedStrings[28] ?? GetString(28, 317, 17);
        }

        public static string ResourceText29()
        {
            return cachedStrings[29] ?? GetString(29, 334, 19);
        }

        public static string ResourceText30()
        {
            return cachedStrings[30] ?? GetString(30, 353, 13);
        }

        public static string ResourceText31()
        {
            return cachedStrings[31] ?? GetString(31, 366, 18);
        }

        public static string ResourceText32()
        {
            return cachedStrings[32] ?? GetString(32, 384, 16);
        }

        public static string ResourceText33()
        {
            return cachedStrings[33] ?? GetString(33, 400, 10);
        }

        public static string ResourceText34()
        {
            return cachedStrings[34] ?? GetString(34, 410, 5);
        }

        public static string ResourceText35()
        {
            return cachedStrings[35] ?? GetString(35, 415, 7);
        }

        public static string ResourceText36()
        {
            return cachedStrings[36] ?? GetString(36, 422, 6);
        }

        public static string ResourceText37()
        {
            return cachedStrings[37] ?? GetString(37, 428, 6);
        }

        public static string ResourceText38()
        {
            return cachedStrings[38] ?? GetString(38, 434, 7);
        }

        public static string ResourceText39()
        {
            return cachedStrings[39] ?? GetString(39, 441, 6);
        }

        public static string ResourceText40()
        {
            return cachedStrings[40] ?? GetString(40, 447, 5);
        }

        public static string ResourceText41()
        {
            return cachedStrings[41] ?? GetString(41, 452, 4);
        }

        public static string ResourceText42()
        {
            return cachedStrings[42] ?? GetString(42, 456, 7);
        }

        public static string ResourceText43()
        {
            return cachedStrings[43] ?? GetString(43, 463, 6);
        }

        public static string ResourceText44()
        {
            return cachedStrings[44] ?? GetString(44, 469, 6);
        }

        public static string ResourceText45()
        {
            return cachedStrings[45] ?? GetString(45, 475, 5);
        }

        public static string ResourceText46()
        {
            return cachedStrings[46] ?? GetString(46, 480, 9);
        }

        public static string ResourceText47()
        {
            return cachedStrings[47] ?? GetString(47, 489, 8);
        }

        public static string ResourceText48()
        {
            return cachedStrings[48] ?? GetString(48, 497, 4);
        }

        public static string ResourceText49()
        {
            return cachedStrings[49] ?? GetString(49, 501, 10);
        }

        /// <summary>
        /// Same running sum as everywhere in this class: 501 + 10 = 511.
        /// </summary>
        public static string ResourceText50()
        {
            return cachedStrings[50] ?? GetString(50, 511, 9);
        }

        public static string ResourceText51()
        {
            return cachedStrings[51] ?? GetString(51, 520, 7);
        }

        public static string ResourceText52()
        {
            return cachedStrings[52] ?? GetString(52, 527, 6);
        }

        public static string ResourceText53()
        {
            return cachedStrings[53] ?? GetString(53, 533, 8);
        }

        public static string ResourceText54()
        {
            return cachedStrings[54] ?? GetString(54, 541, 7);
        }

        public static string ResourceText55()
        {
            return cachedStrings[55] ?? GetString(55, 548, 13);
        }

        public static string ResourceText56()
        {
            return cachedStrings[56] ?? GetString(56, 561, 8);
        }

        public static string ResourceText57()
        {
            return cachedStrings[57] ?? GetString(57, 569, 11);
        }

        public static string ResourceText58()
        {
            return cachedStrings[58] ?? GetString(58, 580, 10);
        }

        public static string ResourceText59()
        {
            return cachedStrings[59] ?? GetString(59, 590, 11);
        }

        public static string ResourceText60()
        {
            return cachedStrings[60] ?? GetString(60, 601, 6);
        }

        public static string ResourceText61()
        {
            return cachedStrings[61] ?? GetString(61, 607, 6);
        }

        public static string ResourceText62()
        {
            return cachedStrings[62] ?? GetString(62, 613, 4);
        }

        public static string ResourceText63()
        {
            return cachedStrings[63] ?? GetString(63, 617, 9);
        }

        public static string ResourceText64()
        {
            return cachedStrings[64] ?? GetString(64, 626, 8);
        }

        public static string ResourceText65()
        {
            return cachedStrings[65] ?? GetString(65, 634, 9);
        }

        public static string ResourceText66()
        {
            return cachedStrings[66] ?? GetString(66, 643, 8);
        }

        public static string ResourceText67()
        {
            return cachedStrings[67] ?? GetString(67, 651, 17);
        }

        public static string ResourceText68()
        {
            return cachedStrings[68] ?? GetString(68, 668, 14);
        }

        /// <summary>
        /// 668 + 14 = 682, continuing the chain of slices without gaps.
        /// </summary>
        public static string ResourceText69()
        {
            return cachedStrings[69] ?? GetString(69, 682, 12);
        }

        public static string ResourceText70()
        {
            return cachedStrings[70] ?? GetString(70, 694, 6);
        }

        public static string ResourceText71()
        {
            return cachedStrings[71] ?? GetString(71, 700, 7);
        }

        public static string ResourceText72()
        {
            return cachedStrings[72] ?? GetString(72, 707, 11);
        }

        public static string ResourceText73()
        {
            return cachedStrings[73] ?? GetString(73, 718, 7);
        }

        public static string ResourceText74()
        {
            return cachedStrings[74] ?? GetString(74, 725, 12);
        }

        public static string ResourceText75()
        {
            return cachedStrings[75] ?? GetString(75, 737, 6);
        }

        public static string ResourceText76()
        {
            return cachedStrings[76] ?? GetString(76, 743, 7);
        }

        public static string ResourceText77()
        {
            return cachedStrings[77] ?? GetString(77, 750, 12);
        }

        public static string ResourceText78()
        {
            return cachedStrings[78] ?? GetString(78, 762, 6);
        }

        public static string ResourceText79()
        {
            return cachedStrings[79] ?? GetString(79, 768, 8);
        }

        public static string ResourceText80()
        {
            return cachedStrings[80] ?? GetString(80, 776, 10);
        }

        public static string ResourceText81()
        {
            return cachedStrings[81] ?? GetString(81, 786, 9);
        }

        public static string ResourceText82()
        {
            return cachedStrings[82] ?? GetString(82, 795, 11);
        }

        /// <summary>
        /// ResourceText83 to ResourceText91 are the values CallItem's parameterless constructor
        /// assigns; 84 to 90 are also the names its setters pass to SetField for the same fields.
        /// </summary>
        public static string ResourceText83()
        {
            return cachedStrings[83] ?? GetString(83, 806, 4);
        }

        public static string ResourceText84()
        {
            return cachedStrings[84] ?? GetString(84, 810, 5);
        }

        public static string ResourceText85()
        {
            return cachedStrings[85] ?? GetString(85, 815, 2);
        }

        public static string ResourceText86()
        {
            return cachedStrings[86] ?? GetString(86, 817, 10);
        }

        public static string ResourceText87()
        {
            return cachedStrings[87] ?? GetString(87, 827, 10);
        }

        public static string ResourceText88()
        {
            return cachedStrings[88] ?? GetString(88, 837, 9);
        }

        public static string ResourceText89()
        {
            return cachedStrings[89] ?? GetString(89, 846, 9);
        }

        public static string ResourceText90()
        {
            return cachedStrings[90] ?? GetString(90, 855, 3);
        }

        public static string ResourceText91()
        {
            return cachedStrings[91] ?? GetString(91, 858, 4);
        }

        /// <summary>
        /// ResourceText92 to ResourceText94 are the direction texts RefreshFromCall puts into the
        /// label: 92 by default, 93 for outgoing and 94 for incoming calls.
        /// </summary>
        public static string ResourceText92()
        {
            return cachedStrings[92] ?? GetString(92, 862, 1);
        }

        public static string ResourceText93()
        {
            return cachedStrings[93] ?? GetString(93, 863, 2);
        }

        public static string ResourceText94()
        {
            return cachedStrings[94] ?? GetString(94, 865, 2);
        }

        /// <summary>
        /// RefreshFromCall's fallback for all four contact fields when a contact, its name or its
        /// number is missing.
        /// </summary>
        public static string ResourceText95()
        {
            return cachedStrings[95] ?? GetString(95, 867, 7);
        }

        public static string ResourceText96()
        {
            return cachedStrings[96] ?? GetString(96, 874, 2);
        }

        /// <summary>
        /// Used twice per label in RefreshFromCall, on each side of the direction text, while
        /// ResourceText96 follows the call state once.
        /// </summary>
        public static string ResourceText97()
        {
            return cachedStrings[97] ?? GetString(97, 876, 1);
        }

        /// <summary>
        /// ResourceText98 to ResourceText100 are the SetField names CallItem uses for the
        /// evict-conference flag, the start time and the notes.
        /// </summary>
        public static string ResourceText98()
        {
            return cachedStrings[98] ?? GetString(98, 877, 13);
        }

        public static string ResourceText99()
        {
            return cachedStrings[99] ?? GetString(99, 890, 5);
        }

        public static string ResourceText100()
        {
            return cachedStrings[100] ?? GetString(100, 895, 4);
        }

        /// <summary>
        /// ResourceText101 and ResourceText102 are not referenced by CallItem. The last slice ends
        /// at 903 + 18 = 921, so the table must hold at least 921 bytes for ResourceText102 to
        /// decode.
        /// </summary>
        public static string ResourceText101()
        {
            return cachedStrings[101] ?? GetString(101, 899, 4);
        }

        public static string ResourceText102()
        {
            return cachedStrings[102] ?? GetString(102, 903, 18);
        }

        /// <summary>
        /// Runs once, before the first use of any static member of UiStrings, so every accessor
        /// sees the allocated cache and the rewritten table.
        /// </summary>
        static UiStrings()
        {
            // Sized for ResourceText0 to ResourceText102; adding an accessor with a higher index
            // needs this size raised to match.
            cachedStrings = new string[103];
            encodedBytes = new byte[]
            {
                228, 196, 136, 194, 203, 202, 220, 141, 195, 207, 201, 215, 195, 239, 203, 202, 209, 232, 204, 216, 202,
                218, 197, 196, 203, 202, 157, 252, 251, 154, 208, 209, 222, 195, 192, 179, 227, 226, 182, 254, 241, 217,
                240, 228, 227, 245, 255, 181, 231, 219, 252, 252, 243, 240, 248, 248, 228, 250, 243, 244, 184, 244, 251,
                248, 186, 142, 141, 155, 206, 191, 137, 136, 144, 144, 143, 143, 171, 130, 129, 145, 147, 149, 159, 177,
                155, 147, 144, 146, 222, 211, 148, 148, 155, 152, 135, 156, 186, 241, 162, 168, 160, 170, 226, 170, 176,
                166, 165, 175, 134, 179, 161, 164, 183, 246, 175, 182, 172, 180, 185, 175, 252, 176, 191, 255, 163, 188,
                158, 180, 68, 78, 8, 110, 92, 74, 73, 67, 67, 65, 67, 69, 20, 22, 23, 17, 17, 15, 12, 14, 11, 14, 9, 15,
                10, 4, 8, 3, 1, 118, 88, 80, 114, 43, 90, 102, 105, 106, 126, 126, 50, 50, 55, 50, 53, 49, 50, 50, 34,
                43, 40, 86, 120, 121, 117, 126, 119, 35, 40, 33, 38, 34, 36, 37, 90, 91, 93, 47, 28, 10, 9, 76, 80, 83,
                80, 81, 53, 23, 1, 6, 19, 26, 20, 89, 58, 59, 53, 14, 27, 3, 74, 64, 70, 71, 67, 53, 39, 36, 38, 45, 47,
                40, 35, 62, 43, 51, 122, 112, 118, 117, 119, 43, 26, 54, 55, 55, 58, 62, 59, 50, 33, 58, 32, 107, 103,
                103, 100, 98, 196, 235, 197, 198, 192, 203, 205, 202, 205, 231, 201, 210, 214, 203, 197, 220, 238, 222,
                192, 205, 251, 209, 221, 223, 222, 214, 212, 242, 215, 217, 245, 219, 249, 252, 237, 251, 205, 238, 226,
                197, 227, 237, 231, 244, 246, 196, 229, 235, 210, 244, 244, 253, 221, 254, 242, 200, 252, 251, 255, 253,
                242, 212, 245, 251, 190, 153, 137, 135, 157, 137, 137, 159, 161, 130, 142, 130, 131, 139, 167, 132, 148,
                175, 138, 152, 144, 140, 154, 152, 128, 176, 159, 156, 134, 155, 145, 129, 175, 136, 169, 167, 141, 160,
                162, 171, 167, 177, 165, 175, 165, 162, 135, 164, 180, 143, 170, 184, 176, 172, 186, 184, 160, 144, 191,
                191, 165, 162, 184, 161, 105, 74, 70, 125, 92, 78, 66, 94, 68, 70, 82, 99, 74, 78, 74, 65, 121, 90, 86,
                125, 91, 89, 80, 88, 81, 71, 117, 67, 68, 88, 70, 122, 108, 109, 100, 96, 96, 106, 67, 99, 110, 106, 110,
                100, 106, 68, 101, 105, 118, 104, 122, 88, 112, 108, 107, 120, 96, 82, 126, 98, 97, 114, 102, 119, 34,
                4, 4, 13, 38, 0, 0, 9, 0, 54, 14, 9, 9, 11, 0, 48, 20, 19, 23, 21, 26, 29, 62, 17, 27, 29, 20, 51, 26,
                30, 26, 17, 40, 6, 41, 34, 43, 12, 45, 33, 46, 14, 33, 42, 35, 4, 37, 41, 54, 47, 12, 60, 50, 61, 15,
                56, 38, 38, 32, 9, 48, 50, 38, 6, 207, 223, 221, 217, 246, 201, 201, 223, 192, 235, 193, 207, 193, 210,
                212, 237, 219, 213, 223, 204, 206, 221, 248, 216, 212, 223, 213, 210, 194, 243, 209, 211, 230, 238, 235,
                253, 236, 204, 227, 224, 242, 239, 229, 245, 227, 223, 226, 224, 232, 216, 247, 244, 238, 243, 249, 233,
                247, 241, 211, 254, 248, 241, 241, 231, 143, 133, 139, 140, 173, 128, 130, 139, 135, 145, 133, 143, 133,
                130, 134, 166, 155, 149, 155, 156, 146, 167, 154, 152, 128, 176, 145, 159, 149, 146, 152, 185, 171,
                169, 173, 165, 252, 155, 169, 161, 248, 161, 137, 175, 165, 168, 169, 172, 180, 188, 145, 183, 189, 176,
                177, 180, 188, 180, 178, 144, 184, 164, 163, 176, 88, 78, 76, 104, 64, 92, 91, 72, 80, 70, 68, 114, 67,
                64, 75, 64, 26, 110, 113, 25, 109, 90, 81, 84, 80, 92, 92, 85, 89, 89, 88, 92, 100, 110, 75, 97, 107,
                108, 103, 79, 109, 123, 77, 104, 117, 116, 97, 97, 88, 110, 108, 109, 113, 113, 81, 116, 97, 96, 117,
                117, 116, 98, 96, 97, 5, 5, 89, 58, 26, 29, 9, 30, 17, 67, 20, 4, 21, 19, 6, 16, 14, 15, 23, 23, 76, 50,
                5, 41, 23, 31, 36, 20, 14, 3, 54, 26, 50, 39, 41, 43, 43, 35, 125, 0, 59, 99, 20, 36, 42, 125, 22, 32,
                54, 52, 57, 61, 28, 42, 40, 41, 61, 61, 2, 52, 58, 56, 53, 49, 249, 206, 207, 198, 203, 143, 249, 228,
                134, 215, 200, 200, 213, 137, 237, 198, 213, 213, 232, 209, 209, 209, 217, 251, 221, 193, 221, 245, 211,
                218, 219, 149, 238, 238, 254, 224, 237, 234, 216, 232, 241, 247, 211, 245, 231, 243, 225, 204, 254, 216,
                249, 245, 242, 250, 248, 211, 243, 254, 245, 210, 247, 251, 248, 240, 152, 165, 137, 132, 139, 172, 141,
                129, 142, 134, 132, 181, 131, 139, 167, 132, 150, 151, 157, 139, 170, 154, 144, 185, 155, 129, 132, 136,
                134, 146, 203, 201, 231, 230, 246, 156, 160, 164, 162, 162, 181, 173, 250, 225, 230, 132, 165, 171, 137,
                190, 182, 189, 154, 182, 187, 180, 166, 160, 131, 165, 183, 165, 160, 129, 83, 91, 77, 27, 28, 24, 20,
                110, 67, 79, 76, 1, 72, 72, 80, 5, 73, 94, 84, 92, 93, 75, 89, 89, 19
            };
            // Rewrites the table in place exactly once; GetString depends on this, since it reads
            // the bytes directly as UTF-8.
            for (var i = 0; i < encodedBytes.Length; i++)
            {
                // Each byte is XORed with its own index and with 170. The int result is cast to
                // byte, which keeps the low eight bits, so past index 255 only the index's low
                // byte matters: index 300 acts like 300 & 255 = 44. Applying the same XOR twice
                // restores the starting byte, so running this loop a second time would undo it.
                encodedBytes[i] = (byte)(encodedBytes[i] ^ i ^ 170);
            }
        }
    }
}
