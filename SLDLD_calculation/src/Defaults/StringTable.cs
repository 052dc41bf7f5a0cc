/*
 * Serves 117 text entries from one byte array that the static constructor unmasks in place by
 * XORing each byte with its position and a constant. Each TextEntryN accessor reads its slot in
 * StringCache and calls Decode with a fixed offset and byte length only when that slot is null.
 * Decode turns those bytes into a UTF-8 string and stores it back in the slot. The entries sit
 * back to back, so each offset equals the previous offset plus the previous length, and the last
 * entry ends exactly at the array's end. The runtime runs the static constructor before any
 * accessor, so no accessor sees masked bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Defaults
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class StringTable
	{
		/// <summary>
		/// Holds the masked bytes until the static constructor rewrites them in place; after that
		/// it holds the UTF-8 bytes of all entries end to end, 1574 bytes in total.
		/// </summary>
		internal static byte[] EncodedBytes;

		/// <summary>
		/// One slot per accessor, indexes 0 to 116. A null slot means that entry has not been
		/// decoded yet; a filled slot is returned as-is on every later call.
		/// </summary>
		internal static string[] StringCache;

		/// <summary>
		/// Decodes length bytes starting at offset and caches the result under index. Each caller
		/// passes the index of its own slot; a mismatched index would make another accessor return
		/// this text.
		/// </summary>
		private static string Decode(int index, int offset, int length)
		{
			// length counts bytes, not characters, so a run holding multi-byte UTF-8 sequences
			// yields a shorter string. If offset plus length passed the array end, GetString would
			// throw ArgumentOutOfRangeException and nothing would be cached.
			string text = Encoding.UTF8.GetString(StringTable.EncodedBytes, offset, length);
			// The result is stored before returning and is never null, so later calls for this
			// index take the cached branch of the accessor's ?? instead of decoding again.
			StringTable.StringCache[index] = text;
			return text;
		}

		/// <summary>
		/// Entry 0 covers bytes 0 through 33, the longest run among the first ten entries.
		/// </summary>
		public static string TextEntry0()
		{
			return StringTable.StringCache[0] ?? StringTable.Decode(0, 0, 34);
		}

		/// <summary>
		/// Starts at 34, right after entry 0's 34 bytes, and spans bytes 34 through 38.
		/// </summary>
		public static string TextEntry1()
		{
			return StringTable.StringCache[1] ?? StringTable.Decode(1, 34, 5);
		}

		/// <summary>
		/// Three bytes, 39 through 41; entries 2 to 6 are all short runs of 2 to 4 bytes.
		/// </summary>
		public static string TextEntry2()
		{
			return StringTable.StringCache[2] ?? StringTable.Decode(2, 39, 3);
		}

		public static string TextEntry3()
		{
			return StringTable.StringCache[3] ?? StringTable.Decode(3, 42, 2);
		}

		/// <summary>
		/// Offset 44 is 42 + 2 from entry 3. This chaining holds for every accessor, so changing
		/// one length shifts all later offsets.
		/// </summary>
		public static string TextEntry4()
		{
			return StringTable.StringCache[4] ?? StringTable.Decode(4, 44, 4);
		}

		public static string TextEntry5()
		{
			return StringTable.StringCache[5] ?? StringTable.Decode(5, 48, 3);
		}

		public static string TextEntry6()
		{
			return StringTable.StringCache[6] ?? StringTable.Decode(6, 51, 3);
		}

		/// <summary>
		/// Spans 15 bytes, 54 through 68; entry 8 then begins at 69.
		/// </summary>
		public static string TextEntry7()
		{
			return StringTable.StringCache[7] ?? StringTable.Decode(7, 54, 15);
		}

		/// <summary>
		/// Six bytes, 69 through 74, followed by entry 9 at 75 through 78.
		/// </summary>
		public static string TextEntry8()
		{
			return StringTable.StringCache[8] ?? StringTable.Decode(8, 69, 6);
		}

		public static string TextEntry9()
		{
			return StringTable.StringCache[9] ?? StringTable.Decode(9, 75, 4);
		}

		/// <summary>
		/// Entries 10 to 13 are long runs of 44, 59, 57 and 46 bytes, together covering bytes 79
		/// through 284.
		/// </summary>
		public static string TextEntry10()
		{
			return StringTable.StringCache[10] ?? StringTable.Decode(10, 79, 44);
		}

		public static string TextEntry11()
		{
			return StringTable.StringCache[11] ?? StringTable.Decode(11, 123, 59);
		}

		public static string TextEntry12()
		{
			return StringTable.StringCache[12] ?? StringTable.Decode(12, 182, 57);
		}

		public static string TextEntry13()
		{
			return StringTable.StringCache[13] ?? StringTable.Decode(13, 239, 46);
		}

		public static string TextEntry14()
		{
			return StringTable.StringCache[14] ?? StringTable.Decode(14, 285, 16);
		}

		/// <summary>
		/// Five bytes, 301 to 305, after the 16-byte entry 14 that starts at 285.
		/// </summary>
		public static string TextEntry15()
		{
			return StringTable.StringCache[15] ?? StringTable.Decode(15, 301, 5);
		}

		public static string TextEntry16()
		{
			return StringTable.StringCache[16] ?? StringTable.Decode(16, 306, 3);
		}

		/// <summary>
		/// A single byte at 309; entry 18 then starts at 310.
		/// </summary>
		public static string TextEntry17()
		{
			return StringTable.StringCache[17] ?? StringTable.Decode(17, 309, 1);
		}

		/// <summary>
		/// Length zero: GetString returns an empty string without reading any byte. Because that
		/// string is not null, it is cached and returned on later calls. Offset 310 is shared with
		/// entry 19.
		/// </summary>
		public static string TextEntry18()
		{
			return StringTable.StringCache[18] ?? StringTable.Decode(18, 310, 0);
		}

		/// <summary>
		/// Also begins at 310, because entry 18 consumed no bytes.
		/// </summary>
		public static string TextEntry19()
		{
			return StringTable.StringCache[19] ?? StringTable.Decode(19, 310, 3);
		}

		public static string TextEntry20()
		{
			return StringTable.StringCache[20] ?? StringTable.Decode(20, 313, 8);
		}

		public static string TextEntry21()
		{
			return StringTable.StringCache[21] ?? StringTable.Decode(21, 321, 8);
		}

		public static string TextEntry22()
		{
			return StringTable.StringCache[22] ?? StringTable.Decode(22, 329, 7);
		}

		/// <summary>
		/// Entries 20 to 25 run from 313 to 351, with lengths 8, 8, 7, 6, 3 and 7.
		/// </summary>
		public static string TextEntry23()
		{
			return StringTable.StringCache[23] ?? StringTable.Decode(23, 336, 6);
		}

		public static string TextEntry24()
		{
			return StringTable.StringCache[24] ?? StringTable.Decode(24, 342, 3);
		}

		public static string TextEntry25()
		{
			return StringTable.StringCache[25] ?? StringTable.Decode(25, 345, 7);
		}

		public static string TextEntry26()
		{
			return StringTable.StringCache[26] ?? StringTable.Decode(26, 352, 8);
		}

		public static string TextEntry27()
		{
			return StringTable.StringCache[27] ?? StringTable.Decode(27, 360, 8);
		}

		public static string TextEntry28()
		{
			return StringTable.StringCache[28] ?? StringTable.Decode(28, 368, 8);
		}

		/// <summary>
		/// 15 bytes, 376 through 390, after the three 8-byte entries 26 to 28 that start at 352.
		/// </summary>
		public static string TextEntry29()
		{
			return StringTable.StringCache[29] ?? StringTable.Decode(29, 376, 15);
		}

		public static string TextEntry30()
		{
			return StringTable.StringCache[30] ?? StringTable.Decode(30, 391, 10);
		}

		public static string TextEntry31()
		{
			return StringTable.StringCache[31] ?? StringTable.Decode(31, 401, 19);
		}

		/// <summary>
		/// Entries 31 through 52 are mostly 18 to 32 bytes long; entry 32 covers 420 through 440.
		/// </summary>
		public static string TextEntry32()
		{
			return StringTable.StringCache[32] ?? StringTable.Decode(32, 420, 21);
		}

		public static string TextEntry33()
		{
			return StringTable.StringCache[33] ?? StringTable.Decode(33, 441, 11);
		}

		public static string TextEntry34()
		{
			return StringTable.StringCache[34] ?? StringTable.Decode(34, 452, 22);
		}

		public static string TextEntry35()
		{
			return StringTable.StringCache[35] ?? StringTable.Decode(35, 474, 24);
		}

		public static string TextEntry36()
		{
			return StringTable.StringCache[36] ?? StringTable.Decode(36, 498, 18);
		}

		public static string TextEntry37()
		{
			return StringTable.StringCache[37] ?? StringTable.Decode(37, 516, 20);
		}

		public static string TextEntry38()
		{
			return StringTable.StringCache[38] ?? StringTable.Decode(38, 536, 21);
		}

		public static string TextEntry39()
		{
			return StringTable.StringCache[39] ?? StringTable.Decode(39, 557, 21);
		}

		public static string TextEntry40()
		{
			return StringTable.StringCache[40] ?? StringTable.Decode(40, 578, 22);
		}

		/// <summary>
		/// 32 bytes, 600 through 631, one of the two longest runs among entries 31 to 52.
		/// </summary>
		public static string TextEntry41()
		{
			return StringTable.StringCache[41] ?? StringTable.Decode(41, 600, 32);
		}

		public static string TextEntry42()
		{
			return StringTable.StringCache[42] ?? StringTable.Decode(42, 632, 30);
		}

		public static string TextEntry43()
		{
			return StringTable.StringCache[43] ?? StringTable.Decode(43, 662, 32);
		}

		public static string TextEntry44()
		{
			return StringTable.StringCache[44] ?? StringTable.Decode(44, 694, 20);
		}

		public static string TextEntry45()
		{
			return StringTable.StringCache[45] ?? StringTable.Decode(45, 714, 23);
		}

		public static string TextEntry46()
		{
			return StringTable.StringCache[46] ?? StringTable.Decode(46, 737, 21);
		}

		public static string TextEntry47()
		{
			return StringTable.StringCache[47] ?? StringTable.Decode(47, 758, 24);
		}

		public static string TextEntry48()
		{
			return StringTable.StringCache[48] ?? StringTable.Decode(48, 782, 29);
		}

		public static string TextEntry49()
		{
			return StringTable.StringCache[49] ?? StringTable.Decode(49, 811, 31);
		}

		public static string TextEntry50()
		{
			return StringTable.StringCache[50] ?? StringTable.Decode(50, 842, 24);
		}

		public static string TextEntry51()
		{
			return StringTable.StringCache[51] ?? StringTable.Decode(51, 866, 24);
		}

		public static string TextEntry52()
		{
			return StringTable.StringCache[52] ?? StringTable.Decode(52, 890, 26);
		}

		/// <summary>
		/// Entries 53 through 58 are six runs of exactly 40 bytes each, covering 916 to 1155. Entry
		/// 59 therefore starts at 916 + 6 × 40 = 1156.
		/// </summary>
		public static string TextEntry53()
		{
			return StringTable.StringCache[53] ?? StringTable.Decode(53, 916, 40);
		}

		public static string TextEntry54()
		{
			return StringTable.StringCache[54] ?? StringTable.Decode(54, 956, 40);
		}

		public static string TextEntry55()
		{
			return StringTable.StringCache[55] ?? StringTable.Decode(55, 996, 40);
		}

		public static string TextEntry56()
		{
			return StringTable.StringCache[56] ?? StringTable.Decode(56, 1036, 40);
		}

		public static string TextEntry57()
		{
			return StringTable.StringCache[57] ?? StringTable.Decode(57, 1076, 40);
		}

		public static string TextEntry58()
		{
			return StringTable.StringCache[58] ?? StringTable.Decode(58, 1116, 40);
		}

		public static string TextEntry59()
		{
			return StringTable.StringCache[59] ?? StringTable.Decode(59, 1156, 18);
		}

		/// <summary>
		/// One byte at 1174, between the 18-byte entry 59 and the 4-byte entries 61 and 62.
		/// </summary>
		public static string TextEntry60()
		{
			return StringTable.StringCache[60] ?? StringTable.Decode(60, 1174, 1);
		}

		public static string TextEntry61()
		{
			return StringTable.StringCache[61] ?? StringTable.Decode(61, 1175, 4);
		}

		public static string TextEntry62()
		{
			return StringTable.StringCache[62] ?? StringTable.Decode(62, 1179, 4);
		}

		/// <summary>
		/// Nine bytes, 1183 through 1191, between the 4-byte entry 62 and the 5-byte entry 64.
		/// </summary>
		public static string TextEntry63()
		{
			return StringTable.StringCache[63] ?? StringTable.Decode(63, 1183, 9);
		}

		public static string TextEntry64()
		{
			return StringTable.StringCache[64] ?? StringTable.Decode(64, 1192, 5);
		}

		public static string TextEntry65()
		{
			return StringTable.StringCache[65] ?? StringTable.Decode(65, 1197, 10);
		}

		/// <summary>
		/// Entries 66 through 75 are ten consecutive 2-byte runs from 1207 to 1226, each decoded
		/// separately into its own slot.
		/// </summary>
		public static string TextEntry66()
		{
			return StringTable.StringCache[66] ?? StringTable.Decode(66, 1207, 2);
		}

		public static string TextEntry67()
		{
			return StringTable.StringCache[67] ?? StringTable.Decode(67, 1209, 2);
		}

		public static string TextEntry68()
		{
			return StringTable.StringCache[68] ?? StringTable.Decode(68, 1211, 2);
		}

		public static string TextEntry69()
		{
			return StringTable.StringCache[69] ?? StringTable.Decode(69, 1213, 2);
		}

		public static string TextEntry70()
		{
			return StringTable.StringCache[70] ?? StringTable.Decode(70, 1215, 2);
		}

		public static string TextEntry71()
		{
			return StringTable.StringCache[71] ?? StringTable.Decode(71, 1217, 2);
		}

		public static string TextEntry72()
		{
			return StringTable.StringCache[72] ?? StringTable.Decode(72, 1219, 2);
		}

		public static string TextEntry73()
		{
			return StringTable.StringCache[73] ?? StringTable.Decode(73, 1221, 2);
		}

		public static string TextEntry74()
		{
			return StringTable.StringCache[74] ?? StringTable.Decode(74, 1223, 2);
		}

		public static string TextEntry75()
		{
			return StringTable.StringCache[75] ?? StringTable.Decode(75, 1225, 2);
		}

		/// <summary>
		/// One byte at 1227 ends the 2-byte block; entries 77 to 79 follow as 3-byte runs starting
		/// at 1228.
		/// </summary>
		public static string TextEntry76()
		{
			return StringTable.StringCache[76] ?? StringTable.Decode(76, 1227, 1);
		}

		public static string TextEntry77()
		{
			return StringTable.StringCache[77] ?? StringTable.Decode(77, 1228, 3);
		}

		public static string TextEntry78()
		{
			return StringTable.StringCache[78] ?? StringTable.Decode(78, 1231, 3);
		}

		public static string TextEntry79()
		{
			return StringTable.StringCache[79] ?? StringTable.Decode(79, 1234, 3);
		}

		/// <summary>
		/// Entries 80 through 89 form two groups of five with lengths 14, 15, 15, 3, 3. The first
		/// group covers 1237 to 1286 and the second covers 1287 to 1336.
		/// </summary>
		public static string TextEntry80()
		{
			return StringTable.StringCache[80] ?? StringTable.Decode(80, 1237, 14);
		}

		public static string TextEntry81()
		{
			return StringTable.StringCache[81] ?? StringTable.Decode(81, 1251, 15);
		}

		public static string TextEntry82()
		{
			return StringTable.StringCache[82] ?? StringTable.Decode(82, 1266, 15);
		}

		public static string TextEntry83()
		{
			return StringTable.StringCache[83] ?? StringTable.Decode(83, 1281, 3);
		}

		public static string TextEntry84()
		{
			return StringTable.StringCache[84] ?? StringTable.Decode(84, 1284, 3);
		}

		public static string TextEntry85()
		{
			return StringTable.StringCache[85] ?? StringTable.Decode(85, 1287, 14);
		}

		public static string TextEntry86()
		{
			return StringTable.StringCache[86] ?? StringTable.Decode(86, 1301, 15);
		}

		public static string TextEntry87()
		{
			return StringTable.StringCache[87] ?? StringTable.Decode(87, 1316, 15);
		}

		public static string TextEntry88()
		{
			return StringTable.StringCache[88] ?? StringTable.Decode(88, 1331, 3);
		}

		public static string TextEntry89()
		{
			return StringTable.StringCache[89] ?? StringTable.Decode(89, 1334, 3);
		}

		/// <summary>
		/// Entries 90 to 94 and 95 to 98 use lengths 15, 16, 16, 3, 3, one byte longer in the first
		/// three places than the groups before. Entry 90 starts at 1337 and entry 95 at 1390.
		/// </summary>
		public static string TextEntry90()
		{
			return StringTable.StringCache[90] ?? StringTable.Decode(90, 1337, 15);
		}

		public static string TextEntry91()
		{
			return StringTable.StringCache[91] ?? StringTable.Decode(91, 1352, 16);
		}

		public static string TextEntry92()
		{
			return StringTable.StringCache[92] ?? StringTable.Decode(92, 1368, 16);
		}

		public static string TextEntry93()
		{
			return StringTable.StringCache[93] ?? StringTable.Decode(93, 1384, 3);
		}

		public static string TextEntry94()
		{
			return StringTable.StringCache[94] ?? StringTable.Decode(94, 1387, 3);
		}

		public static string TextEntry95()
		{
			return StringTable.StringCache[95] ?? StringTable.Decode(95, 1390, 15);
		}

		public static string TextEntry96()
		{
			return StringTable.StringCache[96] ?? StringTable.Decode(96, 1405, 16);
		}

		public static string TextEntry97()
		{
			return StringTable.StringCache[97] ?? StringTable.Decode(97, 1421, 16);
		}

		public static string TextEntry98()
		{
			return StringTable.StringCache[98] ?? StringTable.Decode(98, 1437, 3);
		}

		/// <summary>
		/// 12 bytes from 1440, followed by two 13-byte runs at 1452 and 1465, then two 4-byte runs.
		/// </summary>
		public static string TextEntry99()
		{
			return StringTable.StringCache[99] ?? StringTable.Decode(99, 1440, 12);
		}

		public static string TextEntry100()
		{
			return StringTable.StringCache[100] ?? StringTable.Decode(100, 1452, 13);
		}

		public static string TextEntry101()
		{
			return StringTable.StringCache[101] ?? StringTable.Decode(101, 1465, 13);
		}

		public static string TextEntry102()
		{
			return StringTable.StringCache[102] ?? StringTable.Decode(102, 1478, 4);
		}

		public static string TextEntry103()
		{
			return StringTable.StringCache[103] ?? StringTable.Decode(103, 1482, 4);
		}

		/// <summary>
		/// 17 bytes, then two 18-byte runs, together covering 1486 through 1538; entry 107 then
		/// takes the single byte at 1539.
		/// </summary>
		public static string TextEntry104()
		{
			return StringTable.StringCache[104] ?? StringTable.Decode(104, 1486, 17);
		}

		public static string TextEntry105()
		{
			return StringTable.StringCache[105] ?? StringTable.Decode(105, 1503, 18);
		}

		public static string TextEntry106()
		{
			return StringTable.StringCache[106] ?? StringTable.Decode(106, 1521, 18);
		}

		public static string TextEntry107()
		{
			return StringTable.StringCache[107] ?? StringTable.Decode(107, 1539, 1);
		}

		/// <summary>
		/// Entries 108 and 109 are 4-byte runs at 1540 and 1544.
		/// </summary>
		public static string TextEntry108()
		{
			return StringTable.StringCache[108] ?? StringTable.Decode(108, 1540, 4);
		}

		public static string TextEntry109()
		{
			return StringTable.StringCache[109] ?? StringTable.Decode(109, 1544, 4);
		}

		/// <summary>
		/// Entries 110 and 111 are single bytes at 1548 and 1549; entry 112 takes the two bytes
		/// 1550 and 1551.
		/// </summary>
		public static string TextEntry110()
		{
			return StringTable.StringCache[110] ?? StringTable.Decode(110, 1548, 1);
		}

		public static string TextEntry111()
		{
			return StringTable.StringCache[111] ?? StringTable.Decode(111, 1549, 1);
		}

		public static string TextEntry112()
		{
			return StringTable.StringCache[112] ?? StringTable.Decode(112, 1550, 2);
		}

		public static string TextEntry113()
		{
			return StringTable.StringCache[113] ?? StringTable.Decode(113, 1552, 4);
		}

		/// <summary>
		/// Entries 114 and 115 are 3-byte runs at 1556 and 1559, which leaves 1562 for the last
		/// entry.
		/// </summary>
		public static string TextEntry114()
		{
			return StringTable.StringCache[114] ?? StringTable.Decode(114, 1556, 3);
		}

		public static string TextEntry115()
		{
			return StringTable.StringCache[115] ?? StringTable.Decode(115, 1559, 3);
		}

		/// <summary>
		/// Last entry: 12 bytes, 1562 through 1573. It ends exactly at the array length of 1574, so
		/// every table byte belongs to some entry.
		/// </summary>
		public static string TextEntry116()
		{
			return StringTable.StringCache[116] ?? StringTable.Decode(116, 1562, 12);
		}

		/// <summary>
		/// Runs once, before the first access to any static member, so every accessor reads
		/// unmasked bytes. Both arrays are created here and nowhere else in this class.
		/// </summary>
		static StringTable()
		{
			// 117 slots, one for each accessor from TextEntry0 to TextEntry116; an index outside 0
			// to 116 would throw IndexOutOfRangeException.
			StringTable.StringCache = new string[117];
			StringTable.EncodedBytes = new byte[]
			{
				232, 206, 220, 198, 192, 201, 201, 222, 214, 202, 199, 202, 195, 206, 208, 214, 209, 215, 217, 202,
				205, 218, 156, 199, 199, 147, 222, 216, 211, 211, 198, 220, 237, 170, 219, 197, 202, 162, 221, 222,
				206, 199, 204, 197, 202, 195, 169, 212, 171, 169, 168, 168, 171, 175, 216, 212, 220, 179, 213, 223,
				182, 166, 173, 172, 216, 198, 217, 196, 223, 172, 222, 221, 205, 209, 213, 163, 211, 215, 212, 163,
				159, 147, 148, 156, 140, 223, 176, 156, 156, 151, 155, 50, 74, 133, 142, 144, 166, 234, 232, 225,
				185, 186, 190, 169, 167, 227, 161, 180, 160, 231, 227, 161, 191, 252, 248, 190, 187, 172, 185, 169,
				168, 167, 249, 151, 179, 191, 184, 176, 88, 11, 106, 76, 84, 74, 69, 78, 74, 77, 85, 79,
				65, 7, 102, 64, 78, 84, 86, 94, 253, 131, 72, 88, 19, 19, 24, 70, 67, 69, 80, 80,
				42, 106, 125, 111, 46, 40, 79, 63, 50, 44, 50, 52, 33, 39, 99, 96, 105, 126, 108, 99,
				106, 54, 90, 120, 122, 127, 117, 99, 54, 85, 113, 111, 15, 2, 11, 1, 0, 26, 2, 10,
				66, 48, 20, 0, 14, 11, 3, 166, 198, 15, 29, 88, 94, 87, 11, 8, 0, 23, 21, 81,
				23, 2, 18, 85, 109, 9, 125, 121, 126, 104, 108, 42, 39, 48, 37, 53, 60, 51, 109, 23,
				63, 40, 55, 44, 44, 60, 57, 125, 52, 58, 60, 52, 118, 52, 59, 32, 198, 207, 136, 199,
				193, 219, 140, 207, 199, 131, 204, 206, 199, 195, 193, 193, 148, 155, 253, 193, 221, 218, 204, 201,
				219, 220, 222, 139, 150, 231, 198, 218, 238, 254, 227, 253, 192, 224, 254, 224, 172, 251, 236, 242,
				254, 169, 246, 224, 233, 181, 254, 250, 245, 176, 250, 228, 249, 212, 241, 252, 251, 246, 203, 248,
				137, 172, 137, 132, 131, 142, 179, 128, 145, 162, 140, 135, 135, 184, 135, 134, 169, 183, 188, 217,
				202, 207, 209, 210, 223, 183, 159, 131, 152, 131, 141, 133, 156, 170, 186, 160, 175, 161, 184, 252,
				148, 162, 178, 168, 167, 169, 176, 247, 140, 186, 170, 176, 191, 177, 168, 238, 150, 188, 162, 191,
				178, 162, 166, 182, 66, 70, 77, 90, 93, 74, 94, 105, 77, 81, 78, 77, 229, 131, 74, 66,
				95, 126, 81, 87, 92, 86, 82, 89, 87, 95, 243, 149, 88, 80, 81, 21, 78, 100, 122, 103,
				75, 102, 98, 111, 107, 109, 100, 100, 106, 196, 160, 107, 125, 126, 56, 81, 221, 163, 112, 110,
				119, 81, 211, 173, 113, 114, 120, 125, 169, 221, 0, 12, 44, 172, 208, 10, 7, 15, 4, 20,
				20, 4, 12, 8, 31, 8, 11, 28, 12, 95, 56, 18, 0, 29, 50, 178, 202, 16, 17, 25,
				46, 62, 58, 42, 38, 34, 41, 62, 49, 38, 50, 97, 14, 132, 248, 41, 41, 62, 26, 154,
				226, 56, 57, 49, 51, 49, 35, 37, 55, 57, 48, 117, 238, 196, 218, 199, 236, 108, 16, 202,
				199, 207, 193, 195, 213, 211, 197, 203, 222, 155, 240, 122, 2, 211, 207, 216, 255, 218, 222, 216,
				219, 214, 216, 208, 170, 201, 233, 252, 250, 234, 229, 225, 234, 64, 54, 233, 227, 202, 237, 235,
				243, 246, 249, 245, 251, 191, 222, 252, 231, 231, 245, 248, 250, 227, 253, 240, 140, 142, 165, 128,
				128, 134, 129, 140, 142, 134, 192, 163, 135, 146, 144, 128, 147, 151, 154, 139, 155, 150, 136, 152,
				191, 154, 158, 152, 155, 150, 152, 144, 184, 235, 140, 166, 188, 161, 173, 175, 177, 183, 161, 175,
				162, 231, 172, 170, 168, 178, 162, 182, 176, 171, 189, 177, 159, 186, 190, 184, 187, 182, 184, 176,
				88, 11, 108, 70, 92, 65, 77, 79, 81, 87, 65, 79, 66, 7, 82, 64, 72, 79, 81, 82,
				95, 83, 113, 84, 92, 90, 93, 80, 90, 82, 70, 21, 88, 106, 102, 109, 111, 109, 127, 121,
				99, 109, 100, 33, 110, 104, 118, 108, 96, 116, 118, 109, 127, 115, 81, 124, 106, 122, 125, 112,
				122, 114, 52, 83, 31, 12, 13, 7, 12, 29, 9, 4, 22, 6, 55, 8, 8, 12, 1, 9,
				90, 57, 29, 13, 17, 17, 23, 28, 28, 7, 21, 31, 20, 5, 1, 22, 34, 29, 39, 59,
				40, 46, 39, 57, 45, 49, 96, 23, 35, 53, 37, 43, 49, 62, 42, 44, 48, 56, 29, 63,
				33, 39, 49, 63, 50, 119, 22, 150, 22, 204, 205, 197, 142, 205, 205, 216, 209, 198, 201, 213,
				207, 192, 229, 199, 201, 207, 217, 215, 218, 159, 254, 126, 14, 212, 213, 221, 150, 213, 213, 192,
				249, 238, 225, 253, 231, 232, 172, 201, 237, 241, 238, 192, 228, 244, 240, 228, 244, 255, 184, 219,
				93, 35, 251, 248, 254, 179, 242, 240, 227, 228, 241, 252, 158, 130, 143, 201, 166, 44, 80, 129,
				145, 134, 173, 128, 158, 142, 137, 132, 150, 158, 216, 187, 155, 139, 147, 147, 148, 150, 131, 133,
				159, 144, 159, 144, 163, 191, 133, 160, 160, 166, 161, 172, 174, 166, 224, 131, 163, 179, 171, 171,
				188, 190, 171, 173, 183, 184, 183, 184, 187, 167, 130, 180, 178, 162, 174, 188, 79, 89, 92, 76,
				14, 121, 73, 95, 64, 86, 78, 69, 85, 87, 69, 75, 84, 78, 86, 94, 109, 75, 93, 85,
				94, 71, 66, 80, 81, 81, 247, 145, 98, 98, 111, 98, 107, 102, 120, 45, 96, 102, 105, 33,
				64, 114, 99, 96, 116, 121, 106, 124, 119, 107, 121, 61, 47, 51, 33, 33, 69, 99, 117, 125,
				6, 31, 26, 8, 9, 9, 175, 201, 10, 10, 7, 10, 3, 14, 16, 69, 24, 30, 17, 89,
				56, 10, 27, 24, 28, 17, 2, 20, 31, 3, 17, 85, 119, 107, 122, 121, 29, 59, 45, 37,
				46, 55, 50, 32, 33, 33, 135, 225, 50, 50, 63, 50, 59, 54, 40, 125, 48, 54, 57, 113,
				16, 34, 51, 48, 196, 201, 218, 204, 199, 219, 201, 141, 159, 131, 147, 145, 245, 211, 197, 205,
				214, 207, 202, 216, 217, 217, 127, 25, 218, 218, 215, 218, 211, 222, 192, 149, 232, 238, 225, 169,
				200, 250, 235, 232, 236, 225, 242, 228, 239, 243, 225, 165, 167, 187, 172, 169, 205, 235, 253, 245,
				254, 231, 226, 240, 241, 241, 87, 49, 130, 130, 143, 130, 139, 134, 152, 205, 128, 134, 137, 193,
				160, 146, 131, 128, 148, 153, 138, 156, 151, 139, 153, 221, 207, 211, 197, 193, 165, 131, 149, 157,
				166, 191, 186, 168, 169, 169, 15, 105, 170, 170, 167, 170, 163, 174, 176, 229, 184, 190, 177, 249,
				152, 170, 187, 184, 188, 177, 162, 180, 191, 163, 177, 245, 23, 11, 30, 25, 121, 70, 94, 89,
				81, 64, 72, 64, 64, 83, 72, 76, 89, 83, 83, 92, 87, 75, 28, 109, 93, 64, 1, 98,
				27, 118, 0, 101, 120, 100, 98, 108, 101, 123, 44, 60, 82, 77, 48, 49, 55, 74, 113, 118,
				110, 126, 106, 116, 127, 113, 114, 41, 34, 38, 32, 39, 38, 32, 36, 45, 90, 90, 94, 91,
				94, 93, 94, 95, 87, 80, 80, 48, 70, 86, 82, 69, 72, 75, 88, 75, 76, 51, 56, 93,
				67, 69, 93, 67, 68, 87, 54, 38, 7, 107, 120, 5, 10, 111, 125, 123, 111, 113, 114, 97,
				4, 20, 9, 101, 104, 107, 20, 29, 126, 110, 106, 112, 96, 97, 112, 19, 5, 26, 116, 102,
				154, 139, 154, 156, 142, 156, 156, 225, 230, 131, 146, 148, 139, 148, 148, 133, 248, 232, 245, 153,
				142, 243, 248, 157, 128, 134, 157, 130, 134, 151, 246, 230, 199, 171, 186, 185, 194, 203, 172, 191,
				183, 174, 179, 177, 166, 197, 215, 200, 186, 168, 168, 185, 170, 175, 188, 168, 162, 192, 220, 213,
				182, 163, 164, 184, 223, 219, 200, 171, 189, 162, 204, 221, 177, 175, 164, 193, 210, 215, 201, 208,
				202, 219, 186, 170, 179, 223, 206, 205, 161, 191, 180, 209, 194, 199, 217, 192, 250, 235, 138, 154,
				131, 239, 255, 253, 226, 245, 240, 225, 241, 247, 151, 137, 158, 251, 238, 233, 243, 232, 236, 253,
				144, 128, 157, 241, 230, 132, 152, 145, 10, 29, 24, 4, 25, 31, 12, 111, 113, 110, 0, 19,
				22, 116, 104, 97, 26, 13, 8, 20, 9, 15, 28, 127, 97, 126, 16, 2, 6, 23, 12, 5,
				89, 71, 76, 41, 54, 63, 44, 79, 81, 78, 32, 49, 85, 75, 64, 37, 34, 43, 56, 91,
				77, 82, 60, 47, 34, 64, 92, 85, 54, 47, 36, 53, 40, 56, 37, 73, 93, 95, 76, 92,
				80, 83, 64, 80, 83, 87, 55, 41, 62, 91, 73, 75, 78, 82, 77, 72, 66, 83, 50, 34,
				59, 87, 68, 38, 6, 15, 104, 120, 124, 127, 97, 124, 119, 115, 96, 3, 21, 10, 100, 119,
				106, 8, 20, 29, 126, 110, 110, 109, 127, 98, 101, 97, 118, 21, 7, 24, 138, 152, 152, 153,
				254, 130, 237, 153, 242, 142, 250, 239, 151, 149, 226, 149, 244, 212, 202, 212, 255, 204, 196, 252,
				193, 202, 224, 195, 217, 211, 193, 222, 254, 239, 233, 253, 235, 225
			};
			// Rewrites the table in place in a single pass. The accessors' offsets and lengths
			// refer to the rewritten bytes, not to the masked values listed above.
			for (int index = 0; index < StringTable.EncodedBytes.Length; index++)
			{
				// Each byte is XORed with its position and 170, and the cast to byte keeps only
				// the low eight bits, so position 300 contributes 300 & 255 = 44. Applying the
				// same XOR again undoes it, so running this loop twice would restore the masked
				// bytes.
				StringTable.EncodedBytes[index] = (byte)(StringTable.EncodedBytes[index] ^ index ^ 170);
			}
		}
	}
}
