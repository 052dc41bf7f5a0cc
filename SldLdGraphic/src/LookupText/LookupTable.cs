/*
 * Holds 36 short texts packed back to back in one byte array and hands them out by number. The
 * static constructor fills the array and then rewrites every byte in place by XOR with its own
 * index and with 170. This happens once, before any getter can run. Each GetTextNN passes its slot
 * number, start offset and byte length to DecodeText. DecodeText reads that slice as UTF-8 and
 * stores the string in textCache, so later calls for the same slot return the stored string
 * without decoding again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace LookupText {
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class LookupTable {
        /// <summary>
        /// After the static constructor this holds the transformed bytes. The getters' slices lie
        /// end to end from offset 0 up to offset 118, the array's full length. Adding or resizing a
        /// text means moving the offset of every getter after it.
        /// </summary>
        internal static readonly byte[] encodedBytes;
        /// <summary>
        /// One slot per getter, indexed 0 to 35. A null slot means that text has not been decoded
        /// yet.
        /// </summary>
        internal static readonly string[] textCache;
        static LookupTable() {
            // The size must equal the highest getter index plus one. A getter using slot 36 or
            // above would throw IndexOutOfRangeException.
            textCache = new string[36];
            encodedBytes = new byte[]
            {
                0xE9,
                0xCE,
                0xC6,
                0xDD,
                0xCB,
                0xDD,
                0xFF,
                0xD9,
                0xC3,
                0xD1,
                0xD4,
                0xE0,
                0xC8,
                0xC0,
                200,
                192,
                0xFF,
                0xD5,
                220,
                0xF8,
                0xD0,
                0xD8,
                0xD0,
                0xD8,
                0xE0,
                210,
                0xD4,
                0xD8,
                0xC3,
                0xC4,
                0xE7,
                0xD8,
                0xEB,
                0xE7,
                0xE4,
                200,
                0xE0,
                0xE8,
                0xE0,
                0xE8,
                0xC3,
                0xF1,
                0xE9,
                0xE0,
                0xEA,
                0xA9,
                0xE0,
                0xFD,
                0xFC,
                0xE8,
                0xFC,
                0xEF,
                0xF6,
                0xAE,
                170,
                0xAF,
                0xA2,
                0xA2,
                0xA2,
                0xA1,
                0xA4,
                0xA5,
                0xA6,
                160,
                0xD9,
                0xDB,
                0xB7,
                0x9A,
                130,
                139,
                0xB3,
                0x81,
                0x86,
                0xD7,
                0xD0,
                0xD4,
                0xD6,
                0xD1,
                0xD4,
                210,
                0xCA,
                0xC3,
                200,
                200,
                0xCB,
                0xCF,
                0x90,
                0x8F,
                0xA3,
                130,
                0xD3,
                0xB7,
                176,
                0xC7,
                0xC4,
                0xC3,
                0x8B,
                0x89,
                0xFB,
                0x9A,
                130,
                0x8B,
                0xFB,
                0xEE,
                0x84,
                0x85,
                0x86,
                0xF8,
                0x84,
                0xF5,
                0xF4,
                0xF5,
                150,
                0x9F,
                0x94,
                0x9D,
                0xF3,
                0x8E
            };
            // The XOR key includes the position k, so a byte's result depends on where it sits.
            // Inserting or removing a byte moves every later byte to a new index and changes how
            // each of them comes out. Because this loop runs in the static constructor, the
            // runtime executes it exactly once. Moving it into a getter would transform the bytes
            // again on each call.
            for (int k = 0; k < encodedBytes.Length; k++) {
                encodedBytes[k] = (byte)(encodedBytes[k] ^ k ^ 170);
            }

        }
        /// <summary>
        /// Decodes length bytes starting at offset and stores the result under index before
        /// returning it. Encoding.UTF8.GetString throws ArgumentOutOfRangeException when offset
        /// plus length runs past the array, so every pair must stay within the 118 bytes. A
        /// multi-byte UTF-8 character split across two slices would decode on each side as
        /// replacement characters.
        /// </summary>
        private static String DecodeText(int index, int offset, int length) {
            string text = Encoding.UTF8.GetString(encodedBytes, offset, length);
            textCache[index] = text;
            return text;
        }
        public static String GetText00() {
            // Every getter follows this pattern: ?? returns the cached string when the slot is
            // non-null and otherwise decodes and stores it. Here slot 0 covers bytes 0 to 5.
            return textCache[0] ?? DecodeText(0, 0, 6);
        }

        public static String GetText01() {
            // Starts at 6, where slot 0's six bytes end, and takes ten bytes, so slot 2 has to
            // begin at 16.
            return textCache[1] ?? DecodeText(1, 6, 10);
        }

        public static String GetText02() {
            return textCache[2] ?? DecodeText(2, 16, 8);
        }

        public static String GetText03() {
            return textCache[3] ?? DecodeText(3, 24, 6);
        }

        public static String GetText04() {
            return textCache[4] ?? DecodeText(4, 30, 10);
        }

        public static String GetText05() {
            return textCache[5] ?? DecodeText(5, 40, 0);
        }

        public static String GetText06() {
            // Shares offset 40 with slot 5 because slot 5 reads zero bytes. This slice runs from
            // 40 to 44, so slot 7 starts at 45.
            return textCache[6] ?? DecodeText(6, 40, 5);
        }
        public static String GetText07() {
            return textCache[7] ?? DecodeText(7, 45, 4);
        }

        public static String GetText08() {
            // From here on many slices are one to three bytes long, and each starts where the
            // previous one ends: 49, 50, 51, 52, then 53 with two bytes.
            return textCache[8] ?? DecodeText(8, 49, 1);
        }

        public static String GetText09() {
            return textCache[9] ?? DecodeText(9, 50, 1);
        }

        public static String GetText10() {
            return textCache[10] ?? DecodeText(10, 51, 1);
        }

        public static String GetText11() {
            return textCache[11] ?? DecodeText(11, 52, 1);
        }

        public static String GetText12() {
            return textCache[12] ?? DecodeText(12, 53, 2);
        }

        public static String GetText13() {
            return textCache[13] ?? DecodeText(13, 55, 2);
        }

        public static String GetText14() {
            return textCache[14] ?? DecodeText(14, 57, 3);
        }
        public static String GetText15() {
            return textCache[15] ?? DecodeText(15, 60, 2);
        }

        public static String GetText16() {
            return textCache[16] ?? DecodeText(16, 62, 2);
        }
        public static String GetText17() {
            return textCache[17] ?? DecodeText(17, 64, 2);
        }

        public static String GetText18() {
            return textCache[18] ?? DecodeText(18, 66, 4);
        }

        public static String GetText19() {
            return textCache[19] ?? DecodeText(19, 70, 3);
        }

        public static String GetText20() {
            return textCache[20] ?? DecodeText(20, 73, 2);
        }

        public static String GetText21() {
            return textCache[21] ?? DecodeText(21, 75, 2);
        }

        public static String GetText22() {
            return textCache[22] ?? DecodeText(22, 77, 2);
        }

        public static String GetText23() {
            return textCache[23] ?? DecodeText(23, 79, 2);
        }
        public static String GetText24() {
            return textCache[24] ?? DecodeText(24, 81, 2);
        }
        public static String GetText25() {
            return textCache[25] ?? DecodeText(25, 83, 3);
        }

        public static String GetText26() {
            return textCache[26] ?? DecodeText(26, 86, 1);
        }

        public static String GetText27() {
            return textCache[27] ?? DecodeText(27, 87, 1);
        }

        public static String GetText28() {
            return textCache[28] ?? DecodeText(28, 88, 1);
        }

        public static String GetText29() {
            return textCache[29] ?? DecodeText(29, 89, 1);
        }

        public static String GetText30() {
            // Nine bytes from 90 to 98, followed by slot 31 at 99.
            return textCache[30] ?? DecodeText(30, 90, 9);
        }

        public static String GetText31() {
            return textCache[31] ?? DecodeText(31, 99, 3);
        }

        public static String GetText32() {
            return textCache[32] ?? DecodeText(32, 102, 1);
        }

        public static String GetText33() {
            return textCache[33] ?? DecodeText(33, 103, 9);
        }

        public static String GetText34() {
            return textCache[34] ?? DecodeText(34, 112, 2);
        }

        public static String GetText35() {
            // The last slice, bytes 114 to 117, ends exactly at the array's end. A new text has to
            // be appended after it and the array lengthened to match.
            return textCache[35] ?? DecodeText(35, 114, 4);
        }
    }
}
