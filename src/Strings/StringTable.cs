/*
 * Holds the strings used by the manifest and package code as one encoded byte array plus a cache
 * of decoded results. The static constructor transforms every byte in place before any getter can
 * run. Each getter then returns its cached string, or decodes a fixed slice of the array into its
 * own cache slot. The slices sit end to end in getter order, from offset 0 up to the end of the
 * last slice at 853, so changing one length shifts every later offset.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Ace.Strings
{
    /// <summary>
    /// Layout attributes govern instance fields, and this class declares only static members, so
    /// the attribute does not change how the array or the cache is stored.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// The stored bytes only become the UTF-8 input of DecodeString after the static
        /// constructor's pass. Each slice is addressed by the offset and count hard-coded in its
        /// getter.
        /// </summary>
        internal static byte[] encodedBytes = {
            231, 202, 198, 192, 200, 202, 223, 217, 244, 198, 210, 210, 207, 200, 202, 225, 233, 211, 217, 203, 206,
            243, 213, 223, 192, 210, 194, 200, 230, 197, 219, 197, 239, 249, 252, 224, 235, 252, 205, 253, 235, 194,
            227, 228, 199, 228, 225, 218, 214, 242, 246, 232, 206, 237, 243, 240, 251, 224, 245, 226, 215, 244, 241,
            202, 172, 132, 157, 135, 138, 142, 152, 132, 141, 141, 147, 160, 133, 130, 187, 166, 149, 137, 157, 184,
            157, 154, 163, 177, 157, 144, 145, 133, 159, 152, 154, 134, 139, 168, 173, 150, 156, 170, 191, 162, 183,
            177, 163, 164, 138, 168, 165, 161, 179, 181, 191, 152, 189, 186, 131, 143, 183, 160, 191, 164, 164, 180,
            177, 153, 69, 74, 76, 64, 64, 72, 115, 122, 71, 65, 97, 66, 67, 120, 118, 64, 73, 84, 77, 75, 93, 90, 112,
            82, 83, 87, 89, 95, 81, 104, 122, 84, 126, 98, 126, 108, 79, 108, 105, 82, 65, 108, 110, 103, 111, 96, 113,
            119, 123, 111, 113, 118, 112, 94, 127, 120, 77, 80, 127, 127, 112, 126, 115, 96, 24, 10, 28, 0, 1, 1, 51,
            58, 7, 1, 33, 2, 3, 56, 39, 10, 20, 29, 17, 30, 11, 13, 29, 9, 27, 28, 30, 46, 56, 22, 0, 28, 60, 46, 9,
            42, 43, 16, 13, 46, 54, 42, 47, 47, 53, 14, 42, 49, 63, 53, 44, 42, 31, 60, 57, 2, 26, 39, 36, 33, 23, 52,
            49, 10, 226, 223, 220, 217, 241, 248, 201, 207, 227, 192, 197, 254, 238, 211, 208, 213, 229, 245, 217, 205,
            215, 201, 217, 252, 209, 214, 239, 229, 215, 196, 223, 220, 228, 236, 201, 234, 235, 208, 216, 228, 239,
            234, 238, 230, 245, 198, 231, 224, 197, 205, 249, 235, 247, 254, 242, 233, 225, 210, 243, 244, 201, 214,
            228, 229, 134, 130, 139, 136, 154, 134, 131, 131, 163, 128, 133, 190, 182, 139, 133, 145, 156, 148, 138,
            148, 191, 156, 153, 162, 162, 159, 145, 133, 144, 152, 134, 152, 149, 156, 173, 171, 143, 172, 169, 146,
            146, 175, 161, 181, 160, 168, 182, 168, 133, 149, 185, 173, 183, 169, 185, 156, 177, 182, 143, 131, 185,
            162, 160, 188, 68, 76, 105, 74, 75, 112, 127, 89, 67, 81, 84, 84, 86, 102, 71, 64, 20, 122, 86, 87, 81, 74,
            82, 94, 87, 94, 85, 95, 66, 68, 26, 120, 101, 111, 105, 101, 125, 78, 111, 104, 93, 66, 110, 111, 105, 114,
            106, 102, 127, 118, 125, 119, 106, 108, 93, 126, 119, 76, 81, 127, 120, 120, 97, 123, 9, 14, 5, 12, 0, 27,
            31, 50, 47, 12, 4, 0, 10, 20, 37, 6, 31, 36, 57, 23, 16, 16, 9, 19, 17, 22, 29, 20, 24, 3, 7, 42, 7, 36,
            44, 40, 34, 60, 19, 26, 39, 33, 1, 34, 35, 105, 17, 12, 27, 56, 61, 6, 29, 48, 49, 45, 61, 61, 53, 63, 34,
            36, 21, 54, 207, 244, 238, 200, 204, 221, 197, 206, 195, 215, 201, 206, 200, 230, 199, 192, 229, 236, 209,
            221, 217, 218, 200, 206, 243, 208, 213, 238, 225, 222, 208, 210, 239, 255, 251, 214, 217, 234, 238, 204,
            225, 230, 223, 214, 239, 227, 227, 224, 238, 232, 199, 203, 251, 236, 236, 244, 252, 210, 243, 244, 201,
            192, 253, 241, 141, 142, 156, 154, 177, 161, 141, 153, 139, 149, 133, 160, 133, 130, 187, 182, 153, 137,
            151, 149, 146, 150, 146, 154, 179, 144, 149, 174, 165, 148, 134, 154, 166, 167, 161, 167, 169, 144, 155,
            168, 160, 130, 163, 164, 153, 139, 165, 188, 181, 174, 172, 152, 189, 186, 131, 145, 179, 170, 191, 164,
            162, 136, 131, 176, 72, 106, 75, 76, 113, 123, 94, 76, 76, 80, 73, 85, 79, 72, 74, 86, 123, 88, 93, 102,
            125, 80, 80, 81, 87, 80, 68, 88, 89, 89, 71, 116, 105, 110, 38, 72, 96, 110, 96, 116, 118, 106, 99, 114,
            71, 100, 97, 90, 91, 117, 121, 117, 103, 107, 117, 126, 97, 82, 115, 116, 56, 90, 113, 102, 25, 10, 15, 0,
            0, 8, 45, 14, 7, 60, 45, 4, 21, 20, 5, 2, 19, 21, 31, 56, 29, 26, 35, 48, 23, 0, 3, 16, 17, 30, 26, 18, 21,
            28, 45, 43, 27, 33, 45, 47, 46, 38, 96, 53, 41, 103, 39, 42, 52, 40, 44, 43, 43, 60, 40, 125, 2, 63, 49,
            37, 48, 56, 38, 56, 250, 202, 203, 194, 207, 200, 201, 239, 215, 202, 204, 197, 195, 213, 132, 195, 213,
            201, 152, 220, 211, 207, 200, 196, 146, 195, 209, 210, 221, 214, 211, 208, 170, 229, 233, 228, 235, 206,
            223, 222, 199, 206, 194, 205, 223, 212, 199, 215, 211, 203, 204, 204, 240, 236, 233, 237, 226, 252, 226,
            229, 243, 243, 180, 229, 134, 138, 156, 143, 129, 157, 129, 205, 150, 154, 144, 132, 220, 199, 180, 164,
            185, 176, 185, 190, 187
        };
        /// <summary>
        /// One slot per getter, indices 0 through 55, and a null slot means the string has not been
        /// decoded yet. Index 55 is the highest one in use, so the array length has to grow with
        /// any added getter.
        /// </summary>
        internal static string[] cachedStrings = new string[56];

        static StringTable()
        {
            // Runs once, during type initialisation. XOR undoes itself, so a second pass over the
            // array would restore the stored form, which is why the transform appears only here.
            for (int i = 0; i < encodedBytes.Length; i++)
            {
                // The index is an int but the result is cast to byte, so only its low eight bits
                // matter. For example, at index 300 the mask is 300 & 255 = 44 combined with 170,
                // so the pattern repeats every 256 bytes.
                encodedBytes[i] = (byte)(encodedBytes[i] ^ i ^ 170);
            }
        }

        /// <summary>
        /// Decodes count bytes starting at offset and stores the result under index before
        /// returning it, so the getter's null check finds it on the next call. An offset plus count
        /// that runs past the array end makes Encoding.GetString throw.
        /// </summary>
        private static string DecodeString(int index, int offset, int count)
        {
            string s = Encoding.UTF8.GetString(encodedBytes, offset, count);
            // Two threads that reach the same getter before its slot is filled may both decode.
            // Each writes an equal string, so the later write simply replaces the earlier one.
            cachedStrings[index] = s;
            return s;
        }

        public static string GetManifestSchemaKey()
        {
            // First slice, bytes 0 to 14. ManifestBuilder uses this getter and the next three as
            // its dictionary keys and schema value, so their content shapes every manifest.
            return cachedStrings[0] ?? DecodeString(0, 0, 15);
        }

        public static string GetManifestSchemaValue()
        {
            return cachedStrings[1] ?? DecodeString(1, 15, 6);
        }

        public static string GetLibraryPropertiesKey()
        {
            return cachedStrings[2] ?? DecodeString(2, 21, 17);
        }

        public static string GetExportsKey()
        {
            return cachedStrings[3] ?? DecodeString(3, 38, 3);
        }

        public static string GetCorePackageName()
        {
            // Used as the core package's own name and as the single dependency passed by the four
            // other package definitions. Changing this slice renames the core package and its
            // dependents' reference together.
            return cachedStrings[4] ?? DecodeString(4, 41, 3);
        }

        public static string GetExecutableResourceName()
        {
            // Read once, as the only executable step in the core package.
            return cachedStrings[5] ?? DecodeString(5, 44, 8);
        }

        public static string GetStringEntry06()
        {
            return cachedStrings[6] ?? DecodeString(6, 52, 8);
        }

        public static string GetStringEntry07()
        {
            return cachedStrings[7] ?? DecodeString(7, 60, 15);
        }

        public static string GetStringEntry08()
        {
            return cachedStrings[8] ?? DecodeString(8, 75, 8);
        }

        public static string GetStringEntry09()
        {
            return cachedStrings[9] ?? DecodeString(9, 83, 13);
        }

        public static string GetStringEntry10()
        {
            return cachedStrings[10] ?? DecodeString(10, 96, 19);
        }

        public static string GetStringEntry11()
        {
            // Every getter from GetStringEntry06 through GetStringEntry28 supplies a library name
            // to the core package. This one is the first that is passed with the Browser flag.
            return cachedStrings[11] ?? DecodeString(11, 115, 23);
        }

        public static string GetStringEntry12()
        {
            return cachedStrings[12] ?? DecodeString(12, 138, 26);
        }

        public static string GetStringEntry13()
        {
            return cachedStrings[13] ?? DecodeString(13, 164, 17);
        }

        public static string GetStringEntry14()
        {
            return cachedStrings[14] ?? DecodeString(14, 181, 21);
        }

        public static string GetStringEntry15()
        {
            return cachedStrings[15] ?? DecodeString(15, 202, 24);
        }

        public static string GetStringEntry16()
        {
            return cachedStrings[16] ?? DecodeString(16, 226, 18);
        }

        public static string GetStringEntry17()
        {
            return cachedStrings[17] ?? DecodeString(17, 244, 8);
        }

        public static string GetStringEntry18()
        {
            return cachedStrings[18] ?? DecodeString(18, 252, 12);
        }

        public static string GetStringEntry19()
        {
            return cachedStrings[19] ?? DecodeString(19, 264, 15);
        }

        public static string GetStringEntry20()
        {
            return cachedStrings[20] ?? DecodeString(20, 279, 11);
        }

        public static string GetStringEntry21()
        {
            return cachedStrings[21] ?? DecodeString(21, 290, 11);
        }

        public static string GetStringEntry22()
        {
            return cachedStrings[22] ?? DecodeString(22, 301, 12);
        }

        public static string GetStringEntry23()
        {
            return cachedStrings[23] ?? DecodeString(23, 313, 15);
        }

        public static string GetStringEntry24()
        {
            return cachedStrings[24] ?? DecodeString(24, 328, 12);
        }

        public static string GetStringEntry25()
        {
            return cachedStrings[25] ?? DecodeString(25, 340, 16);
        }

        public static string GetStringEntry26()
        {
            return cachedStrings[26] ?? DecodeString(26, 356, 19);
        }

        public static string GetStringEntry27()
        {
            return cachedStrings[27] ?? DecodeString(27, 375, 11);
        }

        public static string GetStringEntry28()
        {
            return cachedStrings[28] ?? DecodeString(28, 386, 11);
        }

        public static string GetAnnouncementsModalsPackageName()
        {
            // Announcements modals package name; slices 30 to 32 hold its three library names.
            return cachedStrings[29] ?? DecodeString(29, 397, 24);
        }

        public static string GetStringEntry30()
        {
            return cachedStrings[30] ?? DecodeString(30, 421, 17);
        }

        public static string GetStringEntry31()
        {
            return cachedStrings[31] ?? DecodeString(31, 438, 24);
        }

        public static string GetStringEntry32()
        {
            return cachedStrings[32] ?? DecodeString(32, 462, 28);
        }

        public static string GetUIPackageName()
        {
            // Six-byte package name for the UI package; slices 34 to 45 hold its twelve library
            // names.
            return cachedStrings[33] ?? DecodeString(33, 490, 6);
        }

        public static string GetStringEntry34()
        {
            return cachedStrings[34] ?? DecodeString(34, 496, 14);
        }

        public static string GetStringEntry35()
        {
            return cachedStrings[35] ?? DecodeString(35, 510, 15);
        }

        public static string GetStringEntry36()
        {
            return cachedStrings[36] ?? DecodeString(36, 525, 11);
        }

        public static string GetStringEntry37()
        {
            return cachedStrings[37] ?? DecodeString(37, 536, 15);
        }

        public static string GetStringEntry38()
        {
            return cachedStrings[38] ?? DecodeString(38, 551, 18);
        }

        public static string GetStringEntry39()
        {
            return cachedStrings[39] ?? DecodeString(39, 569, 18);
        }

        public static string GetStringEntry40()
        {
            return cachedStrings[40] ?? DecodeString(40, 587, 13);
        }

        public static string GetStringEntry41()
        {
            return cachedStrings[41] ?? DecodeString(41, 600, 17);
        }

        public static string GetStringEntry42()
        {
            return cachedStrings[42] ?? DecodeString(42, 617, 10);
        }

        public static string GetStringEntry43()
        {
            return cachedStrings[43] ?? DecodeString(43, 627, 14);
        }

        public static string GetStringEntry44()
        {
            return cachedStrings[44] ?? DecodeString(44, 641, 15);
        }

        public static string GetStringEntry45()
        {
            return cachedStrings[45] ?? DecodeString(45, 656, 15);
        }

        public static string GetAnalyticsPackageName()
        {
            // Analytics package name; the next slice is that package's only library.
            return cachedStrings[46] ?? DecodeString(46, 671, 13);
        }

        public static string GetStringEntry47()
        {
            return cachedStrings[47] ?? DecodeString(47, 684, 13);
        }

        public static string GetMessagingPackageName()
        {
            // Messaging package name; slices 49 and 50 are its two libraries.
            return cachedStrings[48] ?? DecodeString(48, 697, 13);
        }

        public static string GetStringEntry49()
        {
            return cachedStrings[49] ?? DecodeString(49, 710, 13);
        }

        public static string GetStringEntry50()
        {
            return cachedStrings[50] ?? DecodeString(50, 723, 17);
        }

        public static string GetPackageNameRequiredMessage()
        {
            // Longest slice, at 65 bytes. PlatformPackageBuilder throws it as the exception
            // message when a package name is null or empty.
            return cachedStrings[51] ?? DecodeString(51, 740, 65);
        }

        public static string GetSharedResourceFolder()
        {
            // GetPlatformResourceType returns this for platform values that lie within NodeHTTP.
            // It becomes the resource type of nested and executable definitions.
            return cachedStrings[52] ?? DecodeString(52, 805, 8);
        }

        public static string GetClientResourceFolder()
        {
            // Returned for platform values that lie within Browser but not within NodeHTTP.
            return cachedStrings[53] ?? DecodeString(53, 813, 6);
        }

        public static string GetUnsupportedPlatformMessage()
        {
            // Message prefix for an unsupported platform. The builder appends the enum value
            // directly after it, with no separator added in code.
            return cachedStrings[54] ?? DecodeString(54, 819, 27);
        }

        public static string GetResourceIdNamespace()
        {
            // Last slice, ending at byte 853. PlatformPackageBuilder passes it with each
            // dependency package name to ResourceIdProvider to form the dependency resource ids.
            return cachedStrings[55] ?? DecodeString(55, 846, 7);
        }
    }
}
