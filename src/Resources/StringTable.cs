/*
 * Gives each string index from 376 through 749 its own static accessor. Each accessor returns the
 * value in slot n of Cache. Only when that slot is null does it call DecodeAndCache with the same
 * n and a fixed offset and length. The accessors do not call one another; Cache is the only state
 * they share. The offset and length pairs lie end to end: each offset is the previous entry's
 * offset plus that entry's length, starting at 9581 and ending at 21167, so no two entries cover
 * the same positions. Inserting, removing or resizing an entry therefore means shifting the offset
 * of every entry after it.
 */
namespace Resources
{
    internal partial class StringTable
    {
    /// <summary>
    /// First accessor here: slot 376 is checked, and on null the decoder gets index 376, offset
    /// 9581 and length 24, covering positions 9581 through 9604, so the next entry starts at 9605.
    /// </summary>
    public static string String376()
    {
        // The same number must appear as the slot index and as the first argument; if they
        // differed, the accessor would test one slot while handing a different index to
        // DecodeAndCache.
        return Cache[376] ?? DecodeAndCache(376, 9581, 24);
    }

    public static string String377()
    {
        // The ?? operator evaluates DecodeAndCache only when Cache[377] is null, so once that slot
        // holds a value the offset and length here are not consulted again.
        return Cache[377] ?? DecodeAndCache(377, 9605, 18);
    }

    /// <summary>
    /// 9623 plus 45 gives 9668, the offset String379 uses; changing 45 alone would make the two
    /// ranges overlap if it grew, or leave a gap if it shrank.
    /// </summary>
    public static string String378()
    {
        return Cache[378] ?? DecodeAndCache(378, 9623, 45);
    }

    public static string String379()
    {
        return Cache[379] ?? DecodeAndCache(379, 9668, 40);
    }

    /// <summary>
    /// 43 from 9708 ends at 9751, the offset of String381; offsets rise strictly because every
    /// length in this table is at least 1.
    /// </summary>
    public static string String380()
    {
        return Cache[380] ?? DecodeAndCache(380, 9708, 43);
    }

    public static string String381()
    {
        return Cache[381] ?? DecodeAndCache(381, 9751, 28);
    }

    public static string String382()
    {
        return Cache[382] ?? DecodeAndCache(382, 9779, 37);
    }

    /// <summary>
    /// 17 from 9816 gives 9833, the offset of String384.
    /// </summary>
    public static string String383()
    {
        return Cache[383] ?? DecodeAndCache(383, 9816, 17);
    }

    public static string String384()
    {
        return Cache[384] ?? DecodeAndCache(384, 9833, 26);
    }

    public static string String385()
    {
        return Cache[385] ?? DecodeAndCache(385, 9859, 20);
    }

    /// <summary>
    /// 29 from 9879 gives 9908, where String387 starts.
    /// </summary>
    public static string String386()
    {
        return Cache[386] ?? DecodeAndCache(386, 9879, 29);
    }

    public static string String387()
    {
        return Cache[387] ?? DecodeAndCache(387, 9908, 24);
    }

    public static string String388()
    {
        return Cache[388] ?? DecodeAndCache(388, 9932, 31);
    }

    /// <summary>
    /// One of the longer entries: 105 from 9963 ends at 10068, and String390 right after it is 106
    /// long, ending at 10174.
    /// </summary>
    public static string String389()
    {
        return Cache[389] ?? DecodeAndCache(389, 9963, 105);
    }

    public static string String390()
    {
        return Cache[390] ?? DecodeAndCache(390, 10068, 106);
    }

    public static string String391()
    {
        return Cache[391] ?? DecodeAndCache(391, 10174, 28);
    }

    public static string String392()
    {
        return Cache[392] ?? DecodeAndCache(392, 10202, 36);
    }

    /// <summary>
    /// 27 from 10238 ends at 10265, where the pair of 5-long entries begins.
    /// </summary>
    public static string String393()
    {
        return Cache[393] ?? DecodeAndCache(393, 10238, 27);
    }

    /// <summary>
    /// Equal lengths do not mean a shared range: String394 and String395 are both 5 long but start
    /// at 10265 and 10270, so they read neighbouring spans.
    /// </summary>
    public static string String394()
    {
        return Cache[394] ?? DecodeAndCache(394, 10265, 5);
    }

    public static string String395()
    {
        return Cache[395] ?? DecodeAndCache(395, 10270, 5);
    }

    public static string String396()
    {
        return Cache[396] ?? DecodeAndCache(396, 10275, 37);
    }

    public static string String397()
    {
        return Cache[397] ?? DecodeAndCache(397, 10312, 43);
    }

    public static string String398()
    {
        return Cache[398] ?? DecodeAndCache(398, 10355, 50);
    }

    /// <summary>
    /// 52 from 10405 reaches 10457; String400 and String401 follow with 57 and 63, ending together
    /// at 10577.
    /// </summary>
    public static string String399()
    {
        return Cache[399] ?? DecodeAndCache(399, 10405, 52);
    }

    public static string String400()
    {
        return Cache[400] ?? DecodeAndCache(400, 10457, 57);
    }

    public static string String401()
    {
        return Cache[401] ?? DecodeAndCache(401, 10514, 63);
    }

    /// <summary>
    /// Same pattern with length 4: 10577 and 10581 sit 4 apart, and String404 picks up at 10585.
    /// </summary>
    public static string String402()
    {
        return Cache[402] ?? DecodeAndCache(402, 10577, 4);
    }

    public static string String403()
    {
        return Cache[403] ?? DecodeAndCache(403, 10581, 4);
    }

    public static string String404()
    {
        return Cache[404] ?? DecodeAndCache(404, 10585, 10);
    }

    /// <summary>
    /// 11 from 10595 ends at 10606, the offset of String406.
    /// </summary>
    public static string String405()
    {
        return Cache[405] ?? DecodeAndCache(405, 10595, 11);
    }

    public static string String406()
    {
        return Cache[406] ?? DecodeAndCache(406, 10606, 43);
    }

    public static string String407()
    {
        return Cache[407] ?? DecodeAndCache(407, 10649, 27);
    }

    /// <summary>
    /// 18 from 10676 gives 10694.
    /// </summary>
    public static string String408()
    {
        return Cache[408] ?? DecodeAndCache(408, 10676, 18);
    }

    public static string String409()
    {
        return Cache[409] ?? DecodeAndCache(409, 10694, 26);
    }

    public static string String410()
    {
        return Cache[410] ?? DecodeAndCache(410, 10720, 22);
    }

    public static string String411()
    {
        return Cache[411] ?? DecodeAndCache(411, 10742, 27);
    }

    /// <summary>
    /// String412 and String413 both take 10, at 10769 and 10779; String414 then starts at 10789.
    /// </summary>
    public static string String412()
    {
        return Cache[412] ?? DecodeAndCache(412, 10769, 10);
    }

    public static string String413()
    {
        return Cache[413] ?? DecodeAndCache(413, 10779, 10);
    }

    /// <summary>
    /// 6 from 10789 ends at 10795; String415 and String416 then take 12 each, at 10795 and 10807.
    /// </summary>
    public static string String414()
    {
        return Cache[414] ?? DecodeAndCache(414, 10789, 6);
    }

    public static string String415()
    {
        return Cache[415] ?? DecodeAndCache(415, 10795, 12);
    }

    public static string String416()
    {
        return Cache[416] ?? DecodeAndCache(416, 10807, 12);
    }

    /// <summary>
    /// 51 from 10819 reaches 10870, the start of String418.
    /// </summary>
    public static string String417()
    {
        return Cache[417] ?? DecodeAndCache(417, 10819, 51);
    }

    public static string String418()
    {
        return Cache[418] ?? DecodeAndCache(418, 10870, 24);
    }

    public static string String419()
    {
        return Cache[419] ?? DecodeAndCache(419, 10894, 26);
    }

    /// <summary>
    /// Length 4 at 10920; the next three accessors each take 24, at 10924, 10948 and 10972, a step
    /// of 24 each time.
    /// </summary>
    public static string String420()
    {
        return Cache[420] ?? DecodeAndCache(420, 10920, 4);
    }

    public static string String421()
    {
        return Cache[421] ?? DecodeAndCache(421, 10924, 24);
    }

    public static string String422()
    {
        return Cache[422] ?? DecodeAndCache(422, 10948, 24);
    }

    public static string String423()
    {
        return Cache[423] ?? DecodeAndCache(423, 10972, 24);
    }

    /// <summary>
    /// The run of 24s breaks here: 23 from 10996 ends at 11019, and String425 goes back to 24.
    /// </summary>
    public static string String424()
    {
        return Cache[424] ?? DecodeAndCache(424, 10996, 23);
    }

    public static string String425()
    {
        return Cache[425] ?? DecodeAndCache(425, 11019, 24);
    }

    /// <summary>
    /// 17 from 11043, then 15 from 11060, bring the chain to 11075.
    /// </summary>
    public static string String426()
    {
        return Cache[426] ?? DecodeAndCache(426, 11043, 17);
    }

    public static string String427()
    {
        return Cache[427] ?? DecodeAndCache(427, 11060, 15);
    }

    /// <summary>
    /// A length of 1: the range is the single position 11075, and String429 starts at 11076.
    /// </summary>
    public static string String428()
    {
        return Cache[428] ?? DecodeAndCache(428, 11075, 1);
    }

    public static string String429()
    {
        return Cache[429] ?? DecodeAndCache(429, 11076, 14);
    }

    public static string String430()
    {
        return Cache[430] ?? DecodeAndCache(430, 11090, 9);
    }

    public static string String431()
    {
        return Cache[431] ?? DecodeAndCache(431, 11099, 15);
    }

    /// <summary>
    /// 14 from 11114 gives 11128; String433 then takes 15 to reach 11143.
    /// </summary>
    public static string String432()
    {
        return Cache[432] ?? DecodeAndCache(432, 11114, 14);
    }

    public static string String433()
    {
        return Cache[433] ?? DecodeAndCache(433, 11128, 15);
    }

    public static string String434()
    {
        return Cache[434] ?? DecodeAndCache(434, 11143, 6);
    }

    /// <summary>
    /// 16 from 11149 gives 11165, where String436 begins.
    /// </summary>
    public static string String435()
    {
        return Cache[435] ?? DecodeAndCache(435, 11149, 16);
    }

    public static string String436()
    {
        return Cache[436] ?? DecodeAndCache(436, 11165, 17);
    }

    /// <summary>
    /// String437 and String438 share the length 11 but start at 11182 and 11193.
    /// </summary>
    public static string String437()
    {
        return Cache[437] ?? DecodeAndCache(437, 11182, 11);
    }

    public static string String438()
    {
        return Cache[438] ?? DecodeAndCache(438, 11193, 11);
    }

    public static string String439()
    {
        return Cache[439] ?? DecodeAndCache(439, 11204, 13);
    }

    public static string String440()
    {
        return Cache[440] ?? DecodeAndCache(440, 11217, 6);
    }

    public static string String441()
    {
        return Cache[441] ?? DecodeAndCache(441, 11223, 7);
    }

    /// <summary>
    /// 25 from 11230 gives 11255.
    /// </summary>
    public static string String442()
    {
        return Cache[442] ?? DecodeAndCache(442, 11230, 25);
    }

    public static string String443()
    {
        return Cache[443] ?? DecodeAndCache(443, 11255, 28);
    }

    public static string String444()
    {
        return Cache[444] ?? DecodeAndCache(444, 11283, 18);
    }

    public static string String445()
    {
        return Cache[445] ?? DecodeAndCache(445, 11301, 34);
    }

    /// <summary>
    /// 50 from 11335 ends at 11385.
    /// </summary>
    public static string String446()
    {
        return Cache[446] ?? DecodeAndCache(446, 11335, 50);
    }

    public static string String447()
    {
        return Cache[447] ?? DecodeAndCache(447, 11385, 9);
    }

    public static string String448()
    {
        return Cache[448] ?? DecodeAndCache(448, 11394, 12);
    }

    /// <summary>
    /// 32 from 11406 gives 11438, the start of a run of 12s and 10s.
    /// </summary>
    public static string String449()
    {
        return Cache[449] ?? DecodeAndCache(449, 11406, 32);
    }

    /// <summary>
    /// 12 at 11438 and 12 at 11450 are back to back; the next entry starts at 11462.
    /// </summary>
    public static string String450()
    {
        return Cache[450] ?? DecodeAndCache(450, 11438, 12);
    }

    public static string String451()
    {
        return Cache[451] ?? DecodeAndCache(451, 11450, 12);
    }

    public static string String452()
    {
        return Cache[452] ?? DecodeAndCache(452, 11462, 10);
    }

    public static string String453()
    {
        return Cache[453] ?? DecodeAndCache(453, 11472, 10);
    }

    /// <summary>
    /// 9 from 11482 gives 11491; three 12-long entries then start at 11491, 11503 and 11515.
    /// </summary>
    public static string String454()
    {
        return Cache[454] ?? DecodeAndCache(454, 11482, 9);
    }

    public static string String455()
    {
        return Cache[455] ?? DecodeAndCache(455, 11491, 12);
    }

    public static string String456()
    {
        return Cache[456] ?? DecodeAndCache(456, 11503, 12);
    }

    public static string String457()
    {
        return Cache[457] ?? DecodeAndCache(457, 11515, 12);
    }

    /// <summary>
    /// 18 from 11527 ends at 11545.
    /// </summary>
    public static string String458()
    {
        return Cache[458] ?? DecodeAndCache(458, 11527, 18);
    }

    public static string String459()
    {
        return Cache[459] ?? DecodeAndCache(459, 11545, 21);
    }

    public static string String460()
    {
        return Cache[460] ?? DecodeAndCache(460, 11566, 21);
    }

    /// <summary>
    /// 93 from 11587 reaches 11680; it sits between two pairs of 21-long entries, at 11545 and
    /// 11566, and at 11680 and 11701.
    /// </summary>
    public static string String461()
    {
        return Cache[461] ?? DecodeAndCache(461, 11587, 93);
    }

    public static string String462()
    {
        return Cache[462] ?? DecodeAndCache(462, 11680, 21);
    }

    public static string String463()
    {
        return Cache[463] ?? DecodeAndCache(463, 11701, 21);
    }

    /// <summary>
    /// 75 from 11722 gives 11797.
    /// </summary>
    public static string String464()
    {
        return Cache[464] ?? DecodeAndCache(464, 11722, 75);
    }

    public static string String465()
    {
        return Cache[465] ?? DecodeAndCache(465, 11797, 18);
    }

    public static string String466()
    {
        return Cache[466] ?? DecodeAndCache(466, 11815, 30);
    }

    /// <summary>
    /// 57 from 11845 ends at 11902.
    /// </summary>
    public static string String467()
    {
        return Cache[467] ?? DecodeAndCache(467, 11845, 57);
    }

    public static string String468()
    {
        return Cache[468] ?? DecodeAndCache(468, 11902, 48);
    }

    public static string String469()
    {
        return Cache[469] ?? DecodeAndCache(469, 11950, 36);
    }

    /// <summary>
    /// 48 from 11986 gives 12034; String468 also has length 48 but at 11902, a different range.
    /// </summary>
    public static string String470()
    {
        return Cache[470] ?? DecodeAndCache(470, 11986, 48);
    }

    public static string String471()
    {
        return Cache[471] ?? DecodeAndCache(471, 12034, 33);
    }

    public static string String472()
    {
        return Cache[472] ?? DecodeAndCache(472, 12067, 15);
    }

    /// <summary>
    /// Three 26-long entries follow at 12082, 12108 and 12134, ending at 12160.
    /// </summary>
    public static string String473()
    {
        return Cache[473] ?? DecodeAndCache(473, 12082, 26);
    }

    public static string String474()
    {
        return Cache[474] ?? DecodeAndCache(474, 12108, 26);
    }

    public static string String475()
    {
        return Cache[475] ?? DecodeAndCache(475, 12134, 26);
    }

    /// <summary>
    /// 60 from 12160 gives 12220.
    /// </summary>
    public static string String476()
    {
        return Cache[476] ?? DecodeAndCache(476, 12160, 60);
    }

    public static string String477()
    {
        return Cache[477] ?? DecodeAndCache(477, 12220, 21);
    }

    public static string String478()
    {
        return Cache[478] ?? DecodeAndCache(478, 12241, 6);
    }

    public static string String479()
    {
        return Cache[479] ?? DecodeAndCache(479, 12247, 12);
    }

    /// <summary>
    /// Short entries: 4 at 12259, 4 at 12263, then 2 at 12267 for String482.
    /// </summary>
    public static string String480()
    {
        return Cache[480] ?? DecodeAndCache(480, 12259, 4);
    }

    public static string String481()
    {
        return Cache[481] ?? DecodeAndCache(481, 12263, 4);
    }

    public static string String482()
    {
        return Cache[482] ?? DecodeAndCache(482, 12267, 2);
    }

    /// <summary>
    /// 8 from 12269 ends at 12277.
    /// </summary>
    public static string String483()
    {
        return Cache[483] ?? DecodeAndCache(483, 12269, 8);
    }

    public static string String484()
    {
        return Cache[484] ?? DecodeAndCache(484, 12277, 6);
    }

    public static string String485()
    {
        return Cache[485] ?? DecodeAndCache(485, 12283, 4);
    }

    public static string String486()
    {
        return Cache[486] ?? DecodeAndCache(486, 12287, 31);
    }

    public static string String487()
    {
        return Cache[487] ?? DecodeAndCache(487, 12318, 20);
    }

    public static string String488()
    {
        return Cache[488] ?? DecodeAndCache(488, 12338, 6);
    }

    /// <summary>
    /// 247 from 12344 runs to 12591. A long entry shifts later offsets the same way a short one
    /// does, since each start is only the previous start plus its length.
    /// </summary>
    public static string String489()
    {
        return Cache[489] ?? DecodeAndCache(489, 12344, 247);
    }

    public static string String490()
    {
        return Cache[490] ?? DecodeAndCache(490, 12591, 35);
    }

    public static string String491()
    {
        return Cache[491] ?? DecodeAndCache(491, 12626, 42);
    }

    public static string String492()
    {
        return Cache[492] ?? DecodeAndCache(492, 12668, 22);
    }

    /// <summary>
    /// 169 from 12690 gives 12859.
    /// </summary>
    public static string String493()
    {
        return Cache[493] ?? DecodeAndCache(493, 12690, 169);
    }

    public static string String494()
    {
        return Cache[494] ?? DecodeAndCache(494, 12859, 30);
    }

    public static string String495()
    {
        return Cache[495] ?? DecodeAndCache(495, 12889, 33);
    }

    public static string String496()
    {
        return Cache[496] ?? DecodeAndCache(496, 12922, 4);
    }

    public static string String497()
    {
        return Cache[497] ?? DecodeAndCache(497, 12926, 37);
    }

    public static string String498()
    {
        return Cache[498] ?? DecodeAndCache(498, 12963, 33);
    }

    public static string String499()
    {
        return Cache[499] ?? DecodeAndCache(499, 12996, 36);
    }

    /// <summary>
    /// Length 1 at 13032; String501 starts one position later, at 13033.
    /// </summary>
    public static string String500()
    {
        return Cache[500] ?? DecodeAndCache(500, 13032, 1);
    }

    /// <summary>
    /// 156 from 13033 ends at 13189.
    /// </summary>
    public static string String501()
    {
        return Cache[501] ?? DecodeAndCache(501, 13033, 156);
    }

    public static string String502()
    {
        return Cache[502] ?? DecodeAndCache(502, 13189, 48);
    }

    public static string String503()
    {
        return Cache[503] ?? DecodeAndCache(503, 13237, 73);
    }

    public static string String504()
    {
        return Cache[504] ?? DecodeAndCache(504, 13310, 36);
    }

    public static string String505()
    {
        return Cache[505] ?? DecodeAndCache(505, 13346, 45);
    }

    public static string String506()
    {
        return Cache[506] ?? DecodeAndCache(506, 13391, 14);
    }

    /// <summary>
    /// 78, 87 and 81 in a row: 13405 to 13483 to 13570 to 13651.
    /// </summary>
    public static string String507()
    {
        return Cache[507] ?? DecodeAndCache(507, 13405, 78);
    }

    public static string String508()
    {
        return Cache[508] ?? DecodeAndCache(508, 13483, 87);
    }

    public static string String509()
    {
        return Cache[509] ?? DecodeAndCache(509, 13570, 81);
    }

    /// <summary>
    /// 207 from 13651 gives 13858.
    /// </summary>
    public static string String510()
    {
        return Cache[510] ?? DecodeAndCache(510, 13651, 207);
    }

    public static string String511()
    {
        return Cache[511] ?? DecodeAndCache(511, 13858, 22);
    }

    public static string String512()
    {
        return Cache[512] ?? DecodeAndCache(512, 13880, 45);
    }

    public static string String513()
    {
        return Cache[513] ?? DecodeAndCache(513, 13925, 39);
    }

    public static string String514()
    {
        return Cache[514] ?? DecodeAndCache(514, 13964, 15);
    }

    public static string String515()
    {
        return Cache[515] ?? DecodeAndCache(515, 13979, 13);
    }

    public static string String516()
    {
        return Cache[516] ?? DecodeAndCache(516, 13992, 12);
    }

    public static string String517()
    {
        return Cache[517] ?? DecodeAndCache(517, 14004, 11);
    }

    /// <summary>
    /// Length 2 at 14015; String519 starts at 14017.
    /// </summary>
    public static string String518()
    {
        return Cache[518] ?? DecodeAndCache(518, 14015, 2);
    }

    /// <summary>
    /// Three 13-long entries at 14017, 14030 and 14043 end at 14056.
    /// </summary>
    public static string String519()
    {
        return Cache[519] ?? DecodeAndCache(519, 14017, 13);
    }

    public static string String520()
    {
        return Cache[520] ?? DecodeAndCache(520, 14030, 13);
    }

    public static string String521()
    {
        return Cache[521] ?? DecodeAndCache(521, 14043, 13);
    }

    public static string String522()
    {
        return Cache[522] ?? DecodeAndCache(522, 14056, 25);
    }

    public static string String523()
    {
        return Cache[523] ?? DecodeAndCache(523, 14081, 29);
    }

    public static string String524()
    {
        return Cache[524] ?? DecodeAndCache(524, 14110, 40);
    }

    public static string String525()
    {
        return Cache[525] ?? DecodeAndCache(525, 14150, 13);
    }

    public static string String526()
    {
        return Cache[526] ?? DecodeAndCache(526, 14163, 34);
    }

    public static string String527()
    {
        return Cache[527] ?? DecodeAndCache(527, 14197, 20);
    }

    public static string String528()
    {
        return Cache[528] ?? DecodeAndCache(528, 14217, 36);
    }

    /// <summary>
    /// 66 from 14253 gives 14319.
    /// </summary>
    public static string String529()
    {
        return Cache[529] ?? DecodeAndCache(529, 14253, 66);
    }

    public static string String530()
    {
        return Cache[530] ?? DecodeAndCache(530, 14319, 31);
    }

    public static string String531()
    {
        return Cache[531] ?? DecodeAndCache(531, 14350, 25);
    }

    public static string String532()
    {
        return Cache[532] ?? DecodeAndCache(532, 14375, 19);
    }

    public static string String533()
    {
        return Cache[533] ?? DecodeAndCache(533, 14394, 27);
    }

    public static string String534()
    {
        return Cache[534] ?? DecodeAndCache(534, 14421, 13);
    }

    public static string String535()
    {
        return Cache[535] ?? DecodeAndCache(535, 14434, 38);
    }

    public static string String536()
    {
        return Cache[536] ?? DecodeAndCache(536, 14472, 32);
    }

    public static string String537()
    {
        return Cache[537] ?? DecodeAndCache(537, 14504, 41);
    }

    public static string String538()
    {
        return Cache[538] ?? DecodeAndCache(538, 14545, 39);
    }

    /// <summary>
    /// Length 1 at 14584, then length 2 at 14585, so String541 starts at 14587.
    /// </summary>
    public static string String539()
    {
        return Cache[539] ?? DecodeAndCache(539, 14584, 1);
    }

    public static string String540()
    {
        return Cache[540] ?? DecodeAndCache(540, 14585, 2);
    }

    public static string String541()
    {
        return Cache[541] ?? DecodeAndCache(541, 14587, 28);
    }

    public static string String542()
    {
        return Cache[542] ?? DecodeAndCache(542, 14615, 68);
    }

    public static string String543()
    {
        return Cache[543] ?? DecodeAndCache(543, 14683, 31);
    }

    /// <summary>
    /// 96 from 14714 ends at 14810.
    /// </summary>
    public static string String544()
    {
        return Cache[544] ?? DecodeAndCache(544, 14714, 96);
    }

    public static string String545()
    {
        return Cache[545] ?? DecodeAndCache(545, 14810, 39);
    }

    public static string String546()
    {
        return Cache[546] ?? DecodeAndCache(546, 14849, 8);
    }

    /// <summary>
    /// Three 4-long entries at 14857, 14861 and 14865, then a 1-long one at 14869.
    /// </summary>
    public static string String547()
    {
        return Cache[547] ?? DecodeAndCache(547, 14857, 4);
    }

    public static string String548()
    {
        return Cache[548] ?? DecodeAndCache(548, 14861, 4);
    }

    public static string String549()
    {
        return Cache[549] ?? DecodeAndCache(549, 14865, 4);
    }

    public static string String550()
    {
        return Cache[550] ?? DecodeAndCache(550, 14869, 1);
    }

    public static string String551()
    {
        return Cache[551] ?? DecodeAndCache(551, 14870, 15);
    }

    public static string String552()
    {
        return Cache[552] ?? DecodeAndCache(552, 14885, 9);
    }

    /// <summary>
    /// 20 from 14894 gives 14914.
    /// </summary>
    public static string String553()
    {
        return Cache[553] ?? DecodeAndCache(553, 14894, 20);
    }

    public static string String554()
    {
        return Cache[554] ?? DecodeAndCache(554, 14914, 26);
    }

    public static string String555()
    {
        return Cache[555] ?? DecodeAndCache(555, 14940, 25);
    }

    public static string String556()
    {
        return Cache[556] ?? DecodeAndCache(556, 14965, 21);
    }

    /// <summary>
    /// Four 1-long entries run back to back at 14986, 14987, 14988 and 14989, each on its own
    /// position.
    /// </summary>
    public static string String557()
    {
        return Cache[557] ?? DecodeAndCache(557, 14986, 1);
    }

    public static string String558()
    {
        return Cache[558] ?? DecodeAndCache(558, 14987, 1);
    }

    public static string String559()
    {
        return Cache[559] ?? DecodeAndCache(559, 14988, 1);
    }

    public static string String560()
    {
        return Cache[560] ?? DecodeAndCache(560, 14989, 1);
    }

    /// <summary>
    /// 7 from 14990 ends at 14997.
    /// </summary>
    public static string String561()
    {
        return Cache[561] ?? DecodeAndCache(561, 14990, 7);
    }

    public static string String562()
    {
        return Cache[562] ?? DecodeAndCache(562, 14997, 6);
    }

    public static string String563()
    {
        return Cache[563] ?? DecodeAndCache(563, 15003, 28);
    }

    public static string String564()
    {
        return Cache[564] ?? DecodeAndCache(564, 15031, 18);
    }

    /// <summary>
    /// From here up to String583 lengths stay between 1 and 3, mostly 1 and 2; for this entry,
    /// 15049 plus 2 gives 15051.
    /// </summary>
    public static string String565()
    {
        return Cache[565] ?? DecodeAndCache(565, 15049, 2);
    }

    public static string String566()
    {
        return Cache[566] ?? DecodeAndCache(566, 15051, 2);
    }

    public static string String567()
    {
        return Cache[567] ?? DecodeAndCache(567, 15053, 1);
    }

    public static string String568()
    {
        return Cache[568] ?? DecodeAndCache(568, 15054, 2);
    }

    public static string String569()
    {
        return Cache[569] ?? DecodeAndCache(569, 15056, 1);
    }

    public static string String570()
    {
        return Cache[570] ?? DecodeAndCache(570, 15057, 2);
    }

    public static string String571()
    {
        return Cache[571] ?? DecodeAndCache(571, 15059, 1);
    }

    public static string String572()
    {
        return Cache[572] ?? DecodeAndCache(572, 15060, 2);
    }

    public static string String573()
    {
        return Cache[573] ?? DecodeAndCache(573, 15062, 1);
    }

    public static string String574()
    {
        return Cache[574] ?? DecodeAndCache(574, 15063, 2);
    }

    public static string String575()
    {
        return Cache[575] ?? DecodeAndCache(575, 15065, 1);
    }

    public static string String576()
    {
        return Cache[576] ?? DecodeAndCache(576, 15066, 2);
    }

    public static string String577()
    {
        return Cache[577] ?? DecodeAndCache(577, 15068, 1);
    }

    public static string String578()
    {
        return Cache[578] ?? DecodeAndCache(578, 15069, 2);
    }

    public static string String579()
    {
        return Cache[579] ?? DecodeAndCache(579, 15071, 2);
    }

    public static string String580()
    {
        return Cache[580] ?? DecodeAndCache(580, 15073, 1);
    }

    /// <summary>
    /// Length 3 at 15074 ends at 15077, the start of two 1-long entries.
    /// </summary>
    public static string String581()
    {
        return Cache[581] ?? DecodeAndCache(581, 15074, 3);
    }

    public static string String582()
    {
        return Cache[582] ?? DecodeAndCache(582, 15077, 1);
    }

    public static string String583()
    {
        return Cache[583] ?? DecodeAndCache(583, 15078, 1);
    }

    /// <summary>
    /// 22 from 15079 gives 15101.
    /// </summary>
    public static string String584()
    {
        return Cache[584] ?? DecodeAndCache(584, 15079, 22);
    }

    /// <summary>
    /// Five 1-long entries start here, at 15101 through 15105.
    /// </summary>
    public static string String585()
    {
        return Cache[585] ?? DecodeAndCache(585, 15101, 1);
    }

    public static string String586()
    {
        return Cache[586] ?? DecodeAndCache(586, 15102, 1);
    }

    public static string String587()
    {
        return Cache[587] ?? DecodeAndCache(587, 15103, 1);
    }

    public static string String588()
    {
        return Cache[588] ?? DecodeAndCache(588, 15104, 1);
    }

    public static string String589()
    {
        return Cache[589] ?? DecodeAndCache(589, 15105, 1);
    }

    /// <summary>
    /// 8 from 15106 ends at 15114; String591 is another 1-long entry.
    /// </summary>
    public static string String590()
    {
        return Cache[590] ?? DecodeAndCache(590, 15106, 8);
    }

    public static string String591()
    {
        return Cache[591] ?? DecodeAndCache(591, 15114, 1);
    }

    public static string String592()
    {
        return Cache[592] ?? DecodeAndCache(592, 15115, 13);
    }

    public static string String593()
    {
        return Cache[593] ?? DecodeAndCache(593, 15128, 22);
    }

    public static string String594()
    {
        return Cache[594] ?? DecodeAndCache(594, 15150, 18);
    }

    public static string String595()
    {
        return Cache[595] ?? DecodeAndCache(595, 15168, 20);
    }

    public static string String596()
    {
        return Cache[596] ?? DecodeAndCache(596, 15188, 20);
    }

    /// <summary>
    /// 88 from 15208 gives 15296.
    /// </summary>
    public static string String597()
    {
        return Cache[597] ?? DecodeAndCache(597, 15208, 88);
    }

    public static string String598()
    {
        return Cache[598] ?? DecodeAndCache(598, 15296, 36);
    }

    /// <summary>
    /// 160 from 15332 ends at 15492.
    /// </summary>
    public static string String599()
    {
        return Cache[599] ?? DecodeAndCache(599, 15332, 160);
    }

    public static string String600()
    {
        return Cache[600] ?? DecodeAndCache(600, 15492, 20);
    }

    /// <summary>
    /// 151 from 15512 gives 15663.
    /// </summary>
    public static string String601()
    {
        return Cache[601] ?? DecodeAndCache(601, 15512, 151);
    }

    public static string String602()
    {
        return Cache[602] ?? DecodeAndCache(602, 15663, 42);
    }

    public static string String603()
    {
        return Cache[603] ?? DecodeAndCache(603, 15705, 22);
    }

    public static string String604()
    {
        return Cache[604] ?? DecodeAndCache(604, 15727, 48);
    }

    public static string String605()
    {
        return Cache[605] ?? DecodeAndCache(605, 15775, 46);
    }

    public static string String606()
    {
        return Cache[606] ?? DecodeAndCache(606, 15821, 20);
    }

    public static string String607()
    {
        return Cache[607] ?? DecodeAndCache(607, 15841, 60);
    }

    /// <summary>
    /// Length 3 at 15901 ends at 15904.
    /// </summary>
    public static string String608()
    {
        return Cache[608] ?? DecodeAndCache(608, 15901, 3);
    }

    public static string String609()
    {
        return Cache[609] ?? DecodeAndCache(609, 15904, 24);
    }

    public static string String610()
    {
        return Cache[610] ?? DecodeAndCache(610, 15928, 9);
    }

    public static string String611()
    {
        return Cache[611] ?? DecodeAndCache(611, 15937, 18);
    }

    public static string String612()
    {
        return Cache[612] ?? DecodeAndCache(612, 15955, 28);
    }

    public static string String613()
    {
        return Cache[613] ?? DecodeAndCache(613, 15983, 25);
    }

    /// <summary>
    /// Length 3 again, at 16008, ending at 16011.
    /// </summary>
    public static string String614()
    {
        return Cache[614] ?? DecodeAndCache(614, 16008, 3);
    }

    public static string String615()
    {
        return Cache[615] ?? DecodeAndCache(615, 16011, 15);
    }

    public static string String616()
    {
        return Cache[616] ?? DecodeAndCache(616, 16026, 24);
    }

    public static string String617()
    {
        return Cache[617] ?? DecodeAndCache(617, 16050, 33);
    }

    /// <summary>
    /// Length 1 at 16083; String619 begins at 16084.
    /// </summary>
    public static string String618()
    {
        return Cache[618] ?? DecodeAndCache(618, 16083, 1);
    }

    public static string String619()
    {
        return Cache[619] ?? DecodeAndCache(619, 16084, 55);
    }

    public static string String620()
    {
        return Cache[620] ?? DecodeAndCache(620, 16139, 75);
    }

    /// <summary>
    /// 90 from 16214 ends at 16304.
    /// </summary>
    public static string String621()
    {
        return Cache[621] ?? DecodeAndCache(621, 16214, 90);
    }

    public static string String622()
    {
        return Cache[622] ?? DecodeAndCache(622, 16304, 21);
    }

    public static string String623()
    {
        return Cache[623] ?? DecodeAndCache(623, 16325, 45);
    }

    public static string String624()
    {
        return Cache[624] ?? DecodeAndCache(624, 16370, 33);
    }

    public static string String625()
    {
        return Cache[625] ?? DecodeAndCache(625, 16403, 41);
    }

    /// <summary>
    /// Length 1 at 16444; String627 begins at 16445.
    /// </summary>
    public static string String626()
    {
        return Cache[626] ?? DecodeAndCache(626, 16444, 1);
    }

    public static string String627()
    {
        return Cache[627] ?? DecodeAndCache(627, 16445, 12);
    }

    public static string String628()
    {
        return Cache[628] ?? DecodeAndCache(628, 16457, 43);
    }

    public static string String629()
    {
        return Cache[629] ?? DecodeAndCache(629, 16500, 46);
    }

    /// <summary>
    /// 105 from 16546 gives 16651, the same length as String389 but a separate range.
    /// </summary>
    public static string String630()
    {
        return Cache[630] ?? DecodeAndCache(630, 16546, 105);
    }

    public static string String631()
    {
        return Cache[631] ?? DecodeAndCache(631, 16651, 28);
    }

    public static string String632()
    {
        return Cache[632] ?? DecodeAndCache(632, 16679, 11);
    }

    public static string String633()
    {
        return Cache[633] ?? DecodeAndCache(633, 16690, 30);
    }

    public static string String634()
    {
        return Cache[634] ?? DecodeAndCache(634, 16720, 12);
    }

    public static string String635()
    {
        return Cache[635] ?? DecodeAndCache(635, 16732, 26);
    }

    /// <summary>
    /// 81 from 16758 ends at 16839.
    /// </summary>
    public static string String636()
    {
        return Cache[636] ?? DecodeAndCache(636, 16758, 81);
    }

    public static string String637()
    {
        return Cache[637] ?? DecodeAndCache(637, 16839, 28);
    }

    public static string String638()
    {
        return Cache[638] ?? DecodeAndCache(638, 16867, 8);
    }

    public static string String639()
    {
        return Cache[639] ?? DecodeAndCache(639, 16875, 44);
    }

    public static string String640()
    {
        return Cache[640] ?? DecodeAndCache(640, 16919, 28);
    }

    public static string String641()
    {
        return Cache[641] ?? DecodeAndCache(641, 16947, 42);
    }

    public static string String642()
    {
        return Cache[642] ?? DecodeAndCache(642, 16989, 23);
    }

    public static string String643()
    {
        return Cache[643] ?? DecodeAndCache(643, 17012, 24);
    }

    /// <summary>
    /// 5 from 17036 gives 17041.
    /// </summary>
    public static string String644()
    {
        return Cache[644] ?? DecodeAndCache(644, 17036, 5);
    }

    public static string String645()
    {
        return Cache[645] ?? DecodeAndCache(645, 17041, 26);
    }

    /// <summary>
    /// Three 2-long entries at 17067, 17069 and 17071, then a 3-long one at 17073 that ends at
    /// 17076.
    /// </summary>
    public static string String646()
    {
        return Cache[646] ?? DecodeAndCache(646, 17067, 2);
    }

    public static string String647()
    {
        return Cache[647] ?? DecodeAndCache(647, 17069, 2);
    }

    public static string String648()
    {
        return Cache[648] ?? DecodeAndCache(648, 17071, 2);
    }

    public static string String649()
    {
        return Cache[649] ?? DecodeAndCache(649, 17073, 3);
    }

    public static string String650()
    {
        return Cache[650] ?? DecodeAndCache(650, 17076, 16);
    }

    public static string String651()
    {
        return Cache[651] ?? DecodeAndCache(651, 17092, 25);
    }

    public static string String652()
    {
        return Cache[652] ?? DecodeAndCache(652, 17117, 13);
    }

    /// <summary>
    /// 10 from 17130 gives 17140.
    /// </summary>
    public static string String653()
    {
        return Cache[653] ?? DecodeAndCache(653, 17130, 10);
    }

    public static string String654()
    {
        return Cache[654] ?? DecodeAndCache(654, 17140, 31);
    }

    public static string String655()
    {
        return Cache[655] ?? DecodeAndCache(655, 17171, 25);
    }

    public static string String656()
    {
        return Cache[656] ?? DecodeAndCache(656, 17196, 17);
    }

    public static string String657()
    {
        return Cache[657] ?? DecodeAndCache(657, 17213, 32);
    }

    public static string String658()
    {
        return Cache[658] ?? DecodeAndCache(658, 17245, 21);
    }

    public static string String659()
    {
        return Cache[659] ?? DecodeAndCache(659, 17266, 9);
    }

    public static string String660()
    {
        return Cache[660] ?? DecodeAndCache(660, 17275, 21);
    }

    public static string String661()
    {
        return Cache[661] ?? DecodeAndCache(661, 17296, 22);
    }

    public static string String662()
    {
        return Cache[662] ?? DecodeAndCache(662, 17318, 29);
    }

    public static string String663()
    {
        return Cache[663] ?? DecodeAndCache(663, 17347, 36);
    }

    public static string String664()
    {
        return Cache[664] ?? DecodeAndCache(664, 17383, 26);
    }

    /// <summary>
    /// 74 from 17409 ends at 17483.
    /// </summary>
    public static string String665()
    {
        return Cache[665] ?? DecodeAndCache(665, 17409, 74);
    }

    public static string String666()
    {
        return Cache[666] ?? DecodeAndCache(666, 17483, 24);
    }

    public static string String667()
    {
        return Cache[667] ?? DecodeAndCache(667, 17507, 17);
    }

    public static string String668()
    {
        return Cache[668] ?? DecodeAndCache(668, 17524, 55);
    }

    public static string String669()
    {
        return Cache[669] ?? DecodeAndCache(669, 17579, 30);
    }

    public static string String670()
    {
        return Cache[670] ?? DecodeAndCache(670, 17609, 19);
    }

    public static string String671()
    {
        return Cache[671] ?? DecodeAndCache(671, 17628, 37);
    }

    /// <summary>
    /// 77 from 17665 gives 17742.
    /// </summary>
    public static string String672()
    {
        return Cache[672] ?? DecodeAndCache(672, 17665, 77);
    }

    public static string String673()
    {
        return Cache[673] ?? DecodeAndCache(673, 17742, 60);
    }

    public static string String674()
    {
        return Cache[674] ?? DecodeAndCache(674, 17802, 45);
    }

    /// <summary>
    /// 60 from 17847 ends at 17907; String673 has the same length at 17742.
    /// </summary>
    public static string String675()
    {
        return Cache[675] ?? DecodeAndCache(675, 17847, 60);
    }

    public static string String676()
    {
        return Cache[676] ?? DecodeAndCache(676, 17907, 31);
    }

    public static string String677()
    {
        return Cache[677] ?? DecodeAndCache(677, 17938, 21);
    }

    public static string String678()
    {
        return Cache[678] ?? DecodeAndCache(678, 17959, 21);
    }

    /// <summary>
    /// Length 2 at 17980, directly before the 172-long entry at 17982.
    /// </summary>
    public static string String679()
    {
        return Cache[679] ?? DecodeAndCache(679, 17980, 2);
    }

    /// <summary>
    /// 172 from 17982 gives 18154.
    /// </summary>
    public static string String680()
    {
        return Cache[680] ?? DecodeAndCache(680, 17982, 172);
    }

    public static string String681()
    {
        return Cache[681] ?? DecodeAndCache(681, 18154, 96);
    }

    public static string String682()
    {
        return Cache[682] ?? DecodeAndCache(682, 18250, 60);
    }

    public static string String683()
    {
        return Cache[683] ?? DecodeAndCache(683, 18310, 34);
    }

    public static string String684()
    {
        return Cache[684] ?? DecodeAndCache(684, 18344, 12);
    }

    /// <summary>
    /// 127 from 18356 ends at 18483.
    /// </summary>
    public static string String685()
    {
        return Cache[685] ?? DecodeAndCache(685, 18356, 127);
    }

    public static string String686()
    {
        return Cache[686] ?? DecodeAndCache(686, 18483, 39);
    }

    public static string String687()
    {
        return Cache[687] ?? DecodeAndCache(687, 18522, 48);
    }

    public static string String688()
    {
        return Cache[688] ?? DecodeAndCache(688, 18570, 22);
    }

    public static string String689()
    {
        return Cache[689] ?? DecodeAndCache(689, 18592, 28);
    }

    public static string String690()
    {
        return Cache[690] ?? DecodeAndCache(690, 18620, 33);
    }

    public static string String691()
    {
        return Cache[691] ?? DecodeAndCache(691, 18653, 6);
    }

    public static string String692()
    {
        return Cache[692] ?? DecodeAndCache(692, 18659, 27);
    }

    /// <summary>
    /// Longest entry among these accessors: 484 from 18686 runs to 19170, where String694 starts.
    /// </summary>
    public static string String693()
    {
        return Cache[693] ?? DecodeAndCache(693, 18686, 484);
    }

    public static string String694()
    {
        return Cache[694] ?? DecodeAndCache(694, 19170, 51);
    }

    public static string String695()
    {
        return Cache[695] ?? DecodeAndCache(695, 19221, 49);
    }

    /// <summary>
    /// 169 from 19270 gives 19439, the same length as String493 but a separate range.
    /// </summary>
    public static string String696()
    {
        return Cache[696] ?? DecodeAndCache(696, 19270, 169);
    }

    public static string String697()
    {
        return Cache[697] ?? DecodeAndCache(697, 19439, 39);
    }

    public static string String698()
    {
        return Cache[698] ?? DecodeAndCache(698, 19478, 45);
    }

    public static string String699()
    {
        return Cache[699] ?? DecodeAndCache(699, 19523, 66);
    }

    public static string String700()
    {
        return Cache[700] ?? DecodeAndCache(700, 19589, 31);
    }

    /// <summary>
    /// 51 from 19620 ends at 19671; String702 and String703 then take 36 each.
    /// </summary>
    public static string String701()
    {
        return Cache[701] ?? DecodeAndCache(701, 19620, 51);
    }

    public static string String702()
    {
        return Cache[702] ?? DecodeAndCache(702, 19671, 36);
    }

    public static string String703()
    {
        return Cache[703] ?? DecodeAndCache(703, 19707, 36);
    }

    public static string String704()
    {
        return Cache[704] ?? DecodeAndCache(704, 19743, 30);
    }

    public static string String705()
    {
        return Cache[705] ?? DecodeAndCache(705, 19773, 13);
    }

    /// <summary>
    /// 5 from 19786 gives 19791.
    /// </summary>
    public static string String706()
    {
        return Cache[706] ?? DecodeAndCache(706, 19786, 5);
    }

    public static string String707()
    {
        return Cache[707] ?? DecodeAndCache(707, 19791, 31);
    }

    public static string String708()
    {
        return Cache[708] ?? DecodeAndCache(708, 19822, 30);
    }

    public static string String709()
    {
        return Cache[709] ?? DecodeAndCache(709, 19852, 58);
    }

    public static string String710()
    {
        return Cache[710] ?? DecodeAndCache(710, 19910, 30);
    }

    /// <summary>
    /// Length 3 at 19940 ends at 19943.
    /// </summary>
    public static string String711()
    {
        return Cache[711] ?? DecodeAndCache(711, 19940, 3);
    }

    public static string String712()
    {
        return Cache[712] ?? DecodeAndCache(712, 19943, 25);
    }

    /// <summary>
    /// 243 from 19968 gives 20211.
    /// </summary>
    public static string String713()
    {
        return Cache[713] ?? DecodeAndCache(713, 19968, 243);
    }

    public static string String714()
    {
        return Cache[714] ?? DecodeAndCache(714, 20211, 66);
    }

    public static string String715()
    {
        return Cache[715] ?? DecodeAndCache(715, 20277, 34);
    }

    public static string String716()
    {
        return Cache[716] ?? DecodeAndCache(716, 20311, 15);
    }

    public static string String717()
    {
        return Cache[717] ?? DecodeAndCache(717, 20326, 33);
    }

    public static string String718()
    {
        return Cache[718] ?? DecodeAndCache(718, 20359, 10);
    }

    public static string String719()
    {
        return Cache[719] ?? DecodeAndCache(719, 20369, 13);
    }

    /// <summary>
    /// Length 4 at 20382 ends at 20386.
    /// </summary>
    public static string String720()
    {
        return Cache[720] ?? DecodeAndCache(720, 20382, 4);
    }

    public static string String721()
    {
        return Cache[721] ?? DecodeAndCache(721, 20386, 34);
    }

    public static string String722()
    {
        return Cache[722] ?? DecodeAndCache(722, 20420, 33);
    }

    public static string String723()
    {
        return Cache[723] ?? DecodeAndCache(723, 20453, 21);
    }

    public static string String724()
    {
        return Cache[724] ?? DecodeAndCache(724, 20474, 42);
    }

    public static string String725()
    {
        return Cache[725] ?? DecodeAndCache(725, 20516, 12);
    }

    /// <summary>
    /// 21 from 20528 gives 20549.
    /// </summary>
    public static string String726()
    {
        return Cache[726] ?? DecodeAndCache(726, 20528, 21);
    }

    public static string String727()
    {
        return Cache[727] ?? DecodeAndCache(727, 20549, 27);
    }

    public static string String728()
    {
        return Cache[728] ?? DecodeAndCache(728, 20576, 42);
    }

    public static string String729()
    {
        return Cache[729] ?? DecodeAndCache(729, 20618, 33);
    }

    public static string String730()
    {
        return Cache[730] ?? DecodeAndCache(730, 20651, 40);
    }

    public static string String731()
    {
        return Cache[731] ?? DecodeAndCache(731, 20691, 37);
    }

    public static string String732()
    {
        return Cache[732] ?? DecodeAndCache(732, 20728, 30);
    }

    public static string String733()
    {
        return Cache[733] ?? DecodeAndCache(733, 20758, 39);
    }

    /// <summary>
    /// Length 3 at 20797, then 8 at 20800, reaching 20808.
    /// </summary>
    public static string String734()
    {
        return Cache[734] ?? DecodeAndCache(734, 20797, 3);
    }

    public static string String735()
    {
        return Cache[735] ?? DecodeAndCache(735, 20800, 8);
    }

    /// <summary>
    /// 66 from 20808 ends at 20874.
    /// </summary>
    public static string String736()
    {
        return Cache[736] ?? DecodeAndCache(736, 20808, 66);
    }

    public static string String737()
    {
        return Cache[737] ?? DecodeAndCache(737, 20874, 17);
    }

    public static string String738()
    {
        return Cache[738] ?? DecodeAndCache(738, 20891, 40);
    }

    public static string String739()
    {
        return Cache[739] ?? DecodeAndCache(739, 20931, 45);
    }

    public static string String740()
    {
        return Cache[740] ?? DecodeAndCache(740, 20976, 21);
    }

    public static string String741()
    {
        return Cache[741] ?? DecodeAndCache(741, 20997, 6);
    }

    /// <summary>
    /// Length 2 at 21003; String743 begins at 21005.
    /// </summary>
    public static string String742()
    {
        return Cache[742] ?? DecodeAndCache(742, 21003, 2);
    }

    public static string String743()
    {
        return Cache[743] ?? DecodeAndCache(743, 21005, 21);
    }

    public static string String744()
    {
        return Cache[744] ?? DecodeAndCache(744, 21026, 42);
    }

    /// <summary>
    /// 12 from 21068 gives 21080.
    /// </summary>
    public static string String745()
    {
        return Cache[745] ?? DecodeAndCache(745, 21068, 12);
    }

    public static string String746()
    {
        return Cache[746] ?? DecodeAndCache(746, 21080, 21);
    }

    public static string String747()
    {
        return Cache[747] ?? DecodeAndCache(747, 21101, 23);
    }

    public static string String748()
    {
        return Cache[748] ?? DecodeAndCache(748, 21124, 12);
    }

    /// <summary>
    /// Last accessor: 31 from 21136 ends at 21167, the end of all ranges these accessors use.
    /// </summary>
    public static string String749()
    {
        // An entry placed after this one keeps the end-to-end layout only if its offset is 21167.
        return Cache[749] ?? DecodeAndCache(749, 21136, 31);
    }
    }
}
