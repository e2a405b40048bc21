/*
 * Returns entries 750 through 1116 of StringTable, with one parameterless public static method per
 * entry. Each method reads its own slot in the shared Cache and, only when that slot is null,
 * passes the entry number and a pair of positions to DecodeAndCache. In every method the first
 * argument matches both the method's number and the Cache index, so renumbering one without the
 * others would read one slot and decode for another. The second and third arguments act as a start
 * and a length that tile one range without gaps: each start equals the previous start plus the
 * previous length. The range runs from 21167 for entry 750 to 34565 just past entry 1116. No
 * method here takes a lock or depends on another having run first, so they can be called in any
 * order.
 */
namespace Resources
{
	using System.Drawing.Imaging;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	internal partial class StringTable
	{
		// Methods
		public static string CachedString750()
		{
			// The ?? operator calls DecodeAndCache only when Cache[750] is null, so a non-null
			// slot is returned without using the position pair. Whatever DecodeAndCache returns,
			// including null, is passed straight back to the caller. Entry 750 starts at 21167 and
			// covers 35 positions, so its span ends at 21201, just before 21202, where entry 751
			// begins.
			return (Cache[750] ?? DecodeAndCache(750, 21167, 35));
		}

		public static string CachedString751()
		{
			// 21202 plus 11 gives 21213, the start passed by CachedString752. Changing this length
			// without shifting every later start would make spans overlap or leave a gap.
			return (Cache[751] ?? DecodeAndCache(751, 21202, 11));
		}

		public static string CachedString752()
		{
			// 21213 + 25 = 21238, the start entry 753 uses. Every start can be checked this way
			// against the call just before it.
			return (Cache[752] ?? DecodeAndCache(752, 21213, 25));
		}

		public static string CachedString753()
		{
			// 20 positions from 21238 end at 21257, so entry 754 opens at 21258.
			return (Cache[753] ?? DecodeAndCache(753, 21238, 20));
		}

		public static string CachedString754()
		{
			// 21258 + 33 = 21291, where the two-position entry 755 sits.
			return (Cache[754] ?? DecodeAndCache(754, 21258, 33));
		}

		public static string CachedString755()
		{
			// Entry 755 is among the shortest spans, only 21291 and 21292, yet it takes the same
			// null test and decode path as the long ones. The index, not the length, decides which
			// slot is read.
			return (Cache[755] ?? DecodeAndCache(755, 21291, 2));
		}

		public static string CachedString756()
		{
			// 66 positions from 21293 put the next start at 21359. Lengths vary freely from entry
			// to entry while the starts stay contiguous.
			return (Cache[756] ?? DecodeAndCache(756, 21293, 66));
		}

		public static string CachedString757()
		{
			// 21359 + 36 = 21395. Entry 758 repeats the same length and ends at 21430.
			return (Cache[757] ?? DecodeAndCache(757, 21359, 36));
		}

		public static string CachedString758()
		{
			// Entries 757 and 758 share length 36 but start 36 apart, at 21359 and 21395. A
			// repeated length never means a shared slot or a shared span.
			return (Cache[758] ?? DecodeAndCache(758, 21395, 36));
		}

		public static string CachedString759()
		{
			// 13 positions from 21431 reach 21443, so entry 760 starts at 21444.
			return (Cache[759] ?? DecodeAndCache(759, 21431, 13));
		}

		public static string CachedString760()
		{
			// 21444 + 15 = 21459. Entry 761's 13 positions then bring the start to 21472.
			return (Cache[760] ?? DecodeAndCache(760, 21444, 15));
		}

		public static string CachedString761()
		{
			return (Cache[761] ?? DecodeAndCache(761, 21459, 13));
		}

		public static string CachedString762()
		{
			// Entries 762 through 767 form a run of tiny spans of 3, 3, 2, 2, 2 and 2 positions,
			// stepping the start from 21472 to 21486. Each still has its own Cache slot.
			return (Cache[762] ?? DecodeAndCache(762, 21472, 3));
		}

		public static string CachedString763()
		{
			return (Cache[763] ?? DecodeAndCache(763, 21475, 3));
		}

		public static string CachedString764()
		{
			return (Cache[764] ?? DecodeAndCache(764, 21478, 2));
		}

		public static string CachedString765()
		{
			return (Cache[765] ?? DecodeAndCache(765, 21480, 2));
		}

		public static string CachedString766()
		{
			return (Cache[766] ?? DecodeAndCache(766, 21482, 2));
		}

		public static string CachedString767()
		{
			return (Cache[767] ?? DecodeAndCache(767, 21484, 2));
		}

		public static string CachedString768()
		{
			// Entry 768 begins at 21486, exactly where the run of two-position spans ends (21484 +
			// 2).
			return (Cache[768] ?? DecodeAndCache(768, 21486, 4));
		}

		public static string CachedString769()
		{
			// 21490 + 12 = 21502, the start for entry 770.
			return (Cache[769] ?? DecodeAndCache(769, 21490, 12));
		}

		public static string CachedString770()
		{
			// 34 positions from 21502 end at 21535, so 21536 opens entry 771.
			return (Cache[770] ?? DecodeAndCache(770, 21502, 34));
		}

		public static string CachedString771()
		{
			return (Cache[771] ?? DecodeAndCache(771, 21536, 12));
		}

		public static string CachedString772()
		{
			// 21548 + 24 = 21572.
			return (Cache[772] ?? DecodeAndCache(772, 21548, 24));
		}

		public static string CachedString773()
		{
			return (Cache[773] ?? DecodeAndCache(773, 21572, 13));
		}

		public static string CachedString774()
		{
			// 21585 + 18 = 21603, where the 40-position entry 775 begins. That span ends at 21642.
			return (Cache[774] ?? DecodeAndCache(774, 21585, 18));
		}

		public static string CachedString775()
		{
			return (Cache[775] ?? DecodeAndCache(775, 21603, 40));
		}

		public static string CachedString776()
		{
			// 69 positions from 21643 end at 21711, so 21712 is the next start, the one entry 777
			// uses.
			return (Cache[776] ?? DecodeAndCache(776, 21643, 69));
		}

		public static string CachedString777()
		{
			return (Cache[777] ?? DecodeAndCache(777, 21712, 24));
		}

		public static string CachedString778()
		{
			// 21736 + 13 = 21749.
			return (Cache[778] ?? DecodeAndCache(778, 21736, 13));
		}

		public static string CachedString779()
		{
			return (Cache[779] ?? DecodeAndCache(779, 21749, 19));
		}

		public static string CachedString780()
		{
			// There is no lock around the check. Two threads that both find Cache[780] null will
			// each call DecodeAndCache with the same three arguments, and each returns whatever
			// its own call produced.
			return (Cache[780] ?? DecodeAndCache(780, 21768, 33));
		}

		public static string CachedString781()
		{
			return (Cache[781] ?? DecodeAndCache(781, 21801, 16));
		}

		public static string CachedString782()
		{
			// 21817 + 27 = 21844.
			return (Cache[782] ?? DecodeAndCache(782, 21817, 27));
		}

		public static string CachedString783()
		{
			return (Cache[783] ?? DecodeAndCache(783, 21844, 13));
		}

		public static string CachedString784()
		{
			// 21857 + 28 = 21885. Entry 785 then adds 39 to reach 21924.
			return (Cache[784] ?? DecodeAndCache(784, 21857, 28));
		}

		public static string CachedString785()
		{
			return (Cache[785] ?? DecodeAndCache(785, 21885, 39));
		}

		public static string CachedString786()
		{
			return (Cache[786] ?? DecodeAndCache(786, 21924, 36));
		}

		public static string CachedString787()
		{
			return (Cache[787] ?? DecodeAndCache(787, 21960, 27));
		}

		public static string CachedString788()
		{
			// 21987 + 46 = 22033. The 54-position entry that follows ends at 22086.
			return (Cache[788] ?? DecodeAndCache(788, 21987, 46));
		}

		public static string CachedString789()
		{
			return (Cache[789] ?? DecodeAndCache(789, 22033, 54));
		}

		public static string CachedString790()
		{
			return (Cache[790] ?? DecodeAndCache(790, 22087, 39));
		}

		public static string CachedString791()
		{
			// Entry 791 covers 141 positions, from 22126 to 22266. The next start, 22267, is the
			// sum of the two position arguments here.
			return (Cache[791] ?? DecodeAndCache(791, 22126, 141));
		}

		public static string CachedString792()
		{
			return (Cache[792] ?? DecodeAndCache(792, 22267, 66));
		}

		public static string CachedString793()
		{
			// 22333 + 45 = 22378.
			return (Cache[793] ?? DecodeAndCache(793, 22333, 45));
		}

		public static string CachedString794()
		{
			return (Cache[794] ?? DecodeAndCache(794, 22378, 33));
		}

		public static string CachedString795()
		{
			return (Cache[795] ?? DecodeAndCache(795, 22411, 36));
		}

		public static string CachedString796()
		{
			// 22447 + 30 = 22477. Entries 796, 798, 802 and 803 all have length 30, each at a
			// different start.
			return (Cache[796] ?? DecodeAndCache(796, 22447, 30));
		}

		public static string CachedString797()
		{
			return (Cache[797] ?? DecodeAndCache(797, 22477, 18));
		}

		public static string CachedString798()
		{
			return (Cache[798] ?? DecodeAndCache(798, 22495, 30));
		}

		public static string CachedString799()
		{
			// Entries 799 and 800 take 11 positions each: 22525 + 11 = 22536 and 22536 + 11 =
			// 22547, where entry 801 picks up.
			return (Cache[799] ?? DecodeAndCache(799, 22525, 11));
		}

		public static string CachedString800()
		{
			return (Cache[800] ?? DecodeAndCache(800, 22536, 11));
		}

		public static string CachedString801()
		{
			// 22547 + 33 = 22580.
			return (Cache[801] ?? DecodeAndCache(801, 22547, 33));
		}

		public static string CachedString802()
		{
			return (Cache[802] ?? DecodeAndCache(802, 22580, 30));
		}

		public static string CachedString803()
		{
			return (Cache[803] ?? DecodeAndCache(803, 22610, 30));
		}

		public static string CachedString804()
		{
			// 22640 + 24 = 22664. Entry 805's 45 positions then carry on to 22709.
			return (Cache[804] ?? DecodeAndCache(804, 22640, 24));
		}

		public static string CachedString805()
		{
			return (Cache[805] ?? DecodeAndCache(805, 22664, 45));
		}

		public static string CachedString806()
		{
			return (Cache[806] ?? DecodeAndCache(806, 22709, 27));
		}

		public static string CachedString807()
		{
			// 22736 + 21 = 22757. Entry 808 then ends at 22774, one position before the long span
			// of entry 809.
			return (Cache[807] ?? DecodeAndCache(807, 22736, 21));
		}

		public static string CachedString808()
		{
			return (Cache[808] ?? DecodeAndCache(808, 22757, 18));
		}

		public static string CachedString809()
		{
			// This is the longest span among entries 750 to 1116, 436 positions from 22775, and it
			// moves the next start to 23211. Any entry placed after it must begin there to keep
			// the range free of gaps.
			return (Cache[809] ?? DecodeAndCache(809, 22775, 436));
		}

		public static string CachedString810()
		{
			// 23211 + 51 = 23262, where ordinary lengths resume after the 436-position entry.
			return (Cache[810] ?? DecodeAndCache(810, 23211, 51));
		}

		public static string CachedString811()
		{
			return (Cache[811] ?? DecodeAndCache(811, 23262, 36));
		}

		public static string CachedString812()
		{
			// 9 positions from 23298 reach 23306, so entry 813 starts at 23307.
			return (Cache[812] ?? DecodeAndCache(812, 23298, 9));
		}

		public static string CachedString813()
		{
			return (Cache[813] ?? DecodeAndCache(813, 23307, 55));
		}

		public static string CachedString814()
		{
			// 23362 + 169 = 23531, the start of entry 815.
			return (Cache[814] ?? DecodeAndCache(814, 23362, 169));
		}

		public static string CachedString815()
		{
			return (Cache[815] ?? DecodeAndCache(815, 23531, 52));
		}

		public static string CachedString816()
		{
			// 23583 + 78 = 23661.
			return (Cache[816] ?? DecodeAndCache(816, 23583, 78));
		}

		public static string CachedString817()
		{
			// 64 positions from 23661 end at 23724, so entry 818 starts at 23725.
			return (Cache[817] ?? DecodeAndCache(817, 23661, 64));
		}

		public static string CachedString818()
		{
			// Entry 818 spans 187 positions. Adding 23725 and 187 gives 23912, the start passed by
			// CachedString819.
			return (Cache[818] ?? DecodeAndCache(818, 23725, 187));
		}

		public static string CachedString819()
		{
			return (Cache[819] ?? DecodeAndCache(819, 23912, 37));
		}

		public static string CachedString820()
		{
			// 23949 + 123 = 24072, the start of entry 821. Entry 1021 also has length 123 but
			// starts at 31771, so equal lengths do not link entries.
			return (Cache[820] ?? DecodeAndCache(820, 23949, 123));
		}

		public static string CachedString821()
		{
			return (Cache[821] ?? DecodeAndCache(821, 24072, 33));
		}

		public static string CachedString822()
		{
			// 24105 + 45 = 24150, the start of the first of three 4-position entries.
			return (Cache[822] ?? DecodeAndCache(822, 24105, 45));
		}

		public static string CachedString823()
		{
			// Entries 823, 824 and 825 each span 4 positions, stepping the start through 24150,
			// 24154 and 24158, then to 24162 for entry 826.
			return (Cache[823] ?? DecodeAndCache(823, 24150, 4));
		}

		public static string CachedString824()
		{
			return (Cache[824] ?? DecodeAndCache(824, 24154, 4));
		}

		public static string CachedString825()
		{
			return (Cache[825] ?? DecodeAndCache(825, 24158, 4));
		}

		public static string CachedString826()
		{
			// Entry 826 is a one-position span that occupies only 24162, so the next start is
			// 24163.
			return (Cache[826] ?? DecodeAndCache(826, 24162, 1));
		}

		public static string CachedString827()
		{
			// 24163 + 30 = 24193.
			return (Cache[827] ?? DecodeAndCache(827, 24163, 30));
		}

		public static string CachedString828()
		{
			// 24193 + 10 = 24203, the first single position of the pair formed by entries 829 and
			// 830.
			return (Cache[828] ?? DecodeAndCache(828, 24193, 10));
		}

		public static string CachedString829()
		{
			// Entries 829 and 830 are single positions at 24203 and 24204. Entry 831 follows at
			// 24205.
			return (Cache[829] ?? DecodeAndCache(829, 24203, 1));
		}

		public static string CachedString830()
		{
			return (Cache[830] ?? DecodeAndCache(830, 24204, 1));
		}

		public static string CachedString831()
		{
			// 24205 + 48 = 24253.
			return (Cache[831] ?? DecodeAndCache(831, 24205, 48));
		}

		public static string CachedString832()
		{
			return (Cache[832] ?? DecodeAndCache(832, 24253, 39));
		}

		public static string CachedString833()
		{
			return (Cache[833] ?? DecodeAndCache(833, 24292, 30));
		}

		public static string CachedString834()
		{
			return (Cache[834] ?? DecodeAndCache(834, 24322, 30));
		}

		public static string CachedString835()
		{
			// 24352 + 51 = 24403.
			return (Cache[835] ?? DecodeAndCache(835, 24352, 51));
		}

		public static string CachedString836()
		{
			return (Cache[836] ?? DecodeAndCache(836, 24403, 43));
		}

		public static string CachedString837()
		{
			return (Cache[837] ?? DecodeAndCache(837, 24446, 54));
		}

		public static string CachedString838()
		{
			// 24500 + 48 = 24548.
			return (Cache[838] ?? DecodeAndCache(838, 24500, 48));
		}

		public static string CachedString839()
		{
			return (Cache[839] ?? DecodeAndCache(839, 24548, 39));
		}

		public static string CachedString840()
		{
			// 24587 + 3 = 24590, the start of entry 841.
			return (Cache[840] ?? DecodeAndCache(840, 24587, 3));
		}

		public static string CachedString841()
		{
			return (Cache[841] ?? DecodeAndCache(841, 24590, 15));
		}

		public static string CachedString842()
		{
			// 24605 + 10 = 24615. Entries 843 and 844 then take 20 each, reaching 24655.
			return (Cache[842] ?? DecodeAndCache(842, 24605, 10));
		}

		public static string CachedString843()
		{
			return (Cache[843] ?? DecodeAndCache(843, 24615, 20));
		}

		public static string CachedString844()
		{
			return (Cache[844] ?? DecodeAndCache(844, 24635, 20));
		}

		public static string CachedString845()
		{
			return (Cache[845] ?? DecodeAndCache(845, 24655, 15));
		}

		public static string CachedString846()
		{
			return (Cache[846] ?? DecodeAndCache(846, 24670, 18));
		}

		public static string CachedString847()
		{
			// 24688 + 33 = 24721.
			return (Cache[847] ?? DecodeAndCache(847, 24688, 33));
		}

		public static string CachedString848()
		{
			return (Cache[848] ?? DecodeAndCache(848, 24721, 30));
		}

		public static string CachedString849()
		{
			return (Cache[849] ?? DecodeAndCache(849, 24751, 45));
		}

		public static string CachedString850()
		{
			return (Cache[850] ?? DecodeAndCache(850, 24796, 45));
		}

		public static string CachedString851()
		{
			// 24841 + 54 = 24895. Entries 852 and 853 then take 52 each, reaching 24999.
			return (Cache[851] ?? DecodeAndCache(851, 24841, 54));
		}

		public static string CachedString852()
		{
			return (Cache[852] ?? DecodeAndCache(852, 24895, 52));
		}

		public static string CachedString853()
		{
			return (Cache[853] ?? DecodeAndCache(853, 24947, 52));
		}

		public static string CachedString854()
		{
			return (Cache[854] ?? DecodeAndCache(854, 24999, 45));
		}

		public static string CachedString855()
		{
			// Entries 855 and 856 cover 36 each: 25044 + 36 = 25080 and 25080 + 36 = 25116.
			return (Cache[855] ?? DecodeAndCache(855, 25044, 36));
		}

		public static string CachedString856()
		{
			return (Cache[856] ?? DecodeAndCache(856, 25080, 36));
		}

		public static string CachedString857()
		{
			// 25116 + 71 = 25187. Entries 858 and 859 then take 27 each, reaching 25241.
			return (Cache[857] ?? DecodeAndCache(857, 25116, 71));
		}

		public static string CachedString858()
		{
			return (Cache[858] ?? DecodeAndCache(858, 25187, 27));
		}

		public static string CachedString859()
		{
			return (Cache[859] ?? DecodeAndCache(859, 25214, 27));
		}

		public static string CachedString860()
		{
			return (Cache[860] ?? DecodeAndCache(860, 25241, 45));
		}

		public static string CachedString861()
		{
			// 25286 + 45 = 25331. Entries 862 and 863 add 30 twice to reach 25391.
			return (Cache[861] ?? DecodeAndCache(861, 25286, 45));
		}

		public static string CachedString862()
		{
			return (Cache[862] ?? DecodeAndCache(862, 25331, 30));
		}

		public static string CachedString863()
		{
			return (Cache[863] ?? DecodeAndCache(863, 25361, 30));
		}

		public static string CachedString864()
		{
			return (Cache[864] ?? DecodeAndCache(864, 25391, 12));
		}

		public static string CachedString865()
		{
			// 8 positions from 25403 end at 25410, so entry 866 begins at 25411.
			return (Cache[865] ?? DecodeAndCache(865, 25403, 8));
		}

		public static string CachedString866()
		{
			return (Cache[866] ?? DecodeAndCache(866, 25411, 52));
		}

		public static string CachedString867()
		{
			// 25463 + 40 = 25503.
			return (Cache[867] ?? DecodeAndCache(867, 25463, 40));
		}

		public static string CachedString868()
		{
			return (Cache[868] ?? DecodeAndCache(868, 25503, 9));
		}

		public static string CachedString869()
		{
			return (Cache[869] ?? DecodeAndCache(869, 25512, 15));
		}

		public static string CachedString870()
		{
			// A 3-position span lies between two 15-position spans: 25512 + 15 = 25527, 25527 + 3
			// = 25530, and 25530 + 15 = 25545.
			return (Cache[870] ?? DecodeAndCache(870, 25527, 3));
		}

		public static string CachedString871()
		{
			return (Cache[871] ?? DecodeAndCache(871, 25530, 15));
		}

		public static string CachedString872()
		{
			return (Cache[872] ?? DecodeAndCache(872, 25545, 9));
		}

		public static string CachedString873()
		{
			return (Cache[873] ?? DecodeAndCache(873, 25554, 18));
		}

		public static string CachedString874()
		{
			// Entries 874 and 875 are 6 positions each, 25572 to 25577 and 25578 to 25583.
			return (Cache[874] ?? DecodeAndCache(874, 25572, 6));
		}

		public static string CachedString875()
		{
			return (Cache[875] ?? DecodeAndCache(875, 25578, 6));
		}

		public static string CachedString876()
		{
			return (Cache[876] ?? DecodeAndCache(876, 25584, 24));
		}

		public static string CachedString877()
		{
			// 25608 + 144 = 25752, the start of entry 878.
			return (Cache[877] ?? DecodeAndCache(877, 25608, 144));
		}

		public static string CachedString878()
		{
			// 25752 + 70 = 25822. The 15-position entries 879, 880 and 882 follow close behind.
			return (Cache[878] ?? DecodeAndCache(878, 25752, 70));
		}

		public static string CachedString879()
		{
			return (Cache[879] ?? DecodeAndCache(879, 25822, 15));
		}

		public static string CachedString880()
		{
			return (Cache[880] ?? DecodeAndCache(880, 25837, 15));
		}

		public static string CachedString881()
		{
			return (Cache[881] ?? DecodeAndCache(881, 25852, 18));
		}

		public static string CachedString882()
		{
			// 25870 + 15 = 25885.
			return (Cache[882] ?? DecodeAndCache(882, 25870, 15));
		}

		public static string CachedString883()
		{
			return (Cache[883] ?? DecodeAndCache(883, 25885, 13));
		}

		public static string CachedString884()
		{
			return (Cache[884] ?? DecodeAndCache(884, 25898, 33));
		}

		public static string CachedString885()
		{
			return (Cache[885] ?? DecodeAndCache(885, 25931, 16));
		}

		public static string CachedString886()
		{
			// 25947 + 39 = 25986. Entry 887 then adds 58 to reach 26044.
			return (Cache[886] ?? DecodeAndCache(886, 25947, 39));
		}

		public static string CachedString887()
		{
			return (Cache[887] ?? DecodeAndCache(887, 25986, 58));
		}

		public static string CachedString888()
		{
			// Entries 888 and 895 both have length 81 but start at different places, 26044 and
			// 26336.
			return (Cache[888] ?? DecodeAndCache(888, 26044, 81));
		}

		public static string CachedString889()
		{
			return (Cache[889] ?? DecodeAndCache(889, 26125, 48));
		}

		public static string CachedString890()
		{
			return (Cache[890] ?? DecodeAndCache(890, 26173, 33));
		}

		public static string CachedString891()
		{
			return (Cache[891] ?? DecodeAndCache(891, 26206, 36));
		}

		public static string CachedString892()
		{
			return (Cache[892] ?? DecodeAndCache(892, 26242, 39));
		}

		public static string CachedString893()
		{
			// 26281 + 25 = 26306.
			return (Cache[893] ?? DecodeAndCache(893, 26281, 25));
		}

		public static string CachedString894()
		{
			return (Cache[894] ?? DecodeAndCache(894, 26306, 30));
		}

		public static string CachedString895()
		{
			return (Cache[895] ?? DecodeAndCache(895, 26336, 81));
		}

		public static string CachedString896()
		{
			return (Cache[896] ?? DecodeAndCache(896, 26417, 33));
		}

		public static string CachedString897()
		{
			return (Cache[897] ?? DecodeAndCache(897, 26450, 24));
		}

		public static string CachedString898()
		{
			return (Cache[898] ?? DecodeAndCache(898, 26474, 73));
		}

		public static string CachedString899()
		{
			// 26547 + 72 = 26619. Entry 912 also spans 72, starting at 27071.
			return (Cache[899] ?? DecodeAndCache(899, 26547, 72));
		}

		public static string CachedString900()
		{
			return (Cache[900] ?? DecodeAndCache(900, 26619, 48));
		}

		public static string CachedString901()
		{
			// 26667 + 46 = 26713. Entries 902 and 903 take 42 each, reaching 26797.
			return (Cache[901] ?? DecodeAndCache(901, 26667, 46));
		}

		public static string CachedString902()
		{
			return (Cache[902] ?? DecodeAndCache(902, 26713, 42));
		}

		public static string CachedString903()
		{
			return (Cache[903] ?? DecodeAndCache(903, 26755, 42));
		}

		public static string CachedString904()
		{
			return (Cache[904] ?? DecodeAndCache(904, 26797, 27));
		}

		public static string CachedString905()
		{
			// 26824 + 43 = 26867.
			return (Cache[905] ?? DecodeAndCache(905, 26824, 43));
		}

		public static string CachedString906()
		{
			return (Cache[906] ?? DecodeAndCache(906, 26867, 48));
		}

		public static string CachedString907()
		{
			return (Cache[907] ?? DecodeAndCache(907, 26915, 24));
		}

		public static string CachedString908()
		{
			return (Cache[908] ?? DecodeAndCache(908, 26939, 18));
		}

		public static string CachedString909()
		{
			return (Cache[909] ?? DecodeAndCache(909, 26957, 21));
		}

		public static string CachedString910()
		{
			// 26978 + 54 = 27032.
			return (Cache[910] ?? DecodeAndCache(910, 26978, 54));
		}

		public static string CachedString911()
		{
			return (Cache[911] ?? DecodeAndCache(911, 27032, 39));
		}

		public static string CachedString912()
		{
			return (Cache[912] ?? DecodeAndCache(912, 27071, 72));
		}

		public static string CachedString913()
		{
			return (Cache[913] ?? DecodeAndCache(913, 27143, 14));
		}

		public static string CachedString914()
		{
			// 2 positions from 27157 end at 27158, so entry 915 continues at 27159.
			return (Cache[914] ?? DecodeAndCache(914, 27157, 2));
		}

		public static string CachedString915()
		{
			return (Cache[915] ?? DecodeAndCache(915, 27159, 34));
		}

		public static string CachedString916()
		{
			return (Cache[916] ?? DecodeAndCache(916, 27193, 52));
		}

		public static string CachedString917()
		{
			return (Cache[917] ?? DecodeAndCache(917, 27245, 51));
		}

		public static string CachedString918()
		{
			// Entries 918 and 919 span 63 each: 27296 + 63 = 27359 and 27359 + 63 = 27422.
			return (Cache[918] ?? DecodeAndCache(918, 27296, 63));
		}

		public static string CachedString919()
		{
			return (Cache[919] ?? DecodeAndCache(919, 27359, 63));
		}

		public static string CachedString920()
		{
			return (Cache[920] ?? DecodeAndCache(920, 27422, 51));
		}

		public static string CachedString921()
		{
			// Entries 921 and 922 span 54 each, moving the start from 27473 to 27581.
			return (Cache[921] ?? DecodeAndCache(921, 27473, 54));
		}

		public static string CachedString922()
		{
			return (Cache[922] ?? DecodeAndCache(922, 27527, 54));
		}

		public static string CachedString923()
		{
			// 27581 + 82 = 27663.
			return (Cache[923] ?? DecodeAndCache(923, 27581, 82));
		}

		public static string CachedString924()
		{
			return (Cache[924] ?? DecodeAndCache(924, 27663, 25));
		}

		public static string CachedString925()
		{
			return (Cache[925] ?? DecodeAndCache(925, 27688, 37));
		}

		public static string CachedString926()
		{
			// 27725 + 128 = 27853, the start of entry 927.
			return (Cache[926] ?? DecodeAndCache(926, 27725, 128));
		}

		public static string CachedString927()
		{
			return (Cache[927] ?? DecodeAndCache(927, 27853, 39));
		}

		public static string CachedString928()
		{
			return (Cache[928] ?? DecodeAndCache(928, 27892, 24));
		}

		public static string CachedString929()
		{
			return (Cache[929] ?? DecodeAndCache(929, 27916, 36));
		}

		public static string CachedString930()
		{
			// 27952 + 24 = 27976.
			return (Cache[930] ?? DecodeAndCache(930, 27952, 24));
		}

		public static string CachedString931()
		{
			// Entries 931 to 934 each span 33 positions, starting at 27976, 28009, 28042 and
			// 28075, then 28108 for entry 935.
			return (Cache[931] ?? DecodeAndCache(931, 27976, 33));
		}

		public static string CachedString932()
		{
			return (Cache[932] ?? DecodeAndCache(932, 28009, 33));
		}

		public static string CachedString933()
		{
			return (Cache[933] ?? DecodeAndCache(933, 28042, 33));
		}

		public static string CachedString934()
		{
			return (Cache[934] ?? DecodeAndCache(934, 28075, 33));
		}

		public static string CachedString935()
		{
			// 28108 + 177 = 28285.
			return (Cache[935] ?? DecodeAndCache(935, 28108, 177));
		}

		public static string CachedString936()
		{
			return (Cache[936] ?? DecodeAndCache(936, 28285, 33));
		}

		public static string CachedString937()
		{
			// 28318 + 30 = 28348.
			return (Cache[937] ?? DecodeAndCache(937, 28318, 30));
		}

		public static string CachedString938()
		{
			return (Cache[938] ?? DecodeAndCache(938, 28348, 18));
		}

		public static string CachedString939()
		{
			return (Cache[939] ?? DecodeAndCache(939, 28366, 43));
		}

		public static string CachedString940()
		{
			return (Cache[940] ?? DecodeAndCache(940, 28409, 45));
		}

		public static string CachedString941()
		{
			return (Cache[941] ?? DecodeAndCache(941, 28454, 27));
		}

		public static string CachedString942()
		{
			// 28481 + 108 = 28589.
			return (Cache[942] ?? DecodeAndCache(942, 28481, 108));
		}

		public static string CachedString943()
		{
			return (Cache[943] ?? DecodeAndCache(943, 28589, 42));
		}

		public static string CachedString944()
		{
			// 28631 + 27 = 28658.
			return (Cache[944] ?? DecodeAndCache(944, 28631, 27));
		}

		public static string CachedString945()
		{
			return (Cache[945] ?? DecodeAndCache(945, 28658, 45));
		}

		public static string CachedString946()
		{
			return (Cache[946] ?? DecodeAndCache(946, 28703, 24));
		}

		public static string CachedString947()
		{
			return (Cache[947] ?? DecodeAndCache(947, 28727, 30));
		}

		public static string CachedString948()
		{
			return (Cache[948] ?? DecodeAndCache(948, 28757, 30));
		}

		public static string CachedString949()
		{
			// Entry 949 covers 294 positions, from 28787 to 29080, which puts the next start at
			// 29081.
			return (Cache[949] ?? DecodeAndCache(949, 28787, 294));
		}

		public static string CachedString950()
		{
			return (Cache[950] ?? DecodeAndCache(950, 29081, 27));
		}

		public static string CachedString951()
		{
			// Entries 950 and 951 each span 27, starting at 29081 and 29108, so entry 952 starts
			// at 29135.
			return (Cache[951] ?? DecodeAndCache(951, 29108, 27));
		}

		public static string CachedString952()
		{
			// 29135 + 148 = 29283.
			return (Cache[952] ?? DecodeAndCache(952, 29135, 148));
		}

		public static string CachedString953()
		{
			return (Cache[953] ?? DecodeAndCache(953, 29283, 46));
		}

		public static string CachedString954()
		{
			// 29329 + 102 = 29431.
			return (Cache[954] ?? DecodeAndCache(954, 29329, 102));
		}

		public static string CachedString955()
		{
			return (Cache[955] ?? DecodeAndCache(955, 29431, 30));
		}

		public static string CachedString956()
		{
			// 29461 + 48 = 29509.
			return (Cache[956] ?? DecodeAndCache(956, 29461, 48));
		}

		public static string CachedString957()
		{
			return (Cache[957] ?? DecodeAndCache(957, 29509, 36));
		}

		public static string CachedString958()
		{
			return (Cache[958] ?? DecodeAndCache(958, 29545, 30));
		}

		public static string CachedString959()
		{
			return (Cache[959] ?? DecodeAndCache(959, 29575, 24));
		}

		public static string CachedString960()
		{
			// Entries 960 and 964 both span 90 positions, starting at 29599 and 29749.
			return (Cache[960] ?? DecodeAndCache(960, 29599, 90));
		}

		public static string CachedString961()
		{
			return (Cache[961] ?? DecodeAndCache(961, 29689, 6));
		}

		public static string CachedString962()
		{
			return (Cache[962] ?? DecodeAndCache(962, 29695, 15));
		}

		public static string CachedString963()
		{
			return (Cache[963] ?? DecodeAndCache(963, 29710, 39));
		}

		public static string CachedString964()
		{
			return (Cache[964] ?? DecodeAndCache(964, 29749, 90));
		}

		public static string CachedString965()
		{
			return (Cache[965] ?? DecodeAndCache(965, 29839, 61));
		}

		public static string CachedString966()
		{
			// 29900 + 63 = 29963. Entries 967 and 968 span 55 each, reaching 30073.
			return (Cache[966] ?? DecodeAndCache(966, 29900, 63));
		}

		public static string CachedString967()
		{
			return (Cache[967] ?? DecodeAndCache(967, 29963, 55));
		}

		public static string CachedString968()
		{
			return (Cache[968] ?? DecodeAndCache(968, 30018, 55));
		}

		public static string CachedString969()
		{
			return (Cache[969] ?? DecodeAndCache(969, 30073, 25));
		}

		public static string CachedString970()
		{
			return (Cache[970] ?? DecodeAndCache(970, 30098, 17));
		}

		public static string CachedString971()
		{
			return (Cache[971] ?? DecodeAndCache(971, 30115, 27));
		}

		public static string CachedString972()
		{
			// 30142 + 9 = 30151.
			return (Cache[972] ?? DecodeAndCache(972, 30142, 9));
		}

		public static string CachedString973()
		{
			return (Cache[973] ?? DecodeAndCache(973, 30151, 10));
		}

		public static string CachedString974()
		{
			// 30161 + 79 = 30240.
			return (Cache[974] ?? DecodeAndCache(974, 30161, 79));
		}

		public static string CachedString975()
		{
			return (Cache[975] ?? DecodeAndCache(975, 30240, 14));
		}

		public static string CachedString976()
		{
			return (Cache[976] ?? DecodeAndCache(976, 30254, 17));
		}

		public static string CachedString977()
		{
			return (Cache[977] ?? DecodeAndCache(977, 30271, 12));
		}

		public static string CachedString978()
		{
			// 30283 + 33 = 30316.
			return (Cache[978] ?? DecodeAndCache(978, 30283, 33));
		}

		public static string CachedString979()
		{
			return (Cache[979] ?? DecodeAndCache(979, 30316, 30));
		}

		public static string CachedString980()
		{
			return (Cache[980] ?? DecodeAndCache(980, 30346, 9));
		}

		public static string CachedString981()
		{
			return (Cache[981] ?? DecodeAndCache(981, 30355, 6));
		}

		public static string CachedString982()
		{
			return (Cache[982] ?? DecodeAndCache(982, 30361, 39));
		}

		public static string CachedString983()
		{
			// 30400 + 60 = 30460. Entry 987 reuses length 60, starting at 30551.
			return (Cache[983] ?? DecodeAndCache(983, 30400, 60));
		}

		public static string CachedString984()
		{
			return (Cache[984] ?? DecodeAndCache(984, 30460, 36));
		}

		public static string CachedString985()
		{
			// 30496 + 7 = 30503.
			return (Cache[985] ?? DecodeAndCache(985, 30496, 7));
		}

		public static string CachedString986()
		{
			return (Cache[986] ?? DecodeAndCache(986, 30503, 48));
		}

		public static string CachedString987()
		{
			// 30551 + 60 = 30611.
			return (Cache[987] ?? DecodeAndCache(987, 30551, 60));
		}

		public static string CachedString988()
		{
			return (Cache[988] ?? DecodeAndCache(988, 30611, 30));
		}

		public static string CachedString989()
		{
			return (Cache[989] ?? DecodeAndCache(989, 30641, 91));
		}

		public static string CachedString990()
		{
			// Entry 990 covers 225 positions from 30732. 30957 is both its end plus one and the
			// start of entry 991.
			return (Cache[990] ?? DecodeAndCache(990, 30732, 225));
		}

		public static string CachedString991()
		{
			// 30957 + 120 = 31077.
			return (Cache[991] ?? DecodeAndCache(991, 30957, 120));
		}

		public static string CachedString992()
		{
			return (Cache[992] ?? DecodeAndCache(992, 31077, 55));
		}

		public static string CachedString993()
		{
			// 31132 + 61 = 31193. Entry 1065 also has length 61, starting at 33211.
			return (Cache[993] ?? DecodeAndCache(993, 31132, 61));
		}

		public static string CachedString994()
		{
			return (Cache[994] ?? DecodeAndCache(994, 31193, 25));
		}

		public static string CachedString995()
		{
			return (Cache[995] ?? DecodeAndCache(995, 31218, 9));
		}

		public static string CachedString996()
		{
			// 31227 + 3 = 31230.
			return (Cache[996] ?? DecodeAndCache(996, 31227, 3));
		}

		public static string CachedString997()
		{
			return (Cache[997] ?? DecodeAndCache(997, 31230, 15));
		}

		public static string CachedString998()
		{
			// 31245 + 16 = 31261.
			return (Cache[998] ?? DecodeAndCache(998, 31245, 16));
		}

		public static string CachedString999()
		{
			return (Cache[999] ?? DecodeAndCache(999, 31261, 43));
		}

		public static string CachedString1000()
		{
			// Whatever type Cache is, its indexer has to accept every number from 750 to 1116 used
			// here. The lookup runs before the ?? test, so a failing lookup never reaches
			// DecodeAndCache.
			return (Cache[1000] ?? DecodeAndCache(1000, 31304, 21));
		}

		public static string CachedString1001()
		{
			return (Cache[1001] ?? DecodeAndCache(1001, 31325, 30));
		}

		public static string CachedString1002()
		{
			return (Cache[1002] ?? DecodeAndCache(1002, 31355, 30));
		}

		public static string CachedString1003()
		{
			return (Cache[1003] ?? DecodeAndCache(1003, 31385, 29));
		}

		public static string CachedString1004()
		{
			// 31414 + 42 = 31456.
			return (Cache[1004] ?? DecodeAndCache(1004, 31414, 42));
		}

		public static string CachedString1005()
		{
			return (Cache[1005] ?? DecodeAndCache(1005, 31456, 13));
		}

		public static string CachedString1006()
		{
			return (Cache[1006] ?? DecodeAndCache(1006, 31469, 21));
		}

		public static string CachedString1007()
		{
			return (Cache[1007] ?? DecodeAndCache(1007, 31490, 16));
		}

		public static string CachedString1008()
		{
			// 31506 + 20 = 31526.
			return (Cache[1008] ?? DecodeAndCache(1008, 31506, 20));
		}

		public static string CachedString1009()
		{
			return (Cache[1009] ?? DecodeAndCache(1009, 31526, 16));
		}

		public static string CachedString1010()
		{
			return (Cache[1010] ?? DecodeAndCache(1010, 31542, 21));
		}

		public static string CachedString1011()
		{
			return (Cache[1011] ?? DecodeAndCache(1011, 31563, 10));
		}

		public static string CachedString1012()
		{
			return (Cache[1012] ?? DecodeAndCache(1012, 31573, 21));
		}

		public static string CachedString1013()
		{
			return (Cache[1013] ?? DecodeAndCache(1013, 31594, 10));
		}

		public static string CachedString1014()
		{
			// 31604 + 23 = 31627.
			return (Cache[1014] ?? DecodeAndCache(1014, 31604, 23));
		}

		public static string CachedString1015()
		{
			return (Cache[1015] ?? DecodeAndCache(1015, 31627, 28));
		}

		public static string CachedString1016()
		{
			return (Cache[1016] ?? DecodeAndCache(1016, 31655, 22));
		}

		public static string CachedString1017()
		{
			return (Cache[1017] ?? DecodeAndCache(1017, 31677, 13));
		}

		public static string CachedString1018()
		{
			// 31690 + 19 = 31709.
			return (Cache[1018] ?? DecodeAndCache(1018, 31690, 19));
		}

		public static string CachedString1019()
		{
			return (Cache[1019] ?? DecodeAndCache(1019, 31709, 25));
		}

		public static string CachedString1020()
		{
			return (Cache[1020] ?? DecodeAndCache(1020, 31734, 37));
		}

		public static string CachedString1021()
		{
			// 31771 + 123 = 31894.
			return (Cache[1021] ?? DecodeAndCache(1021, 31771, 123));
		}

		public static string CachedString1022()
		{
			return (Cache[1022] ?? DecodeAndCache(1022, 31894, 25));
		}

		public static string CachedString1023()
		{
			return (Cache[1023] ?? DecodeAndCache(1023, 31919, 39));
		}

		public static string CachedString1024()
		{
			// 31958 + 90 = 32048.
			return (Cache[1024] ?? DecodeAndCache(1024, 31958, 90));
		}

		public static string CachedString1025()
		{
			return (Cache[1025] ?? DecodeAndCache(1025, 32048, 28));
		}

		public static string CachedString1026()
		{
			return (Cache[1026] ?? DecodeAndCache(1026, 32076, 34));
		}

		public static string CachedString1027()
		{
			return (Cache[1027] ?? DecodeAndCache(1027, 32110, 29));
		}

		public static string CachedString1028()
		{
			// 32139 + 31 = 32170.
			return (Cache[1028] ?? DecodeAndCache(1028, 32139, 31));
		}

		public static string CachedString1029()
		{
			return (Cache[1029] ?? DecodeAndCache(1029, 32170, 33));
		}

		public static string CachedString1030()
		{
			return (Cache[1030] ?? DecodeAndCache(1030, 32203, 28));
		}

		public static string CachedString1031()
		{
			return (Cache[1031] ?? DecodeAndCache(1031, 32231, 33));
		}

		public static string CachedString1032()
		{
			return (Cache[1032] ?? DecodeAndCache(1032, 32264, 43));
		}

		public static string CachedString1033()
		{
			return (Cache[1033] ?? DecodeAndCache(1033, 32307, 32));
		}

		public static string CachedString1034()
		{
			return (Cache[1034] ?? DecodeAndCache(1034, 32339, 31));
		}

		public static string CachedString1035()
		{
			return (Cache[1035] ?? DecodeAndCache(1035, 32370, 28));
		}

		public static string CachedString1036()
		{
			// 32398 + 51 = 32449.
			return (Cache[1036] ?? DecodeAndCache(1036, 32398, 51));
		}

		public static string CachedString1037()
		{
			return (Cache[1037] ?? DecodeAndCache(1037, 32449, 20));
		}

		public static string CachedString1038()
		{
			return (Cache[1038] ?? DecodeAndCache(1038, 32469, 24));
		}

		public static string CachedString1039()
		{
			// 32493 + 37 = 32530. Entry 1041 reuses length 37, starting at 32557.
			return (Cache[1039] ?? DecodeAndCache(1039, 32493, 37));
		}

		public static string CachedString1040()
		{
			return (Cache[1040] ?? DecodeAndCache(1040, 32530, 27));
		}

		public static string CachedString1041()
		{
			return (Cache[1041] ?? DecodeAndCache(1041, 32557, 37));
		}

		public static string CachedString1042()
		{
			return (Cache[1042] ?? DecodeAndCache(1042, 32594, 28));
		}

		public static string CachedString1043()
		{
			return (Cache[1043] ?? DecodeAndCache(1043, 32622, 28));
		}

		public static string CachedString1044()
		{
			return (Cache[1044] ?? DecodeAndCache(1044, 32650, 19));
		}

		public static string CachedString1045()
		{
			// Entries 1045 through 1060 form a run of sixteen 26-position spans starting at 32669.
			// Since 16 × 26 = 416, the run ends at 33084 and entry 1061 begins at 33085.
			return (Cache[1045] ?? DecodeAndCache(1045, 32669, 26));
		}

		public static string CachedString1046()
		{
			return (Cache[1046] ?? DecodeAndCache(1046, 32695, 26));
		}

		public static string CachedString1047()
		{
			return (Cache[1047] ?? DecodeAndCache(1047, 32721, 26));
		}

		public static string CachedString1048()
		{
			return (Cache[1048] ?? DecodeAndCache(1048, 32747, 26));
		}

		public static string CachedString1049()
		{
			return (Cache[1049] ?? DecodeAndCache(1049, 32773, 26));
		}

		public static string CachedString1050()
		{
			// In the middle of that run, 32799 equals 32669 + 5 × 26, the start for the sixth
			// entry, 1050.
			return (Cache[1050] ?? DecodeAndCache(1050, 32799, 26));
		}

		public static string CachedString1051()
		{
			return (Cache[1051] ?? DecodeAndCache(1051, 32825, 26));
		}

		public static string CachedString1052()
		{
			return (Cache[1052] ?? DecodeAndCache(1052, 32851, 26));
		}

		public static string CachedString1053()
		{
			return (Cache[1053] ?? DecodeAndCache(1053, 32877, 26));
		}

		public static string CachedString1054()
		{
			return (Cache[1054] ?? DecodeAndCache(1054, 32903, 26));
		}

		public static string CachedString1055()
		{
			return (Cache[1055] ?? DecodeAndCache(1055, 32929, 26));
		}

		public static string CachedString1056()
		{
			return (Cache[1056] ?? DecodeAndCache(1056, 32955, 26));
		}

		public static string CachedString1057()
		{
			return (Cache[1057] ?? DecodeAndCache(1057, 32981, 26));
		}

		public static string CachedString1058()
		{
			return (Cache[1058] ?? DecodeAndCache(1058, 33007, 26));
		}

		public static string CachedString1059()
		{
			return (Cache[1059] ?? DecodeAndCache(1059, 33033, 26));
		}

		public static string CachedString1060()
		{
			// 33059 + 26 = 33085, which closes the run of equal lengths.
			return (Cache[1060] ?? DecodeAndCache(1060, 33059, 26));
		}

		public static string CachedString1061()
		{
			return (Cache[1061] ?? DecodeAndCache(1061, 33085, 21));
		}

		public static string CachedString1062()
		{
			return (Cache[1062] ?? DecodeAndCache(1062, 33106, 28));
		}

		public static string CachedString1063()
		{
			// 33134 + 54 = 33188.
			return (Cache[1063] ?? DecodeAndCache(1063, 33134, 54));
		}

		public static string CachedString1064()
		{
			return (Cache[1064] ?? DecodeAndCache(1064, 33188, 23));
		}

		public static string CachedString1065()
		{
			// 33211 + 61 = 33272.
			return (Cache[1065] ?? DecodeAndCache(1065, 33211, 61));
		}

		public static string CachedString1066()
		{
			return (Cache[1066] ?? DecodeAndCache(1066, 33272, 26));
		}

		public static string CachedString1067()
		{
			return (Cache[1067] ?? DecodeAndCache(1067, 33298, 16));
		}

		public static string CachedString1068()
		{
			// 33314 + 28 = 33342.
			return (Cache[1068] ?? DecodeAndCache(1068, 33314, 28));
		}

		public static string CachedString1069()
		{
			return (Cache[1069] ?? DecodeAndCache(1069, 33342, 20));
		}

		public static string CachedString1070()
		{
			return (Cache[1070] ?? DecodeAndCache(1070, 33362, 25));
		}

		public static string CachedString1071()
		{
			return (Cache[1071] ?? DecodeAndCache(1071, 33387, 37));
		}

		public static string CachedString1072()
		{
			return (Cache[1072] ?? DecodeAndCache(1072, 33424, 25));
		}

		public static string CachedString1073()
		{
			return (Cache[1073] ?? DecodeAndCache(1073, 33449, 37));
		}

		public static string CachedString1074()
		{
			return (Cache[1074] ?? DecodeAndCache(1074, 33486, 26));
		}

		public static string CachedString1075()
		{
			// 33512 + 46 = 33558.
			return (Cache[1075] ?? DecodeAndCache(1075, 33512, 46));
		}

		public static string CachedString1076()
		{
			return (Cache[1076] ?? DecodeAndCache(1076, 33558, 20));
		}

		public static string CachedString1077()
		{
			return (Cache[1077] ?? DecodeAndCache(1077, 33578, 10));
		}

		public static string CachedString1078()
		{
			return (Cache[1078] ?? DecodeAndCache(1078, 33588, 21));
		}

		public static string CachedString1079()
		{
			return (Cache[1079] ?? DecodeAndCache(1079, 33609, 11));
		}

		public static string CachedString1080()
		{
			// 33620 + 20 = 33640.
			return (Cache[1080] ?? DecodeAndCache(1080, 33620, 20));
		}

		public static string CachedString1081()
		{
			return (Cache[1081] ?? DecodeAndCache(1081, 33640, 27));
		}

		public static string CachedString1082()
		{
			return (Cache[1082] ?? DecodeAndCache(1082, 33667, 25));
		}

		public static string CachedString1083()
		{
			return (Cache[1083] ?? DecodeAndCache(1083, 33692, 23));
		}

		public static string CachedString1084()
		{
			return (Cache[1084] ?? DecodeAndCache(1084, 33715, 34));
		}

		public static string CachedString1085()
		{
			return (Cache[1085] ?? DecodeAndCache(1085, 33749, 30));
		}

		public static string CachedString1086()
		{
			// 33779 + 32 = 33811.
			return (Cache[1086] ?? DecodeAndCache(1086, 33779, 32));
		}

		public static string CachedString1087()
		{
			return (Cache[1087] ?? DecodeAndCache(1087, 33811, 28));
		}

		public static string CachedString1088()
		{
			return (Cache[1088] ?? DecodeAndCache(1088, 33839, 27));
		}

		public static string CachedString1089()
		{
			return (Cache[1089] ?? DecodeAndCache(1089, 33866, 13));
		}

		public static string CachedString1090()
		{
			// 33879 + 33 = 33912.
			return (Cache[1090] ?? DecodeAndCache(1090, 33879, 33));
		}

		public static string CachedString1091()
		{
			return (Cache[1091] ?? DecodeAndCache(1091, 33912, 31));
		}

		public static string CachedString1092()
		{
			return (Cache[1092] ?? DecodeAndCache(1092, 33943, 34));
		}

		public static string CachedString1093()
		{
			return (Cache[1093] ?? DecodeAndCache(1093, 33977, 13));
		}

		public static string CachedString1094()
		{
			return (Cache[1094] ?? DecodeAndCache(1094, 33990, 29));
		}

		public static string CachedString1095()
		{
			return (Cache[1095] ?? DecodeAndCache(1095, 34019, 29));
		}

		public static string CachedString1096()
		{
			return (Cache[1096] ?? DecodeAndCache(1096, 34048, 25));
		}

		public static string CachedString1097()
		{
			return (Cache[1097] ?? DecodeAndCache(1097, 34073, 20));
		}

		public static string CachedString1098()
		{
			// 34093 + 28 = 34121.
			return (Cache[1098] ?? DecodeAndCache(1098, 34093, 28));
		}

		public static string CachedString1099()
		{
			return (Cache[1099] ?? DecodeAndCache(1099, 34121, 15));
		}

		public static string CachedString1100()
		{
			// Entries 1100 and 1103 both span 40 positions, starting at 34136 and 34220. Each
			// follows a 15-position entry, 1099 and 1102.
			return (Cache[1100] ?? DecodeAndCache(1100, 34136, 40));
		}

		public static string CachedString1101()
		{
			return (Cache[1101] ?? DecodeAndCache(1101, 34176, 29));
		}

		public static string CachedString1102()
		{
			return (Cache[1102] ?? DecodeAndCache(1102, 34205, 15));
		}

		public static string CachedString1103()
		{
			return (Cache[1103] ?? DecodeAndCache(1103, 34220, 40));
		}

		public static string CachedString1104()
		{
			return (Cache[1104] ?? DecodeAndCache(1104, 34260, 30));
		}

		public static string CachedString1105()
		{
			return (Cache[1105] ?? DecodeAndCache(1105, 34290, 19));
		}

		public static string CachedString1106()
		{
			return (Cache[1106] ?? DecodeAndCache(1106, 34309, 19));
		}

		public static string CachedString1107()
		{
			// 34328 + 20 = 34348.
			return (Cache[1107] ?? DecodeAndCache(1107, 34328, 20));
		}

		public static string CachedString1108()
		{
			return (Cache[1108] ?? DecodeAndCache(1108, 34348, 17));
		}

		public static string CachedString1109()
		{
			return (Cache[1109] ?? DecodeAndCache(1109, 34365, 21));
		}

		public static string CachedString1110()
		{
			return (Cache[1110] ?? DecodeAndCache(1110, 34386, 14));
		}

		public static string CachedString1111()
		{
			// 34400 + 22 = 34422.
			return (Cache[1111] ?? DecodeAndCache(1111, 34400, 22));
		}

		public static string CachedString1112()
		{
			return (Cache[1112] ?? DecodeAndCache(1112, 34422, 16));
		}

		public static string CachedString1113()
		{
			return (Cache[1113] ?? DecodeAndCache(1113, 34438, 27));
		}

		public static string CachedString1114()
		{
			// 34465 + 34 = 34499.
			return (Cache[1114] ?? DecodeAndCache(1114, 34465, 34));
		}

		public static string CachedString1115()
		{
			return (Cache[1115] ?? DecodeAndCache(1115, 34499, 26));
		}

		public static string CachedString1116()
		{
			// This is the last entry: 34525 + 40 = 34565 ends the range. The 367 methods, 750
			// through 1116, cover 34565 − 21167 = 13398 positions with no gap or overlap.
			return (Cache[1116] ?? DecodeAndCache(1116, 34525, 40));
		}
	}
}
