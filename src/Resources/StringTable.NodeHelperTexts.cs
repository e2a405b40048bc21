/*
 * Supplies 291 fixed text entries, ids 6027 to 6317, each through its own static accessor. Every
 * accessor reads StringTable.Cache at its id and returns that value when it is non-null. Only a
 * null slot leads to DecodeAndCache, called with the same id, a start offset and a length. Across
 * these accessors, each offset plus its length equals the next accessor's offset, so the slices
 * cover 187611 to 197054 (9443 in total) with no gap or overlap. To keep that chain intact,
 * inserting or resizing an entry here means shifting every later offset.
 */
namespace Resources
{
    internal partial class StringTable
    {
        public static string GetString6027()
        {
            // The id is used directly as the Cache index and is the same number passed as the
            // first argument to DecodeAndCache.
            var record = StringTable.Cache[6027];
            // A non-null slot returns without decoding. On null, the slice starts at 187611, the
            // lowest offset here, and ends at 187635 (187611 + 24), where GetString6028 begins.
            return record != null ? record : StringTable.DecodeAndCache(6027, 187611, 24);
        }

        public static string GetString6028()
        {
            var record = StringTable.Cache[6028];
            // Ends at 187643 (187635 + 8), where GetString6029 begins.
            return record != null ? record : StringTable.DecodeAndCache(6028, 187635, 8);
        }

        public static string GetString6029()
        {
            var record = StringTable.Cache[6029];
            // Ends at 187676 (187643 + 33), where GetString6030 begins.
            return record != null ? record : StringTable.DecodeAndCache(6029, 187643, 33);
        }

        public static string GetString6030()
        {
            var record = StringTable.Cache[6030];
            // Ends at 187704 (187676 + 28), where GetString6031 begins.
            return record != null ? record : StringTable.DecodeAndCache(6030, 187676, 28);
        }

        public static string GetString6031()
        {
            var record = StringTable.Cache[6031];
            // Ends at 187716 (187704 + 12), where GetString6032 begins.
            return record != null ? record : StringTable.DecodeAndCache(6031, 187704, 12);
        }

        public static string GetString6032()
        {
            var record = StringTable.Cache[6032];
            // Ends at 187753 (187716 + 37), where GetString6033 begins.
            return record != null ? record : StringTable.DecodeAndCache(6032, 187716, 37);
        }

        public static string GetString6033()
        {
            var record = StringTable.Cache[6033];
            // Ends at 187786 (187753 + 33), where GetString6034 begins.
            return record != null ? record : StringTable.DecodeAndCache(6033, 187753, 33);
        }

        public static string GetString6034()
        {
            var record = StringTable.Cache[6034];
            // Ends at 187808 (187786 + 22), where GetString6035 begins.
            return record != null ? record : StringTable.DecodeAndCache(6034, 187786, 22);
        }

        public static string GetString6035()
        {
            var record = StringTable.Cache[6035];
            // Ends at 187826 (187808 + 18), where GetString6036 begins.
            return record != null ? record : StringTable.DecodeAndCache(6035, 187808, 18);
        }

        public static string GetString6036()
        {
            var record = StringTable.Cache[6036];
            // Ends at 187852 (187826 + 26), where GetString6037 begins.
            return record != null ? record : StringTable.DecodeAndCache(6036, 187826, 26);
        }

        public static string GetString6037()
        {
            var record = StringTable.Cache[6037];
            // Ends at 187866 (187852 + 14), where GetString6038 begins.
            return record != null ? record : StringTable.DecodeAndCache(6037, 187852, 14);
        }

        public static string GetString6038()
        {
            var record = StringTable.Cache[6038];
            // Ends at 187880 (187866 + 14), where GetString6039 begins.
            return record != null ? record : StringTable.DecodeAndCache(6038, 187866, 14);
        }

        public static string GetString6039()
        {
            var record = StringTable.Cache[6039];
            // Ends at 187939 (187880 + 59), where GetString6040 begins.
            return record != null ? record : StringTable.DecodeAndCache(6039, 187880, 59);
        }

        public static string GetString6040()
        {
            var record = StringTable.Cache[6040];
            // Ends at 187951 (187939 + 12), where GetString6041 begins.
            return record != null ? record : StringTable.DecodeAndCache(6040, 187939, 12);
        }

        public static string GetString6041()
        {
            var record = StringTable.Cache[6041];
            // Ends at 187957 (187951 + 6), where GetString6042 begins.
            return record != null ? record : StringTable.DecodeAndCache(6041, 187951, 6);
        }

        public static string GetString6042()
        {
            var record = StringTable.Cache[6042];
            // Ends at 188002 (187957 + 45), where GetString6043 begins.
            return record != null ? record : StringTable.DecodeAndCache(6042, 187957, 45);
        }

        public static string GetString6043()
        {
            var record = StringTable.Cache[6043];
            // Ends at 188017 (188002 + 15), where GetString6044 begins.
            return record != null ? record : StringTable.DecodeAndCache(6043, 188002, 15);
        }

        public static string GetString6044()
        {
            var record = StringTable.Cache[6044];
            // Ends at 188097 (188017 + 80), where GetString6045 begins.
            return record != null ? record : StringTable.DecodeAndCache(6044, 188017, 80);
        }

        public static string GetString6045()
        {
            var record = StringTable.Cache[6045];
            // Ends at 188132 (188097 + 35), where GetString6046 begins.
            return record != null ? record : StringTable.DecodeAndCache(6045, 188097, 35);
        }

        public static string GetString6046()
        {
            var record = StringTable.Cache[6046];
            // Ends at 188218 (188132 + 86), where GetString6047 begins.
            return record != null ? record : StringTable.DecodeAndCache(6046, 188132, 86);
        }

        public static string GetString6047()
        {
            var record = StringTable.Cache[6047];
            // Ends at 188239 (188218 + 21), where GetString6048 begins.
            return record != null ? record : StringTable.DecodeAndCache(6047, 188218, 21);
        }

        public static string GetString6048()
        {
            var record = StringTable.Cache[6048];
            // Ends at 188257 (188239 + 18), where GetString6049 begins.
            return record != null ? record : StringTable.DecodeAndCache(6048, 188239, 18);
        }

        public static string GetString6049()
        {
            var record = StringTable.Cache[6049];
            // Ends at 188310 (188257 + 53), where GetString6050 begins.
            return record != null ? record : StringTable.DecodeAndCache(6049, 188257, 53);
        }

        public static string GetString6050()
        {
            var record = StringTable.Cache[6050];
            // Ends at 188365 (188310 + 55), where GetString6051 begins.
            return record != null ? record : StringTable.DecodeAndCache(6050, 188310, 55);
        }

        public static string GetString6051()
        {
            var record = StringTable.Cache[6051];
            // Ends at 188442 (188365 + 77), where GetString6052 begins.
            return record != null ? record : StringTable.DecodeAndCache(6051, 188365, 77);
        }

        public static string GetString6052()
        {
            var record = StringTable.Cache[6052];
            // Ends at 188445 (188442 + 3), where GetString6053 begins.
            return record != null ? record : StringTable.DecodeAndCache(6052, 188442, 3);
        }

        public static string GetString6053()
        {
            var record = StringTable.Cache[6053];
            // Ends at 188469 (188445 + 24), where GetString6054 begins.
            return record != null ? record : StringTable.DecodeAndCache(6053, 188445, 24);
        }

        public static string GetString6054()
        {
            var record = StringTable.Cache[6054];
            // Ends at 188493 (188469 + 24), where GetString6055 begins.
            return record != null ? record : StringTable.DecodeAndCache(6054, 188469, 24);
        }

        public static string GetString6055()
        {
            var record = StringTable.Cache[6055];
            // Ends at 188496 (188493 + 3), where GetString6056 begins.
            return record != null ? record : StringTable.DecodeAndCache(6055, 188493, 3);
        }

        public static string GetString6056()
        {
            var record = StringTable.Cache[6056];
            // Ends at 188517 (188496 + 21), where GetString6057 begins.
            return record != null ? record : StringTable.DecodeAndCache(6056, 188496, 21);
        }

        public static string GetString6057()
        {
            var record = StringTable.Cache[6057];
            // Ends at 188536 (188517 + 19), where GetString6058 begins.
            return record != null ? record : StringTable.DecodeAndCache(6057, 188517, 19);
        }

        public static string GetString6058()
        {
            var record = StringTable.Cache[6058];
            // Ends at 188554 (188536 + 18), where GetString6059 begins.
            return record != null ? record : StringTable.DecodeAndCache(6058, 188536, 18);
        }

        public static string GetString6059()
        {
            var record = StringTable.Cache[6059];
            // Ends at 188572 (188554 + 18), where GetString6060 begins.
            return record != null ? record : StringTable.DecodeAndCache(6059, 188554, 18);
        }

        public static string GetString6060()
        {
            var record = StringTable.Cache[6060];
            // Ends at 188590 (188572 + 18), where GetString6061 begins.
            return record != null ? record : StringTable.DecodeAndCache(6060, 188572, 18);
        }

        public static string GetString6061()
        {
            var record = StringTable.Cache[6061];
            // Ends at 188663 (188590 + 73), where GetString6062 begins.
            return record != null ? record : StringTable.DecodeAndCache(6061, 188590, 73);
        }

        public static string GetString6062()
        {
            var record = StringTable.Cache[6062];
            // Ends at 188772 (188663 + 109), where GetString6063 begins.
            return record != null ? record : StringTable.DecodeAndCache(6062, 188663, 109);
        }

        public static string GetString6063()
        {
            var record = StringTable.Cache[6063];
            // Ends at 188784 (188772 + 12), where GetString6064 begins.
            return record != null ? record : StringTable.DecodeAndCache(6063, 188772, 12);
        }

        public static string GetString6064()
        {
            var record = StringTable.Cache[6064];
            // Ends at 188816 (188784 + 32), where GetString6065 begins.
            return record != null ? record : StringTable.DecodeAndCache(6064, 188784, 32);
        }

        public static string GetString6065()
        {
            var record = StringTable.Cache[6065];
            // Ends at 188840 (188816 + 24), where GetString6066 begins.
            return record != null ? record : StringTable.DecodeAndCache(6065, 188816, 24);
        }

        public static string GetString6066()
        {
            var record = StringTable.Cache[6066];
            // Ends at 188873 (188840 + 33), where GetString6067 begins.
            return record != null ? record : StringTable.DecodeAndCache(6066, 188840, 33);
        }

        public static string GetString6067()
        {
            var record = StringTable.Cache[6067];
            // Ends at 188906 (188873 + 33), where GetString6068 begins.
            return record != null ? record : StringTable.DecodeAndCache(6067, 188873, 33);
        }

        public static string GetString6068()
        {
            var record = StringTable.Cache[6068];
            // Ends at 188966 (188906 + 60), where GetString6069 begins.
            return record != null ? record : StringTable.DecodeAndCache(6068, 188906, 60);
        }

        public static string GetString6069()
        {
            var record = StringTable.Cache[6069];
            // Ends at 188978 (188966 + 12), where GetString6070 begins.
            return record != null ? record : StringTable.DecodeAndCache(6069, 188966, 12);
        }

        public static string GetString6070()
        {
            var record = StringTable.Cache[6070];
            // Ends at 189005 (188978 + 27), where GetString6071 begins.
            return record != null ? record : StringTable.DecodeAndCache(6070, 188978, 27);
        }

        public static string GetString6071()
        {
            var record = StringTable.Cache[6071];
            // Ends at 189025 (189005 + 20), where GetString6072 begins.
            return record != null ? record : StringTable.DecodeAndCache(6071, 189005, 20);
        }

        public static string GetString6072()
        {
            var record = StringTable.Cache[6072];
            // Ends at 189052 (189025 + 27), where GetString6073 begins.
            return record != null ? record : StringTable.DecodeAndCache(6072, 189025, 27);
        }

        public static string GetString6073()
        {
            var record = StringTable.Cache[6073];
            // Opens a run of eighteen slices of length 2, GetString6073 to GetString6090, stepping
            // from 189052 to 189088. This one ends at 189054 (189052 + 2).
            return record != null ? record : StringTable.DecodeAndCache(6073, 189052, 2);
        }

        public static string GetString6074()
        {
            var record = StringTable.Cache[6074];
            // Ends at 189056 (189054 + 2), where GetString6075 begins.
            return record != null ? record : StringTable.DecodeAndCache(6074, 189054, 2);
        }

        public static string GetString6075()
        {
            var record = StringTable.Cache[6075];
            // Ends at 189058 (189056 + 2), where GetString6076 begins.
            return record != null ? record : StringTable.DecodeAndCache(6075, 189056, 2);
        }

        public static string GetString6076()
        {
            var record = StringTable.Cache[6076];
            // Ends at 189060 (189058 + 2), where GetString6077 begins.
            return record != null ? record : StringTable.DecodeAndCache(6076, 189058, 2);
        }

        public static string GetString6077()
        {
            var record = StringTable.Cache[6077];
            // Ends at 189062 (189060 + 2), where GetString6078 begins.
            return record != null ? record : StringTable.DecodeAndCache(6077, 189060, 2);
        }

        public static string GetString6078()
        {
            var record = StringTable.Cache[6078];
            // Ends at 189064 (189062 + 2), where GetString6079 begins.
            return record != null ? record : StringTable.DecodeAndCache(6078, 189062, 2);
        }

        public static string GetString6079()
        {
            var record = StringTable.Cache[6079];
            // Ends at 189066 (189064 + 2), where GetString6080 begins.
            return record != null ? record : StringTable.DecodeAndCache(6079, 189064, 2);
        }

        public static string GetString6080()
        {
            var record = StringTable.Cache[6080];
            // Ends at 189068 (189066 + 2), where GetString6081 begins.
            return record != null ? record : StringTable.DecodeAndCache(6080, 189066, 2);
        }

        public static string GetString6081()
        {
            var record = StringTable.Cache[6081];
            // Ends at 189070 (189068 + 2), where GetString6082 begins.
            return record != null ? record : StringTable.DecodeAndCache(6081, 189068, 2);
        }

        public static string GetString6082()
        {
            var record = StringTable.Cache[6082];
            // Ends at 189072 (189070 + 2), where GetString6083 begins.
            return record != null ? record : StringTable.DecodeAndCache(6082, 189070, 2);
        }

        public static string GetString6083()
        {
            var record = StringTable.Cache[6083];
            // Ends at 189074 (189072 + 2), where GetString6084 begins.
            return record != null ? record : StringTable.DecodeAndCache(6083, 189072, 2);
        }

        public static string GetString6084()
        {
            var record = StringTable.Cache[6084];
            // Ends at 189076 (189074 + 2), where GetString6085 begins.
            return record != null ? record : StringTable.DecodeAndCache(6084, 189074, 2);
        }

        public static string GetString6085()
        {
            var record = StringTable.Cache[6085];
            // Ends at 189078 (189076 + 2), where GetString6086 begins.
            return record != null ? record : StringTable.DecodeAndCache(6085, 189076, 2);
        }

        public static string GetString6086()
        {
            var record = StringTable.Cache[6086];
            // Ends at 189080 (189078 + 2), where GetString6087 begins.
            return record != null ? record : StringTable.DecodeAndCache(6086, 189078, 2);
        }

        public static string GetString6087()
        {
            var record = StringTable.Cache[6087];
            // Ends at 189082 (189080 + 2), where GetString6088 begins.
            return record != null ? record : StringTable.DecodeAndCache(6087, 189080, 2);
        }

        public static string GetString6088()
        {
            var record = StringTable.Cache[6088];
            // Ends at 189084 (189082 + 2), where GetString6089 begins.
            return record != null ? record : StringTable.DecodeAndCache(6088, 189082, 2);
        }

        public static string GetString6089()
        {
            var record = StringTable.Cache[6089];
            // Ends at 189086 (189084 + 2), where GetString6090 begins.
            return record != null ? record : StringTable.DecodeAndCache(6089, 189084, 2);
        }

        public static string GetString6090()
        {
            var record = StringTable.Cache[6090];
            // Last slice of the length-2 run, ending at 189088 (189086 + 2), where GetString6091
            // begins.
            return record != null ? record : StringTable.DecodeAndCache(6090, 189086, 2);
        }

        public static string GetString6091()
        {
            var record = StringTable.Cache[6091];
            // Ends at 189133 (189088 + 45), where GetString6092 begins.
            return record != null ? record : StringTable.DecodeAndCache(6091, 189088, 45);
        }

        public static string GetString6092()
        {
            var record = StringTable.Cache[6092];
            // Ends at 189150 (189133 + 17), where GetString6093 begins.
            return record != null ? record : StringTable.DecodeAndCache(6092, 189133, 17);
        }

        public static string GetString6093()
        {
            var record = StringTable.Cache[6093];
            // Ends at 189170 (189150 + 20), where GetString6094 begins.
            return record != null ? record : StringTable.DecodeAndCache(6093, 189150, 20);
        }

        public static string GetString6094()
        {
            var record = StringTable.Cache[6094];
            // Ends at 189190 (189170 + 20), where GetString6095 begins.
            return record != null ? record : StringTable.DecodeAndCache(6094, 189170, 20);
        }

        public static string GetString6095()
        {
            var record = StringTable.Cache[6095];
            // Length 1, one of the shortest slices here, ending at 189191, where GetString6096
            // begins.
            return record != null ? record : StringTable.DecodeAndCache(6095, 189190, 1);
        }

        public static string GetString6096()
        {
            var record = StringTable.Cache[6096];
            // Also length 1, ending at 189192 (189191 + 1), where GetString6097 begins.
            return record != null ? record : StringTable.DecodeAndCache(6096, 189191, 1);
        }

        public static string GetString6097()
        {
            var record = StringTable.Cache[6097];
            // Ends at 189211 (189192 + 19), where GetString6098 begins.
            return record != null ? record : StringTable.DecodeAndCache(6097, 189192, 19);
        }

        public static string GetString6098()
        {
            var record = StringTable.Cache[6098];
            // Ends at 189238 (189211 + 27), where GetString6099 begins.
            return record != null ? record : StringTable.DecodeAndCache(6098, 189211, 27);
        }

        public static string GetString6099()
        {
            var record = StringTable.Cache[6099];
            // Ends at 189282 (189238 + 44), where GetString6100 begins.
            return record != null ? record : StringTable.DecodeAndCache(6099, 189238, 44);
        }

        public static string GetString6100()
        {
            var record = StringTable.Cache[6100];
            // Ends at 189331 (189282 + 49), where GetString6101 begins.
            return record != null ? record : StringTable.DecodeAndCache(6100, 189282, 49);
        }

        public static string GetString6101()
        {
            var record = StringTable.Cache[6101];
            // Ends at 189364 (189331 + 33), where GetString6102 begins.
            return record != null ? record : StringTable.DecodeAndCache(6101, 189331, 33);
        }

        public static string GetString6102()
        {
            var record = StringTable.Cache[6102];
            // Ends at 189383 (189364 + 19), where GetString6103 begins.
            return record != null ? record : StringTable.DecodeAndCache(6102, 189364, 19);
        }

        public static string GetString6103()
        {
            var record = StringTable.Cache[6103];
            // Ends at 189408 (189383 + 25), where GetString6104 begins.
            return record != null ? record : StringTable.DecodeAndCache(6103, 189383, 25);
        }

        public static string GetString6104()
        {
            var record = StringTable.Cache[6104];
            // Ends at 189414 (189408 + 6), where GetString6105 begins.
            return record != null ? record : StringTable.DecodeAndCache(6104, 189408, 6);
        }

        public static string GetString6105()
        {
            var record = StringTable.Cache[6105];
            // Ends at 189472 (189414 + 58), where GetString6106 begins.
            return record != null ? record : StringTable.DecodeAndCache(6105, 189414, 58);
        }

        public static string GetString6106()
        {
            var record = StringTable.Cache[6106];
            // Ends at 189491 (189472 + 19), where GetString6107 begins.
            return record != null ? record : StringTable.DecodeAndCache(6106, 189472, 19);
        }

        public static string GetString6107()
        {
            var record = StringTable.Cache[6107];
            // Ends at 189518 (189491 + 27), where GetString6108 begins.
            return record != null ? record : StringTable.DecodeAndCache(6107, 189491, 27);
        }

        public static string GetString6108()
        {
            var record = StringTable.Cache[6108];
            // Ends at 189545 (189518 + 27), where GetString6109 begins.
            return record != null ? record : StringTable.DecodeAndCache(6108, 189518, 27);
        }

        public static string GetString6109()
        {
            var record = StringTable.Cache[6109];
            // Ends at 189557 (189545 + 12), where GetString6110 begins.
            return record != null ? record : StringTable.DecodeAndCache(6109, 189545, 12);
        }

        public static string GetString6110()
        {
            var record = StringTable.Cache[6110];
            // Ends at 189575 (189557 + 18), where GetString6111 begins.
            return record != null ? record : StringTable.DecodeAndCache(6110, 189557, 18);
        }

        public static string GetString6111()
        {
            var record = StringTable.Cache[6111];
            // Ends at 189599 (189575 + 24), where GetString6112 begins.
            return record != null ? record : StringTable.DecodeAndCache(6111, 189575, 24);
        }

        public static string GetString6112()
        {
            var record = StringTable.Cache[6112];
            // Ends at 189632 (189599 + 33), where GetString6113 begins.
            return record != null ? record : StringTable.DecodeAndCache(6112, 189599, 33);
        }

        public static string GetString6113()
        {
            var record = StringTable.Cache[6113];
            // Ends at 189653 (189632 + 21), where GetString6114 begins.
            return record != null ? record : StringTable.DecodeAndCache(6113, 189632, 21);
        }

        public static string GetString6114()
        {
            var record = StringTable.Cache[6114];
            // Ends at 189658 (189653 + 5), where GetString6115 begins.
            return record != null ? record : StringTable.DecodeAndCache(6114, 189653, 5);
        }

        public static string GetString6115()
        {
            var record = StringTable.Cache[6115];
            // Ends at 189681 (189658 + 23), where GetString6116 begins.
            return record != null ? record : StringTable.DecodeAndCache(6115, 189658, 23);
        }

        public static string GetString6116()
        {
            var record = StringTable.Cache[6116];
            // Ends at 189726 (189681 + 45), where GetString6117 begins.
            return record != null ? record : StringTable.DecodeAndCache(6116, 189681, 45);
        }

        public static string GetString6117()
        {
            var record = StringTable.Cache[6117];
            // Ends at 189747 (189726 + 21), where GetString6118 begins.
            return record != null ? record : StringTable.DecodeAndCache(6117, 189726, 21);
        }

        public static string GetString6118()
        {
            var record = StringTable.Cache[6118];
            // Ends at 189773 (189747 + 26), where GetString6119 begins.
            return record != null ? record : StringTable.DecodeAndCache(6118, 189747, 26);
        }

        public static string GetString6119()
        {
            var record = StringTable.Cache[6119];
            // Ends at 189951 (189773 + 178), where GetString6120 begins.
            return record != null ? record : StringTable.DecodeAndCache(6119, 189773, 178);
        }

        public static string GetString6120()
        {
            var record = StringTable.Cache[6120];
            // Ends at 189978 (189951 + 27), where GetString6121 begins.
            return record != null ? record : StringTable.DecodeAndCache(6120, 189951, 27);
        }

        public static string GetString6121()
        {
            var record = StringTable.Cache[6121];
            // At length 244 this is the longest slice here, ending at 190222 (189978 + 244), where
            // GetString6122 begins.
            return record != null ? record : StringTable.DecodeAndCache(6121, 189978, 244);
        }

        public static string GetString6122()
        {
            var record = StringTable.Cache[6122];
            // Ends at 190315 (190222 + 93), where GetString6123 begins.
            return record != null ? record : StringTable.DecodeAndCache(6122, 190222, 93);
        }

        public static string GetString6123()
        {
            var record = StringTable.Cache[6123];
            // Ends at 190348 (190315 + 33), where GetString6124 begins.
            return record != null ? record : StringTable.DecodeAndCache(6123, 190315, 33);
        }

        public static string GetString6124()
        {
            var record = StringTable.Cache[6124];
            // Ends at 190375 (190348 + 27), where GetString6125 begins.
            return record != null ? record : StringTable.DecodeAndCache(6124, 190348, 27);
        }

        public static string GetString6125()
        {
            var record = StringTable.Cache[6125];
            // Ends at 190393 (190375 + 18), where GetString6126 begins.
            return record != null ? record : StringTable.DecodeAndCache(6125, 190375, 18);
        }

        public static string GetString6126()
        {
            var record = StringTable.Cache[6126];
            // Ends at 190427 (190393 + 34), where GetString6127 begins.
            return record != null ? record : StringTable.DecodeAndCache(6126, 190393, 34);
        }

        public static string GetString6127()
        {
            var record = StringTable.Cache[6127];
            // Ends at 190450 (190427 + 23), where GetString6128 begins.
            return record != null ? record : StringTable.DecodeAndCache(6127, 190427, 23);
        }

        public static string GetString6128()
        {
            var record = StringTable.Cache[6128];
            // Ends at 190469 (190450 + 19), where GetString6129 begins.
            return record != null ? record : StringTable.DecodeAndCache(6128, 190450, 19);
        }

        public static string GetString6129()
        {
            var record = StringTable.Cache[6129];
            // Ends at 190472 (190469 + 3), where GetString6130 begins.
            return record != null ? record : StringTable.DecodeAndCache(6129, 190469, 3);
        }

        public static string GetString6130()
        {
            var record = StringTable.Cache[6130];
            // Ends at 190474 (190472 + 2), where GetString6131 begins.
            return record != null ? record : StringTable.DecodeAndCache(6130, 190472, 2);
        }

        public static string GetString6131()
        {
            var record = StringTable.Cache[6131];
            // Ends at 190478 (190474 + 4), where GetString6132 begins.
            return record != null ? record : StringTable.DecodeAndCache(6131, 190474, 4);
        }

        public static string GetString6132()
        {
            var record = StringTable.Cache[6132];
            // Ends at 190536 (190478 + 58), where GetString6133 begins.
            return record != null ? record : StringTable.DecodeAndCache(6132, 190478, 58);
        }

        public static string GetString6133()
        {
            var record = StringTable.Cache[6133];
            // Ends at 190620 (190536 + 84), where GetString6134 begins.
            return record != null ? record : StringTable.DecodeAndCache(6133, 190536, 84);
        }

        public static string GetString6134()
        {
            var record = StringTable.Cache[6134];
            // Ends at 190657 (190620 + 37), where GetString6135 begins.
            return record != null ? record : StringTable.DecodeAndCache(6134, 190620, 37);
        }

        public static string GetString6135()
        {
            var record = StringTable.Cache[6135];
            // Ends at 190693 (190657 + 36), where GetString6136 begins.
            return record != null ? record : StringTable.DecodeAndCache(6135, 190657, 36);
        }

        public static string GetString6136()
        {
            var record = StringTable.Cache[6136];
            // Ends at 190768 (190693 + 75), where GetString6137 begins.
            return record != null ? record : StringTable.DecodeAndCache(6136, 190693, 75);
        }

        public static string GetString6137()
        {
            var record = StringTable.Cache[6137];
            // Ends at 190808 (190768 + 40), where GetString6138 begins.
            return record != null ? record : StringTable.DecodeAndCache(6137, 190768, 40);
        }

        public static string GetString6138()
        {
            var record = StringTable.Cache[6138];
            // Ends at 190953 (190808 + 145), where GetString6139 begins.
            return record != null ? record : StringTable.DecodeAndCache(6138, 190808, 145);
        }

        public static string GetString6139()
        {
            var record = StringTable.Cache[6139];
            // Ends at 190975 (190953 + 22), where GetString6140 begins.
            return record != null ? record : StringTable.DecodeAndCache(6139, 190953, 22);
        }

        public static string GetString6140()
        {
            var record = StringTable.Cache[6140];
            // Ends at 191023 (190975 + 48), where GetString6141 begins.
            return record != null ? record : StringTable.DecodeAndCache(6140, 190975, 48);
        }

        public static string GetString6141()
        {
            var record = StringTable.Cache[6141];
            // Ends at 191071 (191023 + 48), where GetString6142 begins.
            return record != null ? record : StringTable.DecodeAndCache(6141, 191023, 48);
        }

        public static string GetString6142()
        {
            var record = StringTable.Cache[6142];
            // Ends at 191101 (191071 + 30), where GetString6143 begins.
            return record != null ? record : StringTable.DecodeAndCache(6142, 191071, 30);
        }

        public static string GetString6143()
        {
            var record = StringTable.Cache[6143];
            // Ends at 191171 (191101 + 70), where GetString6144 begins.
            return record != null ? record : StringTable.DecodeAndCache(6143, 191101, 70);
        }

        public static string GetString6144()
        {
            var record = StringTable.Cache[6144];
            // Ends at 191240 (191171 + 69), where GetString6145 begins.
            return record != null ? record : StringTable.DecodeAndCache(6144, 191171, 69);
        }

        public static string GetString6145()
        {
            var record = StringTable.Cache[6145];
            // Ends at 191267 (191240 + 27), where GetString6146 begins.
            return record != null ? record : StringTable.DecodeAndCache(6145, 191240, 27);
        }

        public static string GetString6146()
        {
            var record = StringTable.Cache[6146];
            // Ends at 191297 (191267 + 30), where GetString6147 begins.
            return record != null ? record : StringTable.DecodeAndCache(6146, 191267, 30);
        }

        public static string GetString6147()
        {
            var record = StringTable.Cache[6147];
            // Ends at 191312 (191297 + 15), where GetString6148 begins.
            return record != null ? record : StringTable.DecodeAndCache(6147, 191297, 15);
        }

        public static string GetString6148()
        {
            var record = StringTable.Cache[6148];
            // Ends at 191322 (191312 + 10), where GetString6149 begins.
            return record != null ? record : StringTable.DecodeAndCache(6148, 191312, 10);
        }

        public static string GetString6149()
        {
            var record = StringTable.Cache[6149];
            // Ends at 191373 (191322 + 51), where GetString6150 begins.
            return record != null ? record : StringTable.DecodeAndCache(6149, 191322, 51);
        }

        public static string GetString6150()
        {
            var record = StringTable.Cache[6150];
            // Ends at 191382 (191373 + 9), where GetString6151 begins.
            return record != null ? record : StringTable.DecodeAndCache(6150, 191373, 9);
        }

        public static string GetString6151()
        {
            var record = StringTable.Cache[6151];
            // Ends at 191443 (191382 + 61), where GetString6152 begins.
            return record != null ? record : StringTable.DecodeAndCache(6151, 191382, 61);
        }

        public static string GetString6152()
        {
            var record = StringTable.Cache[6152];
            // Ends at 191539 (191443 + 96), where GetString6153 begins.
            return record != null ? record : StringTable.DecodeAndCache(6152, 191443, 96);
        }

        public static string GetString6153()
        {
            var record = StringTable.Cache[6153];
            // Ends at 191671 (191539 + 132), where GetString6154 begins.
            return record != null ? record : StringTable.DecodeAndCache(6153, 191539, 132);
        }

        public static string GetString6154()
        {
            var record = StringTable.Cache[6154];
            // Ends at 191707 (191671 + 36), where GetString6155 begins.
            return record != null ? record : StringTable.DecodeAndCache(6154, 191671, 36);
        }

        public static string GetString6155()
        {
            var record = StringTable.Cache[6155];
            // Ends at 191738 (191707 + 31), where GetString6156 begins.
            return record != null ? record : StringTable.DecodeAndCache(6155, 191707, 31);
        }

        public static string GetString6156()
        {
            var record = StringTable.Cache[6156];
            // Ends at 191774 (191738 + 36), where GetString6157 begins.
            return record != null ? record : StringTable.DecodeAndCache(6156, 191738, 36);
        }

        public static string GetString6157()
        {
            var record = StringTable.Cache[6157];
            // Ends at 191829 (191774 + 55), where GetString6158 begins.
            return record != null ? record : StringTable.DecodeAndCache(6157, 191774, 55);
        }

        public static string GetString6158()
        {
            var record = StringTable.Cache[6158];
            // Ends at 191992 (191829 + 163), where GetString6159 begins.
            return record != null ? record : StringTable.DecodeAndCache(6158, 191829, 163);
        }

        public static string GetString6159()
        {
            var record = StringTable.Cache[6159];
            // Ends at 191995 (191992 + 3), where GetString6160 begins.
            return record != null ? record : StringTable.DecodeAndCache(6159, 191992, 3);
        }

        public static string GetString6160()
        {
            var record = StringTable.Cache[6160];
            // Ends at 192052 (191995 + 57), where GetString6161 begins.
            return record != null ? record : StringTable.DecodeAndCache(6160, 191995, 57);
        }

        public static string GetString6161()
        {
            var record = StringTable.Cache[6161];
            // Ends at 192094 (192052 + 42), where GetString6162 begins.
            return record != null ? record : StringTable.DecodeAndCache(6161, 192052, 42);
        }

        public static string GetString6162()
        {
            var record = StringTable.Cache[6162];
            // Ends at 192145 (192094 + 51), where GetString6163 begins.
            return record != null ? record : StringTable.DecodeAndCache(6162, 192094, 51);
        }

        public static string GetString6163()
        {
            var record = StringTable.Cache[6163];
            // Ends at 192206 (192145 + 61), where GetString6164 begins.
            return record != null ? record : StringTable.DecodeAndCache(6163, 192145, 61);
        }

        public static string GetString6164()
        {
            var record = StringTable.Cache[6164];
            // Ends at 192375 (192206 + 169), where GetString6165 begins.
            return record != null ? record : StringTable.DecodeAndCache(6164, 192206, 169);
        }

        public static string GetString6165()
        {
            var record = StringTable.Cache[6165];
            // Ends at 192390 (192375 + 15), where GetString6166 begins.
            return record != null ? record : StringTable.DecodeAndCache(6165, 192375, 15);
        }

        public static string GetString6166()
        {
            var record = StringTable.Cache[6166];
            // Ends at 192471 (192390 + 81), where GetString6167 begins.
            return record != null ? record : StringTable.DecodeAndCache(6166, 192390, 81);
        }

        public static string GetString6167()
        {
            var record = StringTable.Cache[6167];
            // Ends at 192555 (192471 + 84), where GetString6168 begins.
            return record != null ? record : StringTable.DecodeAndCache(6167, 192471, 84);
        }

        public static string GetString6168()
        {
            var record = StringTable.Cache[6168];
            // Ends at 192567 (192555 + 12), where GetString6169 begins.
            return record != null ? record : StringTable.DecodeAndCache(6168, 192555, 12);
        }

        public static string GetString6169()
        {
            var record = StringTable.Cache[6169];
            // Ends at 192631 (192567 + 64), where GetString6170 begins.
            return record != null ? record : StringTable.DecodeAndCache(6169, 192567, 64);
        }

        public static string GetString6170()
        {
            var record = StringTable.Cache[6170];
            // Ends at 192655 (192631 + 24), where GetString6171 begins.
            return record != null ? record : StringTable.DecodeAndCache(6170, 192631, 24);
        }

        public static string GetString6171()
        {
            var record = StringTable.Cache[6171];
            // Ends at 192679 (192655 + 24), where GetString6172 begins.
            return record != null ? record : StringTable.DecodeAndCache(6171, 192655, 24);
        }

        public static string GetString6172()
        {
            var record = StringTable.Cache[6172];
            // Ends at 192683 (192679 + 4), where GetString6173 begins.
            return record != null ? record : StringTable.DecodeAndCache(6172, 192679, 4);
        }

        public static string GetString6173()
        {
            var record = StringTable.Cache[6173];
            // Ends at 192728 (192683 + 45), where GetString6174 begins.
            return record != null ? record : StringTable.DecodeAndCache(6173, 192683, 45);
        }

        public static string GetString6174()
        {
            var record = StringTable.Cache[6174];
            // Ends at 192776 (192728 + 48), where GetString6175 begins.
            return record != null ? record : StringTable.DecodeAndCache(6174, 192728, 48);
        }

        public static string GetString6175()
        {
            var record = StringTable.Cache[6175];
            // Ends at 192809 (192776 + 33), where GetString6176 begins.
            return record != null ? record : StringTable.DecodeAndCache(6175, 192776, 33);
        }

        public static string GetString6176()
        {
            var record = StringTable.Cache[6176];
            // Ends at 192866 (192809 + 57), where GetString6177 begins.
            return record != null ? record : StringTable.DecodeAndCache(6176, 192809, 57);
        }

        public static string GetString6177()
        {
            var record = StringTable.Cache[6177];
            // Ends at 192933 (192866 + 67), where GetString6178 begins.
            return record != null ? record : StringTable.DecodeAndCache(6177, 192866, 67);
        }

        public static string GetString6178()
        {
            var record = StringTable.Cache[6178];
            // Ends at 193008 (192933 + 75), where GetString6179 begins.
            return record != null ? record : StringTable.DecodeAndCache(6178, 192933, 75);
        }

        public static string GetString6179()
        {
            var record = StringTable.Cache[6179];
            // Ends at 193023 (193008 + 15), where GetString6180 begins.
            return record != null ? record : StringTable.DecodeAndCache(6179, 193008, 15);
        }

        public static string GetString6180()
        {
            var record = StringTable.Cache[6180];
            // Ends at 193065 (193023 + 42), where GetString6181 begins.
            return record != null ? record : StringTable.DecodeAndCache(6180, 193023, 42);
        }

        public static string GetString6181()
        {
            var record = StringTable.Cache[6181];
            // Ends at 193107 (193065 + 42), where GetString6182 begins.
            return record != null ? record : StringTable.DecodeAndCache(6181, 193065, 42);
        }

        public static string GetString6182()
        {
            var record = StringTable.Cache[6182];
            // Ends at 193131 (193107 + 24), where GetString6183 begins.
            return record != null ? record : StringTable.DecodeAndCache(6182, 193107, 24);
        }

        public static string GetString6183()
        {
            var record = StringTable.Cache[6183];
            // Ends at 193168 (193131 + 37), where GetString6184 begins.
            return record != null ? record : StringTable.DecodeAndCache(6183, 193131, 37);
        }

        public static string GetString6184()
        {
            var record = StringTable.Cache[6184];
            // Ends at 193193 (193168 + 25), where GetString6185 begins.
            return record != null ? record : StringTable.DecodeAndCache(6184, 193168, 25);
        }

        public static string GetString6185()
        {
            var record = StringTable.Cache[6185];
            // Ends at 193202 (193193 + 9), where GetString6186 begins.
            return record != null ? record : StringTable.DecodeAndCache(6185, 193193, 9);
        }

        public static string GetString6186()
        {
            var record = StringTable.Cache[6186];
            // Ends at 193278 (193202 + 76), where GetString6187 begins.
            return record != null ? record : StringTable.DecodeAndCache(6186, 193202, 76);
        }

        public static string GetString6187()
        {
            var record = StringTable.Cache[6187];
            // Ends at 193302 (193278 + 24), where GetString6188 begins.
            return record != null ? record : StringTable.DecodeAndCache(6187, 193278, 24);
        }

        public static string GetString6188()
        {
            var record = StringTable.Cache[6188];
            // Ends at 193323 (193302 + 21), where GetString6189 begins.
            return record != null ? record : StringTable.DecodeAndCache(6188, 193302, 21);
        }

        public static string GetString6189()
        {
            var record = StringTable.Cache[6189];
            // Ends at 193344 (193323 + 21), where GetString6190 begins.
            return record != null ? record : StringTable.DecodeAndCache(6189, 193323, 21);
        }

        public static string GetString6190()
        {
            var record = StringTable.Cache[6190];
            // Ends at 193359 (193344 + 15), where GetString6191 begins.
            return record != null ? record : StringTable.DecodeAndCache(6190, 193344, 15);
        }

        public static string GetString6191()
        {
            var record = StringTable.Cache[6191];
            // Ends at 193420 (193359 + 61), where GetString6192 begins.
            return record != null ? record : StringTable.DecodeAndCache(6191, 193359, 61);
        }

        public static string GetString6192()
        {
            var record = StringTable.Cache[6192];
            // Ends at 193546 (193420 + 126), where GetString6193 begins.
            return record != null ? record : StringTable.DecodeAndCache(6192, 193420, 126);
        }

        public static string GetString6193()
        {
            var record = StringTable.Cache[6193];
            // Ends at 193564 (193546 + 18), where GetString6194 begins.
            return record != null ? record : StringTable.DecodeAndCache(6193, 193546, 18);
        }

        public static string GetString6194()
        {
            var record = StringTable.Cache[6194];
            // Ends at 193594 (193564 + 30), where GetString6195 begins.
            return record != null ? record : StringTable.DecodeAndCache(6194, 193564, 30);
        }

        public static string GetString6195()
        {
            var record = StringTable.Cache[6195];
            // Ends at 193648 (193594 + 54), where GetString6196 begins.
            return record != null ? record : StringTable.DecodeAndCache(6195, 193594, 54);
        }

        public static string GetString6196()
        {
            var record = StringTable.Cache[6196];
            // Ends at 193696 (193648 + 48), where GetString6197 begins.
            return record != null ? record : StringTable.DecodeAndCache(6196, 193648, 48);
        }

        public static string GetString6197()
        {
            var record = StringTable.Cache[6197];
            // Ends at 193738 (193696 + 42), where GetString6198 begins.
            return record != null ? record : StringTable.DecodeAndCache(6197, 193696, 42);
        }

        public static string GetString6198()
        {
            var record = StringTable.Cache[6198];
            // Ends at 193790 (193738 + 52), where GetString6199 begins.
            return record != null ? record : StringTable.DecodeAndCache(6198, 193738, 52);
        }

        public static string GetString6199()
        {
            var record = StringTable.Cache[6199];
            // Ends at 193877 (193790 + 87), where GetString6200 begins.
            return record != null ? record : StringTable.DecodeAndCache(6199, 193790, 87);
        }

        public static string GetString6200()
        {
            var record = StringTable.Cache[6200];
            // Ends at 193913 (193877 + 36), where GetString6201 begins.
            return record != null ? record : StringTable.DecodeAndCache(6200, 193877, 36);
        }

        public static string GetString6201()
        {
            var record = StringTable.Cache[6201];
            // Ends at 193916 (193913 + 3), where GetString6202 begins.
            return record != null ? record : StringTable.DecodeAndCache(6201, 193913, 3);
        }

        public static string GetString6202()
        {
            var record = StringTable.Cache[6202];
            // Ends at 194045 (193916 + 129), where GetString6203 begins.
            return record != null ? record : StringTable.DecodeAndCache(6202, 193916, 129);
        }

        public static string GetString6203()
        {
            var record = StringTable.Cache[6203];
            // Ends at 194102 (194045 + 57), where GetString6204 begins.
            return record != null ? record : StringTable.DecodeAndCache(6203, 194045, 57);
        }

        public static string GetString6204()
        {
            var record = StringTable.Cache[6204];
            // Ends at 194162 (194102 + 60), where GetString6205 begins.
            return record != null ? record : StringTable.DecodeAndCache(6204, 194102, 60);
        }

        public static string GetString6205()
        {
            var record = StringTable.Cache[6205];
            // Ends at 194217 (194162 + 55), where GetString6206 begins.
            return record != null ? record : StringTable.DecodeAndCache(6205, 194162, 55);
        }

        public static string GetString6206()
        {
            var record = StringTable.Cache[6206];
            // Ends at 194398 (194217 + 181), where GetString6207 begins.
            return record != null ? record : StringTable.DecodeAndCache(6206, 194217, 181);
        }

        public static string GetString6207()
        {
            var record = StringTable.Cache[6207];
            // Ends at 194434 (194398 + 36), where GetString6208 begins.
            return record != null ? record : StringTable.DecodeAndCache(6207, 194398, 36);
        }

        public static string GetString6208()
        {
            var record = StringTable.Cache[6208];
            // Ends at 194476 (194434 + 42), where GetString6209 begins.
            return record != null ? record : StringTable.DecodeAndCache(6208, 194434, 42);
        }

        public static string GetString6209()
        {
            var record = StringTable.Cache[6209];
            // Ends at 194584 (194476 + 108), where GetString6210 begins.
            return record != null ? record : StringTable.DecodeAndCache(6209, 194476, 108);
        }

        public static string GetString6210()
        {
            var record = StringTable.Cache[6210];
            // Ends at 194615 (194584 + 31), where GetString6211 begins.
            return record != null ? record : StringTable.DecodeAndCache(6210, 194584, 31);
        }

        public static string GetString6211()
        {
            var record = StringTable.Cache[6211];
            // Ends at 194663 (194615 + 48), where GetString6212 begins.
            return record != null ? record : StringTable.DecodeAndCache(6211, 194615, 48);
        }

        public static string GetString6212()
        {
            var record = StringTable.Cache[6212];
            // Ends at 194733 (194663 + 70), where GetString6213 begins.
            return record != null ? record : StringTable.DecodeAndCache(6212, 194663, 70);
        }

        public static string GetString6213()
        {
            var record = StringTable.Cache[6213];
            // Ends at 194755 (194733 + 22), where GetString6214 begins.
            return record != null ? record : StringTable.DecodeAndCache(6213, 194733, 22);
        }

        public static string GetString6214()
        {
            var record = StringTable.Cache[6214];
            // Ends at 194776 (194755 + 21), where GetString6215 begins.
            return record != null ? record : StringTable.DecodeAndCache(6214, 194755, 21);
        }

        public static string GetString6215()
        {
            var record = StringTable.Cache[6215];
            // Ends at 194851 (194776 + 75), where GetString6216 begins.
            return record != null ? record : StringTable.DecodeAndCache(6215, 194776, 75);
        }

        public static string GetString6216()
        {
            var record = StringTable.Cache[6216];
            // Ends at 194864 (194851 + 13), where GetString6217 begins.
            return record != null ? record : StringTable.DecodeAndCache(6216, 194851, 13);
        }

        public static string GetString6217()
        {
            var record = StringTable.Cache[6217];
            // Ends at 194871 (194864 + 7), where GetString6218 begins.
            return record != null ? record : StringTable.DecodeAndCache(6217, 194864, 7);
        }

        public static string GetString6218()
        {
            var record = StringTable.Cache[6218];
            // Ends at 194901 (194871 + 30), where GetString6219 begins.
            return record != null ? record : StringTable.DecodeAndCache(6218, 194871, 30);
        }

        public static string GetString6219()
        {
            var record = StringTable.Cache[6219];
            // Ends at 194907 (194901 + 6), where GetString6220 begins.
            return record != null ? record : StringTable.DecodeAndCache(6219, 194901, 6);
        }

        public static string GetString6220()
        {
            var record = StringTable.Cache[6220];
            // Ends at 195069 (194907 + 162), where GetString6221 begins.
            return record != null ? record : StringTable.DecodeAndCache(6220, 194907, 162);
        }

        public static string GetString6221()
        {
            var record = StringTable.Cache[6221];
            // Ends at 195114 (195069 + 45), where GetString6222 begins.
            return record != null ? record : StringTable.DecodeAndCache(6221, 195069, 45);
        }

        public static string GetString6222()
        {
            var record = StringTable.Cache[6222];
            // Ends at 195135 (195114 + 21), where GetString6223 begins.
            return record != null ? record : StringTable.DecodeAndCache(6222, 195114, 21);
        }

        public static string GetString6223()
        {
            var record = StringTable.Cache[6223];
            // Ends at 195210 (195135 + 75), where GetString6224 begins.
            return record != null ? record : StringTable.DecodeAndCache(6223, 195135, 75);
        }

        public static string GetString6224()
        {
            var record = StringTable.Cache[6224];
            // Ends at 195280 (195210 + 70), where GetString6225 begins.
            return record != null ? record : StringTable.DecodeAndCache(6224, 195210, 70);
        }

        public static string GetString6225()
        {
            var record = StringTable.Cache[6225];
            // Ends at 195349 (195280 + 69), where GetString6226 begins.
            return record != null ? record : StringTable.DecodeAndCache(6225, 195280, 69);
        }

        public static string GetString6226()
        {
            var record = StringTable.Cache[6226];
            // Ends at 195379 (195349 + 30), where GetString6227 begins.
            return record != null ? record : StringTable.DecodeAndCache(6226, 195349, 30);
        }

        public static string GetString6227()
        {
            var record = StringTable.Cache[6227];
            // Ends at 195408 (195379 + 29), where GetString6228 begins.
            return record != null ? record : StringTable.DecodeAndCache(6227, 195379, 29);
        }

        public static string GetString6228()
        {
            var record = StringTable.Cache[6228];
            // Ends at 195432 (195408 + 24), where GetString6229 begins.
            return record != null ? record : StringTable.DecodeAndCache(6228, 195408, 24);
        }

        public static string GetString6229()
        {
            var record = StringTable.Cache[6229];
            // Ends at 195454 (195432 + 22), where GetString6230 begins.
            return record != null ? record : StringTable.DecodeAndCache(6229, 195432, 22);
        }

        public static string GetString6230()
        {
            var record = StringTable.Cache[6230];
            // Ends at 195472 (195454 + 18), where GetString6231 begins.
            return record != null ? record : StringTable.DecodeAndCache(6230, 195454, 18);
        }

        public static string GetString6231()
        {
            var record = StringTable.Cache[6231];
            // Ends at 195496 (195472 + 24), where GetString6232 begins.
            return record != null ? record : StringTable.DecodeAndCache(6231, 195472, 24);
        }

        public static string GetString6232()
        {
            var record = StringTable.Cache[6232];
            // Ends at 195514 (195496 + 18), where GetString6233 begins.
            return record != null ? record : StringTable.DecodeAndCache(6232, 195496, 18);
        }

        public static string GetString6233()
        {
            var record = StringTable.Cache[6233];
            // Ends at 195567 (195514 + 53), where GetString6234 begins.
            return record != null ? record : StringTable.DecodeAndCache(6233, 195514, 53);
        }

        public static string GetString6234()
        {
            var record = StringTable.Cache[6234];
            // Ends at 195619 (195567 + 52), where GetString6235 begins.
            return record != null ? record : StringTable.DecodeAndCache(6234, 195567, 52);
        }

        public static string GetString6235()
        {
            var record = StringTable.Cache[6235];
            // Ends at 195656 (195619 + 37), where GetString6236 begins.
            return record != null ? record : StringTable.DecodeAndCache(6235, 195619, 37);
        }

        public static string GetString6236()
        {
            var record = StringTable.Cache[6236];
            // Ends at 195688 (195656 + 32), where GetString6237 begins.
            return record != null ? record : StringTable.DecodeAndCache(6236, 195656, 32);
        }

        public static string GetString6237()
        {
            var record = StringTable.Cache[6237];
            // Ends at 195708 (195688 + 20), where GetString6238 begins.
            return record != null ? record : StringTable.DecodeAndCache(6237, 195688, 20);
        }

        public static string GetString6238()
        {
            var record = StringTable.Cache[6238];
            // Ends at 195720 (195708 + 12), where GetString6239 begins.
            return record != null ? record : StringTable.DecodeAndCache(6238, 195708, 12);
        }

        public static string GetString6239()
        {
            var record = StringTable.Cache[6239];
            // Ends at 195728 (195720 + 8), where GetString6240 begins.
            return record != null ? record : StringTable.DecodeAndCache(6239, 195720, 8);
        }

        public static string GetString6240()
        {
            var record = StringTable.Cache[6240];
            // Ends at 195756 (195728 + 28), where GetString6241 begins.
            return record != null ? record : StringTable.DecodeAndCache(6240, 195728, 28);
        }

        public static string GetString6241()
        {
            var record = StringTable.Cache[6241];
            // Ends at 195787 (195756 + 31), where GetString6242 begins.
            return record != null ? record : StringTable.DecodeAndCache(6241, 195756, 31);
        }

        public static string GetString6242()
        {
            var record = StringTable.Cache[6242];
            // Ends at 195816 (195787 + 29), where GetString6243 begins.
            return record != null ? record : StringTable.DecodeAndCache(6242, 195787, 29);
        }

        public static string GetString6243()
        {
            var record = StringTable.Cache[6243];
            // Ends at 195846 (195816 + 30), where GetString6244 begins.
            return record != null ? record : StringTable.DecodeAndCache(6243, 195816, 30);
        }

        public static string GetString6244()
        {
            var record = StringTable.Cache[6244];
            // Ends at 195879 (195846 + 33), where GetString6245 begins.
            return record != null ? record : StringTable.DecodeAndCache(6244, 195846, 33);
        }

        public static string GetString6245()
        {
            var record = StringTable.Cache[6245];
            // Ends at 195910 (195879 + 31), where GetString6246 begins.
            return record != null ? record : StringTable.DecodeAndCache(6245, 195879, 31);
        }

        public static string GetString6246()
        {
            var record = StringTable.Cache[6246];
            // Ends at 195920 (195910 + 10), where GetString6247 begins.
            return record != null ? record : StringTable.DecodeAndCache(6246, 195910, 10);
        }

        public static string GetString6247()
        {
            var record = StringTable.Cache[6247];
            // Ends at 195926 (195920 + 6), where GetString6248 begins.
            return record != null ? record : StringTable.DecodeAndCache(6247, 195920, 6);
        }

        public static string GetString6248()
        {
            var record = StringTable.Cache[6248];
            // Ends at 195975 (195926 + 49), where GetString6249 begins.
            return record != null ? record : StringTable.DecodeAndCache(6248, 195926, 49);
        }

        public static string GetString6249()
        {
            var record = StringTable.Cache[6249];
            // Ends at 196021 (195975 + 46), where GetString6250 begins.
            return record != null ? record : StringTable.DecodeAndCache(6249, 195975, 46);
        }

        public static string GetString6250()
        {
            var record = StringTable.Cache[6250];
            // Ends at 196105 (196021 + 84), where GetString6251 begins.
            return record != null ? record : StringTable.DecodeAndCache(6250, 196021, 84);
        }

        public static string GetString6251()
        {
            var record = StringTable.Cache[6251];
            // Ends at 196113 (196105 + 8), where GetString6252 begins.
            return record != null ? record : StringTable.DecodeAndCache(6251, 196105, 8);
        }

        public static string GetString6252()
        {
            var record = StringTable.Cache[6252];
            // Ends at 196118 (196113 + 5), where GetString6253 begins.
            return record != null ? record : StringTable.DecodeAndCache(6252, 196113, 5);
        }

        public static string GetString6253()
        {
            var record = StringTable.Cache[6253];
            // Ends at 196120 (196118 + 2), where GetString6254 begins.
            return record != null ? record : StringTable.DecodeAndCache(6253, 196118, 2);
        }

        public static string GetString6254()
        {
            var record = StringTable.Cache[6254];
            // Ends at 196130 (196120 + 10), where GetString6255 begins.
            return record != null ? record : StringTable.DecodeAndCache(6254, 196120, 10);
        }

        public static string GetString6255()
        {
            var record = StringTable.Cache[6255];
            // Ends at 196149 (196130 + 19), where GetString6256 begins.
            return record != null ? record : StringTable.DecodeAndCache(6255, 196130, 19);
        }

        public static string GetString6256()
        {
            var record = StringTable.Cache[6256];
            // Ends at 196174 (196149 + 25), where GetString6257 begins.
            return record != null ? record : StringTable.DecodeAndCache(6256, 196149, 25);
        }

        public static string GetString6257()
        {
            var record = StringTable.Cache[6257];
            // Ends at 196207 (196174 + 33), where GetString6258 begins.
            return record != null ? record : StringTable.DecodeAndCache(6257, 196174, 33);
        }

        public static string GetString6258()
        {
            var record = StringTable.Cache[6258];
            // Ends at 196240 (196207 + 33), where GetString6259 begins.
            return record != null ? record : StringTable.DecodeAndCache(6258, 196207, 33);
        }

        public static string GetString6259()
        {
            var record = StringTable.Cache[6259];
            // Ends at 196257 (196240 + 17), where GetString6260 begins.
            return record != null ? record : StringTable.DecodeAndCache(6259, 196240, 17);
        }

        public static string GetString6260()
        {
            var record = StringTable.Cache[6260];
            // Ends at 196270 (196257 + 13), where GetString6261 begins.
            return record != null ? record : StringTable.DecodeAndCache(6260, 196257, 13);
        }

        public static string GetString6261()
        {
            var record = StringTable.Cache[6261];
            // Ends at 196290 (196270 + 20), where GetString6262 begins.
            return record != null ? record : StringTable.DecodeAndCache(6261, 196270, 20);
        }

        public static string GetString6262()
        {
            var record = StringTable.Cache[6262];
            // Ends at 196319 (196290 + 29), where GetString6263 begins.
            return record != null ? record : StringTable.DecodeAndCache(6262, 196290, 29);
        }

        public static string GetString6263()
        {
            var record = StringTable.Cache[6263];
            // Begins a stretch of slices of length 3 and 4 through GetString6277. This one ends at
            // 196322 (196319 + 3).
            return record != null ? record : StringTable.DecodeAndCache(6263, 196319, 3);
        }

        public static string GetString6264()
        {
            var record = StringTable.Cache[6264];
            // Ends at 196325 (196322 + 3), where GetString6265 begins.
            return record != null ? record : StringTable.DecodeAndCache(6264, 196322, 3);
        }

        public static string GetString6265()
        {
            var record = StringTable.Cache[6265];
            // Ends at 196328 (196325 + 3), where GetString6266 begins.
            return record != null ? record : StringTable.DecodeAndCache(6265, 196325, 3);
        }

        public static string GetString6266()
        {
            var record = StringTable.Cache[6266];
            // Length 4 breaks the run of threes, ending at 196332, where GetString6267 begins.
            return record != null ? record : StringTable.DecodeAndCache(6266, 196328, 4);
        }

        public static string GetString6267()
        {
            var record = StringTable.Cache[6267];
            // Ends at 196335 (196332 + 3), where GetString6268 begins.
            return record != null ? record : StringTable.DecodeAndCache(6267, 196332, 3);
        }

        public static string GetString6268()
        {
            var record = StringTable.Cache[6268];
            // Ends at 196338 (196335 + 3), where GetString6269 begins.
            return record != null ? record : StringTable.DecodeAndCache(6268, 196335, 3);
        }

        public static string GetString6269()
        {
            var record = StringTable.Cache[6269];
            // Ends at 196341 (196338 + 3), where GetString6270 begins.
            return record != null ? record : StringTable.DecodeAndCache(6269, 196338, 3);
        }

        public static string GetString6270()
        {
            var record = StringTable.Cache[6270];
            // Ends at 196344 (196341 + 3), where GetString6271 begins.
            return record != null ? record : StringTable.DecodeAndCache(6270, 196341, 3);
        }

        public static string GetString6271()
        {
            var record = StringTable.Cache[6271];
            // Ends at 196347 (196344 + 3), where GetString6272 begins.
            return record != null ? record : StringTable.DecodeAndCache(6271, 196344, 3);
        }

        public static string GetString6272()
        {
            var record = StringTable.Cache[6272];
            // Ends at 196351 (196347 + 4), where GetString6273 begins.
            return record != null ? record : StringTable.DecodeAndCache(6272, 196347, 4);
        }

        public static string GetString6273()
        {
            var record = StringTable.Cache[6273];
            // Ends at 196355 (196351 + 4), where GetString6274 begins.
            return record != null ? record : StringTable.DecodeAndCache(6273, 196351, 4);
        }

        public static string GetString6274()
        {
            var record = StringTable.Cache[6274];
            // Ends at 196358 (196355 + 3), where GetString6275 begins.
            return record != null ? record : StringTable.DecodeAndCache(6274, 196355, 3);
        }

        public static string GetString6275()
        {
            var record = StringTable.Cache[6275];
            // Ends at 196361 (196358 + 3), where GetString6276 begins.
            return record != null ? record : StringTable.DecodeAndCache(6275, 196358, 3);
        }

        public static string GetString6276()
        {
            var record = StringTable.Cache[6276];
            // Ends at 196365 (196361 + 4), where GetString6277 begins.
            return record != null ? record : StringTable.DecodeAndCache(6276, 196361, 4);
        }

        public static string GetString6277()
        {
            var record = StringTable.Cache[6277];
            // Ends at 196369 (196365 + 4), where GetString6278 begins.
            return record != null ? record : StringTable.DecodeAndCache(6277, 196365, 4);
        }

        public static string GetString6278()
        {
            var record = StringTable.Cache[6278];
            // Ends at 196371 (196369 + 2), where GetString6279 begins.
            return record != null ? record : StringTable.DecodeAndCache(6278, 196369, 2);
        }

        public static string GetString6279()
        {
            var record = StringTable.Cache[6279];
            // Ends at 196373 (196371 + 2), where GetString6280 begins.
            return record != null ? record : StringTable.DecodeAndCache(6279, 196371, 2);
        }

        public static string GetString6280()
        {
            var record = StringTable.Cache[6280];
            // Ends at 196392 (196373 + 19), where GetString6281 begins.
            return record != null ? record : StringTable.DecodeAndCache(6280, 196373, 19);
        }

        public static string GetString6281()
        {
            var record = StringTable.Cache[6281];
            // Ends at 196411 (196392 + 19), where GetString6282 begins.
            return record != null ? record : StringTable.DecodeAndCache(6281, 196392, 19);
        }

        public static string GetString6282()
        {
            var record = StringTable.Cache[6282];
            // Ends at 196429 (196411 + 18), where GetString6283 begins.
            return record != null ? record : StringTable.DecodeAndCache(6282, 196411, 18);
        }

        public static string GetString6283()
        {
            var record = StringTable.Cache[6283];
            // Ends at 196451 (196429 + 22), where GetString6284 begins.
            return record != null ? record : StringTable.DecodeAndCache(6283, 196429, 22);
        }

        public static string GetString6284()
        {
            var record = StringTable.Cache[6284];
            // Ends at 196484 (196451 + 33), where GetString6285 begins.
            return record != null ? record : StringTable.DecodeAndCache(6284, 196451, 33);
        }

        public static string GetString6285()
        {
            var record = StringTable.Cache[6285];
            // Ends at 196517 (196484 + 33), where GetString6286 begins.
            return record != null ? record : StringTable.DecodeAndCache(6285, 196484, 33);
        }

        public static string GetString6286()
        {
            var record = StringTable.Cache[6286];
            // Ends at 196549 (196517 + 32), where GetString6287 begins.
            return record != null ? record : StringTable.DecodeAndCache(6286, 196517, 32);
        }

        public static string GetString6287()
        {
            var record = StringTable.Cache[6287];
            // Ends at 196581 (196549 + 32), where GetString6288 begins.
            return record != null ? record : StringTable.DecodeAndCache(6287, 196549, 32);
        }

        public static string GetString6288()
        {
            var record = StringTable.Cache[6288];
            // Ends at 196608 (196581 + 27), where GetString6289 begins.
            return record != null ? record : StringTable.DecodeAndCache(6288, 196581, 27);
        }

        public static string GetString6289()
        {
            var record = StringTable.Cache[6289];
            // Ends at 196643 (196608 + 35), where GetString6290 begins.
            return record != null ? record : StringTable.DecodeAndCache(6289, 196608, 35);
        }

        public static string GetString6290()
        {
            var record = StringTable.Cache[6290];
            // Ends at 196675 (196643 + 32), where GetString6291 begins.
            return record != null ? record : StringTable.DecodeAndCache(6290, 196643, 32);
        }

        public static string GetString6291()
        {
            var record = StringTable.Cache[6291];
            // Ends at 196703 (196675 + 28), where GetString6292 begins.
            return record != null ? record : StringTable.DecodeAndCache(6291, 196675, 28);
        }

        public static string GetString6292()
        {
            var record = StringTable.Cache[6292];
            // Ends at 196730 (196703 + 27), where GetString6293 begins.
            return record != null ? record : StringTable.DecodeAndCache(6292, 196703, 27);
        }

        public static string GetString6293()
        {
            var record = StringTable.Cache[6293];
            // Ends at 196759 (196730 + 29), where GetString6294 begins.
            return record != null ? record : StringTable.DecodeAndCache(6293, 196730, 29);
        }

        public static string GetString6294()
        {
            var record = StringTable.Cache[6294];
            // Ends at 196787 (196759 + 28), where GetString6295 begins.
            return record != null ? record : StringTable.DecodeAndCache(6294, 196759, 28);
        }

        public static string GetString6295()
        {
            var record = StringTable.Cache[6295];
            // Ends at 196821 (196787 + 34), where GetString6296 begins.
            return record != null ? record : StringTable.DecodeAndCache(6295, 196787, 34);
        }

        public static string GetString6296()
        {
            var record = StringTable.Cache[6296];
            // Ends at 196855 (196821 + 34), where GetString6297 begins.
            return record != null ? record : StringTable.DecodeAndCache(6296, 196821, 34);
        }

        public static string GetString6297()
        {
            var record = StringTable.Cache[6297];
            // Opens a run of fifteen slices of length 3, GetString6297 to GetString6311, stepping
            // from 196855 to 196900. This one ends at 196858.
            return record != null ? record : StringTable.DecodeAndCache(6297, 196855, 3);
        }

        public static string GetString6298()
        {
            var record = StringTable.Cache[6298];
            // Ends at 196861 (196858 + 3), where GetString6299 begins.
            return record != null ? record : StringTable.DecodeAndCache(6298, 196858, 3);
        }

        public static string GetString6299()
        {
            var record = StringTable.Cache[6299];
            // Ends at 196864 (196861 + 3), where GetString6300 begins.
            return record != null ? record : StringTable.DecodeAndCache(6299, 196861, 3);
        }

        public static string GetString6300()
        {
            var record = StringTable.Cache[6300];
            // Ends at 196867 (196864 + 3), where GetString6301 begins.
            return record != null ? record : StringTable.DecodeAndCache(6300, 196864, 3);
        }

        public static string GetString6301()
        {
            var record = StringTable.Cache[6301];
            // Ends at 196870 (196867 + 3), where GetString6302 begins.
            return record != null ? record : StringTable.DecodeAndCache(6301, 196867, 3);
        }

        public static string GetString6302()
        {
            var record = StringTable.Cache[6302];
            // Ends at 196873 (196870 + 3), where GetString6303 begins.
            return record != null ? record : StringTable.DecodeAndCache(6302, 196870, 3);
        }

        public static string GetString6303()
        {
            var record = StringTable.Cache[6303];
            // Ends at 196876 (196873 + 3), where GetString6304 begins.
            return record != null ? record : StringTable.DecodeAndCache(6303, 196873, 3);
        }

        public static string GetString6304()
        {
            var record = StringTable.Cache[6304];
            // Ends at 196879 (196876 + 3), where GetString6305 begins.
            return record != null ? record : StringTable.DecodeAndCache(6304, 196876, 3);
        }

        public static string GetString6305()
        {
            var record = StringTable.Cache[6305];
            // Ends at 196882 (196879 + 3), where GetString6306 begins.
            return record != null ? record : StringTable.DecodeAndCache(6305, 196879, 3);
        }

        public static string GetString6306()
        {
            var record = StringTable.Cache[6306];
            // Ends at 196885 (196882 + 3), where GetString6307 begins.
            return record != null ? record : StringTable.DecodeAndCache(6306, 196882, 3);
        }

        public static string GetString6307()
        {
            var record = StringTable.Cache[6307];
            // Ends at 196888 (196885 + 3), where GetString6308 begins.
            return record != null ? record : StringTable.DecodeAndCache(6307, 196885, 3);
        }

        public static string GetString6308()
        {
            var record = StringTable.Cache[6308];
            // Ends at 196891 (196888 + 3), where GetString6309 begins.
            return record != null ? record : StringTable.DecodeAndCache(6308, 196888, 3);
        }

        public static string GetString6309()
        {
            var record = StringTable.Cache[6309];
            // Ends at 196894 (196891 + 3), where GetString6310 begins.
            return record != null ? record : StringTable.DecodeAndCache(6309, 196891, 3);
        }

        public static string GetString6310()
        {
            var record = StringTable.Cache[6310];
            // Ends at 196897 (196894 + 3), where GetString6311 begins.
            return record != null ? record : StringTable.DecodeAndCache(6310, 196894, 3);
        }

        public static string GetString6311()
        {
            var record = StringTable.Cache[6311];
            // Last slice of the length-3 run, ending at 196900 (196897 + 3), where GetString6312
            // begins.
            return record != null ? record : StringTable.DecodeAndCache(6311, 196897, 3);
        }

        public static string GetString6312()
        {
            var record = StringTable.Cache[6312];
            // Length 1, ending at 196901, where GetString6313 begins.
            return record != null ? record : StringTable.DecodeAndCache(6312, 196900, 1);
        }

        public static string GetString6313()
        {
            var record = StringTable.Cache[6313];
            // Also length 1, ending at 196902 (196901 + 1), where GetString6314 begins.
            return record != null ? record : StringTable.DecodeAndCache(6313, 196901, 1);
        }

        public static string GetString6314()
        {
            var record = StringTable.Cache[6314];
            // Ends at 196931 (196902 + 29), where GetString6315 begins.
            return record != null ? record : StringTable.DecodeAndCache(6314, 196902, 29);
        }

        public static string GetString6315()
        {
            var record = StringTable.Cache[6315];
            // Ends at 196963 (196931 + 32), where GetString6316 begins.
            return record != null ? record : StringTable.DecodeAndCache(6315, 196931, 32);
        }

        public static string GetString6316()
        {
            var record = StringTable.Cache[6316];
            // Ends at 197016 (196963 + 53), where GetString6317 begins.
            return record != null ? record : StringTable.DecodeAndCache(6316, 196963, 53);
        }

        public static string GetString6317()
        {
            var record = StringTable.Cache[6317];
            // Ends at 197054 (197016 + 38), the highest end offset reached by these accessors.
            // That closes the span 187611 to 197054, 9443 in total.
            return record != null ? record : StringTable.DecodeAndCache(6317, 197016, 38);
        }
    }
}
