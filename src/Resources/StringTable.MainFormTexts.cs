namespace Resources
{
	internal partial class StringTable
	{
		/// <summary>
		/// Each accessor uses one number three times: in its name, as the Cache slot, and as the
		/// first argument to DecodeAndCache. A copy-and-edit that changes only some of them reads
		/// one slot and fills another. The second argument is where the entry starts in the packed
		/// data, and the third is its length.
		/// </summary>
		public static string GetString3584()
		{
			// A null slot means the string has not been decoded yet, so only then is
			// DecodeAndCache called. Any non-null slot is returned directly, so the decode work
			// happens once per index rather than on every call.
			return Resources.StringTable.Cache[3584] ?? Resources.StringTable.DecodeAndCache(3584, 111543, 20);
		}

		/// <summary>
		/// The entries sit back to back with no gap: 111543 + 20 = 111563, which is where 3584 ends
		/// and this entry begins. Changing one entry's length therefore moves the start of every
		/// entry after it.
		/// </summary>
		public static string GetString3585()
		{
			return Resources.StringTable.Cache[3585] ?? Resources.StringTable.DecodeAndCache(3585, 111563, 3);
		}

		/// <summary>
		/// 111563 + 3 = 111566: the three-long entry before this one takes exactly three positions,
		/// so this one begins right after it.
		/// </summary>
		public static string GetString3586()
		{
			return Resources.StringTable.Cache[3586] ?? Resources.StringTable.DecodeAndCache(3586, 111566, 60);
		}

		public static string GetString3587()
		{
			return Resources.StringTable.Cache[3587] ?? Resources.StringTable.DecodeAndCache(3587, 111626, 21);
		}

		public static string GetString3588()
		{
			return Resources.StringTable.Cache[3588] ?? Resources.StringTable.DecodeAndCache(3588, 111647, 3);
		}

		public static string GetString3589()
		{
			return Resources.StringTable.Cache[3589] ?? Resources.StringTable.DecodeAndCache(3589, 111650, 33);
		}

		public static string GetString3590()
		{
			return Resources.StringTable.Cache[3590] ?? Resources.StringTable.DecodeAndCache(3590, 111683, 19);
		}

		public static string GetString3591()
		{
			return Resources.StringTable.Cache[3591] ?? Resources.StringTable.DecodeAndCache(3591, 111702, 3);
		}

		public static string GetString3592()
		{
			return Resources.StringTable.Cache[3592] ?? Resources.StringTable.DecodeAndCache(3592, 111705, 33);
		}

		public static string GetString3593()
		{
			return Resources.StringTable.Cache[3593] ?? Resources.StringTable.DecodeAndCache(3593, 111738, 10);
		}

		public static string GetString3594()
		{
			return Resources.StringTable.Cache[3594] ?? Resources.StringTable.DecodeAndCache(3594, 111748, 68);
		}

		/// <summary>
		/// Long entries follow the same rule: 111816 + 280 = 112096, the start of 3596.
		/// </summary>
		public static string GetString3595()
		{
			return Resources.StringTable.Cache[3595] ?? Resources.StringTable.DecodeAndCache(3595, 111816, 280);
		}

		public static string GetString3596()
		{
			return Resources.StringTable.Cache[3596] ?? Resources.StringTable.DecodeAndCache(3596, 112096, 19);
		}

		public static string GetString3597()
		{
			return Resources.StringTable.Cache[3597] ?? Resources.StringTable.DecodeAndCache(3597, 112115, 27);
		}

		public static string GetString3598()
		{
			return Resources.StringTable.Cache[3598] ?? Resources.StringTable.DecodeAndCache(3598, 112142, 18);
		}

		public static string GetString3599()
		{
			return Resources.StringTable.Cache[3599] ?? Resources.StringTable.DecodeAndCache(3599, 112160, 15);
		}

		public static string GetString3600()
		{
			return Resources.StringTable.Cache[3600] ?? Resources.StringTable.DecodeAndCache(3600, 112175, 18);
		}

		public static string GetString3601()
		{
			return Resources.StringTable.Cache[3601] ?? Resources.StringTable.DecodeAndCache(3601, 112193, 72);
		}

		/// <summary>
		/// 112265 + 234 = 112499, the start of 3603. A wrong length here would shift every later
		/// start by the difference.
		/// </summary>
		public static string GetString3602()
		{
			return Resources.StringTable.Cache[3602] ?? Resources.StringTable.DecodeAndCache(3602, 112265, 234);
		}

		public static string GetString3603()
		{
			return Resources.StringTable.Cache[3603] ?? Resources.StringTable.DecodeAndCache(3603, 112499, 18);
		}

		public static string GetString3604()
		{
			return Resources.StringTable.Cache[3604] ?? Resources.StringTable.DecodeAndCache(3604, 112517, 82);
		}

		/// <summary>
		/// 112599 + 381 = 112980, the start of 3606.
		/// </summary>
		public static string GetString3605()
		{
			return Resources.StringTable.Cache[3605] ?? Resources.StringTable.DecodeAndCache(3605, 112599, 381);
		}

		public static string GetString3606()
		{
			return Resources.StringTable.Cache[3606] ?? Resources.StringTable.DecodeAndCache(3606, 112980, 7);
		}

		public static string GetString3607()
		{
			return Resources.StringTable.Cache[3607] ?? Resources.StringTable.DecodeAndCache(3607, 112987, 52);
		}

		/// <summary>
		/// 113039 + 414 = 113453, the start of 3609.
		/// </summary>
		public static string GetString3608()
		{
			return Resources.StringTable.Cache[3608] ?? Resources.StringTable.DecodeAndCache(3608, 113039, 414);
		}

		public static string GetString3609()
		{
			return Resources.StringTable.Cache[3609] ?? Resources.StringTable.DecodeAndCache(3609, 113453, 20);
		}

		public static string GetString3610()
		{
			return Resources.StringTable.Cache[3610] ?? Resources.StringTable.DecodeAndCache(3610, 113473, 7);
		}

		public static string GetString3611()
		{
			return Resources.StringTable.Cache[3611] ?? Resources.StringTable.DecodeAndCache(3611, 113480, 56);
		}

		public static string GetString3612()
		{
			return Resources.StringTable.Cache[3612] ?? Resources.StringTable.DecodeAndCache(3612, 113536, 131);
		}

		public static string GetString3613()
		{
			return Resources.StringTable.Cache[3613] ?? Resources.StringTable.DecodeAndCache(3613, 113667, 16);
		}

		public static string GetString3614()
		{
			return Resources.StringTable.Cache[3614] ?? Resources.StringTable.DecodeAndCache(3614, 113683, 79);
		}

		/// <summary>
		/// 113762 + 289 = 114051, the start of 3616.
		/// </summary>
		public static string GetString3615()
		{
			return Resources.StringTable.Cache[3615] ?? Resources.StringTable.DecodeAndCache(3615, 113762, 289);
		}

		public static string GetString3616()
		{
			return Resources.StringTable.Cache[3616] ?? Resources.StringTable.DecodeAndCache(3616, 114051, 16);
		}

		public static string GetString3617()
		{
			return Resources.StringTable.Cache[3617] ?? Resources.StringTable.DecodeAndCache(3617, 114067, 60);
		}

		public static string GetString3618()
		{
			return Resources.StringTable.Cache[3618] ?? Resources.StringTable.DecodeAndCache(3618, 114127, 24);
		}

		public static string GetString3619()
		{
			return Resources.StringTable.Cache[3619] ?? Resources.StringTable.DecodeAndCache(3619, 114151, 87);
		}

		public static string GetString3620()
		{
			return Resources.StringTable.Cache[3620] ?? Resources.StringTable.DecodeAndCache(3620, 114238, 24);
		}

		public static string GetString3621()
		{
			return Resources.StringTable.Cache[3621] ?? Resources.StringTable.DecodeAndCache(3621, 114262, 159);
		}

		public static string GetString3622()
		{
			return Resources.StringTable.Cache[3622] ?? Resources.StringTable.DecodeAndCache(3622, 114421, 20);
		}

		public static string GetString3623()
		{
			return Resources.StringTable.Cache[3623] ?? Resources.StringTable.DecodeAndCache(3623, 114441, 102);
		}

		public static string GetString3624()
		{
			return Resources.StringTable.Cache[3624] ?? Resources.StringTable.DecodeAndCache(3624, 114543, 16);
		}

		public static string GetString3625()
		{
			return Resources.StringTable.Cache[3625] ?? Resources.StringTable.DecodeAndCache(3625, 114559, 68);
		}

		/// <summary>
		/// 114627 + 264 = 114891, the start of 3627.
		/// </summary>
		public static string GetString3626()
		{
			return Resources.StringTable.Cache[3626] ?? Resources.StringTable.DecodeAndCache(3626, 114627, 264);
		}

		public static string GetString3627()
		{
			return Resources.StringTable.Cache[3627] ?? Resources.StringTable.DecodeAndCache(3627, 114891, 17);
		}

		public static string GetString3628()
		{
			return Resources.StringTable.Cache[3628] ?? Resources.StringTable.DecodeAndCache(3628, 114908, 24);
		}

		public static string GetString3629()
		{
			return Resources.StringTable.Cache[3629] ?? Resources.StringTable.DecodeAndCache(3629, 114932, 31);
		}

		public static string GetString3630()
		{
			return Resources.StringTable.Cache[3630] ?? Resources.StringTable.DecodeAndCache(3630, 114963, 63);
		}

		public static string GetString3631()
		{
			return Resources.StringTable.Cache[3631] ?? Resources.StringTable.DecodeAndCache(3631, 115026, 25);
		}

		public static string GetString3632()
		{
			return Resources.StringTable.Cache[3632] ?? Resources.StringTable.DecodeAndCache(3632, 115051, 61);
		}

		public static string GetString3633()
		{
			return Resources.StringTable.Cache[3633] ?? Resources.StringTable.DecodeAndCache(3633, 115112, 78);
		}

		public static string GetString3634()
		{
			return Resources.StringTable.Cache[3634] ?? Resources.StringTable.DecodeAndCache(3634, 115190, 29);
		}

		public static string GetString3635()
		{
			return Resources.StringTable.Cache[3635] ?? Resources.StringTable.DecodeAndCache(3635, 115219, 13);
		}

		public static string GetString3636()
		{
			return Resources.StringTable.Cache[3636] ?? Resources.StringTable.DecodeAndCache(3636, 115232, 108);
		}

		public static string GetString3637()
		{
			return Resources.StringTable.Cache[3637] ?? Resources.StringTable.DecodeAndCache(3637, 115340, 7);
		}

		public static string GetString3638()
		{
			return Resources.StringTable.Cache[3638] ?? Resources.StringTable.DecodeAndCache(3638, 115347, 39);
		}

		public static string GetString3639()
		{
			return Resources.StringTable.Cache[3639] ?? Resources.StringTable.DecodeAndCache(3639, 115386, 69);
		}

		public static string GetString3640()
		{
			return Resources.StringTable.Cache[3640] ?? Resources.StringTable.DecodeAndCache(3640, 115455, 24);
		}

		public static string GetString3641()
		{
			return Resources.StringTable.Cache[3641] ?? Resources.StringTable.DecodeAndCache(3641, 115479, 40);
		}

		public static string GetString3642()
		{
			return Resources.StringTable.Cache[3642] ?? Resources.StringTable.DecodeAndCache(3642, 115519, 167);
		}

		public static string GetString3643()
		{
			return Resources.StringTable.Cache[3643] ?? Resources.StringTable.DecodeAndCache(3643, 115686, 52);
		}

		public static string GetString3644()
		{
			return Resources.StringTable.Cache[3644] ?? Resources.StringTable.DecodeAndCache(3644, 115738, 61);
		}

		public static string GetString3645()
		{
			return Resources.StringTable.Cache[3645] ?? Resources.StringTable.DecodeAndCache(3645, 115799, 43);
		}

		public static string GetString3646()
		{
			return Resources.StringTable.Cache[3646] ?? Resources.StringTable.DecodeAndCache(3646, 115842, 47);
		}

		public static string GetString3647()
		{
			return Resources.StringTable.Cache[3647] ?? Resources.StringTable.DecodeAndCache(3647, 115889, 19);
		}

		/// <summary>
		/// 115908 + 337 = 116245. The next three entries are short: 3 at 116245, then 4 each.
		/// </summary>
		public static string GetString3648()
		{
			return Resources.StringTable.Cache[3648] ?? Resources.StringTable.DecodeAndCache(3648, 115908, 337);
		}

		public static string GetString3649()
		{
			return Resources.StringTable.Cache[3649] ?? Resources.StringTable.DecodeAndCache(3649, 116245, 3);
		}

		/// <summary>
		/// 3650 to 3653 each have length 4, so their starts step by 4: 116248, 116252, 116256,
		/// 116260. The entry after them begins at 116264.
		/// </summary>
		public static string GetString3650()
		{
			return Resources.StringTable.Cache[3650] ?? Resources.StringTable.DecodeAndCache(3650, 116248, 4);
		}

		public static string GetString3651()
		{
			return Resources.StringTable.Cache[3651] ?? Resources.StringTable.DecodeAndCache(3651, 116252, 4);
		}

		public static string GetString3652()
		{
			return Resources.StringTable.Cache[3652] ?? Resources.StringTable.DecodeAndCache(3652, 116256, 4);
		}

		public static string GetString3653()
		{
			return Resources.StringTable.Cache[3653] ?? Resources.StringTable.DecodeAndCache(3653, 116260, 4);
		}

		public static string GetString3654()
		{
			return Resources.StringTable.Cache[3654] ?? Resources.StringTable.DecodeAndCache(3654, 116264, 16);
		}

		public static string GetString3655()
		{
			return Resources.StringTable.Cache[3655] ?? Resources.StringTable.DecodeAndCache(3655, 116280, 15);
		}

		public static string GetString3656()
		{
			return Resources.StringTable.Cache[3656] ?? Resources.StringTable.DecodeAndCache(3656, 116295, 108);
		}

		public static string GetString3657()
		{
			return Resources.StringTable.Cache[3657] ?? Resources.StringTable.DecodeAndCache(3657, 116403, 11);
		}

		public static string GetString3658()
		{
			return Resources.StringTable.Cache[3658] ?? Resources.StringTable.DecodeAndCache(3658, 116414, 63);
		}

		public static string GetString3659()
		{
			return Resources.StringTable.Cache[3659] ?? Resources.StringTable.DecodeAndCache(3659, 116477, 21);
		}

		public static string GetString3660()
		{
			return Resources.StringTable.Cache[3660] ?? Resources.StringTable.DecodeAndCache(3660, 116498, 26);
		}

		public static string GetString3661()
		{
			return Resources.StringTable.Cache[3661] ?? Resources.StringTable.DecodeAndCache(3661, 116524, 31);
		}

		public static string GetString3662()
		{
			return Resources.StringTable.Cache[3662] ?? Resources.StringTable.DecodeAndCache(3662, 116555, 26);
		}

		public static string GetString3663()
		{
			return Resources.StringTable.Cache[3663] ?? Resources.StringTable.DecodeAndCache(3663, 116581, 28);
		}

		public static string GetString3664()
		{
			return Resources.StringTable.Cache[3664] ?? Resources.StringTable.DecodeAndCache(3664, 116609, 26);
		}

		public static string GetString3665()
		{
			return Resources.StringTable.Cache[3665] ?? Resources.StringTable.DecodeAndCache(3665, 116635, 28);
		}

		public static string GetString3666()
		{
			return Resources.StringTable.Cache[3666] ?? Resources.StringTable.DecodeAndCache(3666, 116663, 25);
		}

		/// <summary>
		/// 3667, 3668 and 3669 each have length 15, so their starts step by 15: 116688, 116703,
		/// 116718. The same length does not mean the same text, because each reads its own span.
		/// </summary>
		public static string GetString3667()
		{
			return Resources.StringTable.Cache[3667] ?? Resources.StringTable.DecodeAndCache(3667, 116688, 15);
		}

		public static string GetString3668()
		{
			return Resources.StringTable.Cache[3668] ?? Resources.StringTable.DecodeAndCache(3668, 116703, 15);
		}

		public static string GetString3669()
		{
			return Resources.StringTable.Cache[3669] ?? Resources.StringTable.DecodeAndCache(3669, 116718, 15);
		}

		public static string GetString3670()
		{
			return Resources.StringTable.Cache[3670] ?? Resources.StringTable.DecodeAndCache(3670, 116733, 14);
		}

		public static string GetString3671()
		{
			return Resources.StringTable.Cache[3671] ?? Resources.StringTable.DecodeAndCache(3671, 116747, 13);
		}

		public static string GetString3672()
		{
			return Resources.StringTable.Cache[3672] ?? Resources.StringTable.DecodeAndCache(3672, 116760, 13);
		}

		public static string GetString3673()
		{
			return Resources.StringTable.Cache[3673] ?? Resources.StringTable.DecodeAndCache(3673, 116773, 9);
		}

		public static string GetString3674()
		{
			return Resources.StringTable.Cache[3674] ?? Resources.StringTable.DecodeAndCache(3674, 116782, 18);
		}

		public static string GetString3675()
		{
			return Resources.StringTable.Cache[3675] ?? Resources.StringTable.DecodeAndCache(3675, 116800, 22);
		}

		public static string GetString3676()
		{
			return Resources.StringTable.Cache[3676] ?? Resources.StringTable.DecodeAndCache(3676, 116822, 30);
		}

		public static string GetString3677()
		{
			return Resources.StringTable.Cache[3677] ?? Resources.StringTable.DecodeAndCache(3677, 116852, 10);
		}

		public static string GetString3678()
		{
			return Resources.StringTable.Cache[3678] ?? Resources.StringTable.DecodeAndCache(3678, 116862, 40);
		}

		public static string GetString3679()
		{
			return Resources.StringTable.Cache[3679] ?? Resources.StringTable.DecodeAndCache(3679, 116902, 9);
		}

		public static string GetString3680()
		{
			return Resources.StringTable.Cache[3680] ?? Resources.StringTable.DecodeAndCache(3680, 116911, 42);
		}

		public static string GetString3681()
		{
			return Resources.StringTable.Cache[3681] ?? Resources.StringTable.DecodeAndCache(3681, 116953, 11);
		}

		public static string GetString3682()
		{
			return Resources.StringTable.Cache[3682] ?? Resources.StringTable.DecodeAndCache(3682, 116964, 10);
		}

		public static string GetString3683()
		{
			return Resources.StringTable.Cache[3683] ?? Resources.StringTable.DecodeAndCache(3683, 116974, 45);
		}

		public static string GetString3684()
		{
			return Resources.StringTable.Cache[3684] ?? Resources.StringTable.DecodeAndCache(3684, 117019, 10);
		}

		public static string GetString3685()
		{
			return Resources.StringTable.Cache[3685] ?? Resources.StringTable.DecodeAndCache(3685, 117029, 43);
		}

		public static string GetString3686()
		{
			return Resources.StringTable.Cache[3686] ?? Resources.StringTable.DecodeAndCache(3686, 117072, 9);
		}

		public static string GetString3687()
		{
			return Resources.StringTable.Cache[3687] ?? Resources.StringTable.DecodeAndCache(3687, 117081, 24);
		}

		public static string GetString3688()
		{
			return Resources.StringTable.Cache[3688] ?? Resources.StringTable.DecodeAndCache(3688, 117105, 9);
		}

		public static string GetString3689()
		{
			return Resources.StringTable.Cache[3689] ?? Resources.StringTable.DecodeAndCache(3689, 117114, 18);
		}

		public static string GetString3690()
		{
			return Resources.StringTable.Cache[3690] ?? Resources.StringTable.DecodeAndCache(3690, 117132, 18);
		}

		public static string GetString3691()
		{
			return Resources.StringTable.Cache[3691] ?? Resources.StringTable.DecodeAndCache(3691, 117150, 45);
		}

		public static string GetString3692()
		{
			return Resources.StringTable.Cache[3692] ?? Resources.StringTable.DecodeAndCache(3692, 117195, 20);
		}

		public static string GetString3693()
		{
			return Resources.StringTable.Cache[3693] ?? Resources.StringTable.DecodeAndCache(3693, 117215, 19);
		}

		public static string GetString3694()
		{
			return Resources.StringTable.Cache[3694] ?? Resources.StringTable.DecodeAndCache(3694, 117234, 18);
		}

		public static string GetString3695()
		{
			return Resources.StringTable.Cache[3695] ?? Resources.StringTable.DecodeAndCache(3695, 117252, 9);
		}

		public static string GetString3696()
		{
			return Resources.StringTable.Cache[3696] ?? Resources.StringTable.DecodeAndCache(3696, 117261, 40);
		}

		public static string GetString3697()
		{
			return Resources.StringTable.Cache[3697] ?? Resources.StringTable.DecodeAndCache(3697, 117301, 9);
		}

		public static string GetString3698()
		{
			return Resources.StringTable.Cache[3698] ?? Resources.StringTable.DecodeAndCache(3698, 117310, 21);
		}

		public static string GetString3699()
		{
			return Resources.StringTable.Cache[3699] ?? Resources.StringTable.DecodeAndCache(3699, 117331, 11);
		}

		public static string GetString3700()
		{
			return Resources.StringTable.Cache[3700] ?? Resources.StringTable.DecodeAndCache(3700, 117342, 10);
		}

		public static string GetString3701()
		{
			return Resources.StringTable.Cache[3701] ?? Resources.StringTable.DecodeAndCache(3701, 117352, 27);
		}

		public static string GetString3702()
		{
			return Resources.StringTable.Cache[3702] ?? Resources.StringTable.DecodeAndCache(3702, 117379, 7);
		}

		public static string GetString3703()
		{
			return Resources.StringTable.Cache[3703] ?? Resources.StringTable.DecodeAndCache(3703, 117386, 24);
		}

		public static string GetString3704()
		{
			return Resources.StringTable.Cache[3704] ?? Resources.StringTable.DecodeAndCache(3704, 117410, 10);
		}

		public static string GetString3705()
		{
			return Resources.StringTable.Cache[3705] ?? Resources.StringTable.DecodeAndCache(3705, 117420, 36);
		}

		/// <summary>
		/// 3706 and 3707 both have length 7 (117456, then 117463), and 3710 and 3711 repeat the
		/// pattern at 117512 and 117519.
		/// </summary>
		public static string GetString3706()
		{
			return Resources.StringTable.Cache[3706] ?? Resources.StringTable.DecodeAndCache(3706, 117456, 7);
		}

		public static string GetString3707()
		{
			return Resources.StringTable.Cache[3707] ?? Resources.StringTable.DecodeAndCache(3707, 117463, 7);
		}

		public static string GetString3708()
		{
			return Resources.StringTable.Cache[3708] ?? Resources.StringTable.DecodeAndCache(3708, 117470, 9);
		}

		public static string GetString3709()
		{
			return Resources.StringTable.Cache[3709] ?? Resources.StringTable.DecodeAndCache(3709, 117479, 33);
		}

		public static string GetString3710()
		{
			return Resources.StringTable.Cache[3710] ?? Resources.StringTable.DecodeAndCache(3710, 117512, 7);
		}

		public static string GetString3711()
		{
			return Resources.StringTable.Cache[3711] ?? Resources.StringTable.DecodeAndCache(3711, 117519, 7);
		}

		public static string GetString3712()
		{
			return Resources.StringTable.Cache[3712] ?? Resources.StringTable.DecodeAndCache(3712, 117526, 39);
		}

		public static string GetString3713()
		{
			return Resources.StringTable.Cache[3713] ?? Resources.StringTable.DecodeAndCache(3713, 117565, 14);
		}

		public static string GetString3714()
		{
			return Resources.StringTable.Cache[3714] ?? Resources.StringTable.DecodeAndCache(3714, 117579, 18);
		}

		public static string GetString3715()
		{
			return Resources.StringTable.Cache[3715] ?? Resources.StringTable.DecodeAndCache(3715, 117597, 14);
		}

		public static string GetString3716()
		{
			return Resources.StringTable.Cache[3716] ?? Resources.StringTable.DecodeAndCache(3716, 117611, 13);
		}

		public static string GetString3717()
		{
			return Resources.StringTable.Cache[3717] ?? Resources.StringTable.DecodeAndCache(3717, 117624, 16);
		}

		public static string GetString3718()
		{
			return Resources.StringTable.Cache[3718] ?? Resources.StringTable.DecodeAndCache(3718, 117640, 6);
		}

		public static string GetString3719()
		{
			return Resources.StringTable.Cache[3719] ?? Resources.StringTable.DecodeAndCache(3719, 117646, 10);
		}

		public static string GetString3720()
		{
			return Resources.StringTable.Cache[3720] ?? Resources.StringTable.DecodeAndCache(3720, 117656, 18);
		}

		public static string GetString3721()
		{
			return Resources.StringTable.Cache[3721] ?? Resources.StringTable.DecodeAndCache(3721, 117674, 16);
		}

		public static string GetString3722()
		{
			return Resources.StringTable.Cache[3722] ?? Resources.StringTable.DecodeAndCache(3722, 117690, 11);
		}

		public static string GetString3723()
		{
			return Resources.StringTable.Cache[3723] ?? Resources.StringTable.DecodeAndCache(3723, 117701, 12);
		}

		public static string GetString3724()
		{
			return Resources.StringTable.Cache[3724] ?? Resources.StringTable.DecodeAndCache(3724, 117713, 15);
		}

		public static string GetString3725()
		{
			return Resources.StringTable.Cache[3725] ?? Resources.StringTable.DecodeAndCache(3725, 117728, 3);
		}

		public static string GetString3726()
		{
			return Resources.StringTable.Cache[3726] ?? Resources.StringTable.DecodeAndCache(3726, 117731, 49);
		}

		public static string GetString3727()
		{
			return Resources.StringTable.Cache[3727] ?? Resources.StringTable.DecodeAndCache(3727, 117780, 6);
		}

		public static string GetString3728()
		{
			return Resources.StringTable.Cache[3728] ?? Resources.StringTable.DecodeAndCache(3728, 117786, 36);
		}

		public static string GetString3729()
		{
			return Resources.StringTable.Cache[3729] ?? Resources.StringTable.DecodeAndCache(3729, 117822, 12);
		}

		public static string GetString3730()
		{
			return Resources.StringTable.Cache[3730] ?? Resources.StringTable.DecodeAndCache(3730, 117834, 9);
		}

		public static string GetString3731()
		{
			return Resources.StringTable.Cache[3731] ?? Resources.StringTable.DecodeAndCache(3731, 117843, 52);
		}

		public static string GetString3732()
		{
			return Resources.StringTable.Cache[3732] ?? Resources.StringTable.DecodeAndCache(3732, 117895, 16);
		}

		public static string GetString3733()
		{
			return Resources.StringTable.Cache[3733] ?? Resources.StringTable.DecodeAndCache(3733, 117911, 13);
		}

		public static string GetString3734()
		{
			return Resources.StringTable.Cache[3734] ?? Resources.StringTable.DecodeAndCache(3734, 117924, 15);
		}

		public static string GetString3735()
		{
			return Resources.StringTable.Cache[3735] ?? Resources.StringTable.DecodeAndCache(3735, 117939, 6);
		}

		public static string GetString3736()
		{
			return Resources.StringTable.Cache[3736] ?? Resources.StringTable.DecodeAndCache(3736, 117945, 33);
		}

		public static string GetString3737()
		{
			return Resources.StringTable.Cache[3737] ?? Resources.StringTable.DecodeAndCache(3737, 117978, 12);
		}

		public static string GetString3738()
		{
			return Resources.StringTable.Cache[3738] ?? Resources.StringTable.DecodeAndCache(3738, 117990, 9);
		}

		public static string GetString3739()
		{
			return Resources.StringTable.Cache[3739] ?? Resources.StringTable.DecodeAndCache(3739, 117999, 12);
		}

		public static string GetString3740()
		{
			return Resources.StringTable.Cache[3740] ?? Resources.StringTable.DecodeAndCache(3740, 118011, 13);
		}

		public static string GetString3741()
		{
			return Resources.StringTable.Cache[3741] ?? Resources.StringTable.DecodeAndCache(3741, 118024, 21);
		}

		public static string GetString3742()
		{
			return Resources.StringTable.Cache[3742] ?? Resources.StringTable.DecodeAndCache(3742, 118045, 10);
		}

		public static string GetString3743()
		{
			return Resources.StringTable.Cache[3743] ?? Resources.StringTable.DecodeAndCache(3743, 118055, 15);
		}

		/// <summary>
		/// The shortest entry here, length 2 at 118070. The next entry starts at 118072.
		/// </summary>
		public static string GetString3744()
		{
			return Resources.StringTable.Cache[3744] ?? Resources.StringTable.DecodeAndCache(3744, 118070, 2);
		}

		public static string GetString3745()
		{
			return Resources.StringTable.Cache[3745] ?? Resources.StringTable.DecodeAndCache(3745, 118072, 30);
		}

		public static string GetString3746()
		{
			return Resources.StringTable.Cache[3746] ?? Resources.StringTable.DecodeAndCache(3746, 118102, 36);
		}

		public static string GetString3747()
		{
			return Resources.StringTable.Cache[3747] ?? Resources.StringTable.DecodeAndCache(3747, 118138, 42);
		}

		public static string GetString3748()
		{
			return Resources.StringTable.Cache[3748] ?? Resources.StringTable.DecodeAndCache(3748, 118180, 36);
		}

		public static string GetString3749()
		{
			return Resources.StringTable.Cache[3749] ?? Resources.StringTable.DecodeAndCache(3749, 118216, 57);
		}

		public static string GetString3750()
		{
			return Resources.StringTable.Cache[3750] ?? Resources.StringTable.DecodeAndCache(3750, 118273, 15);
		}

		public static string GetString3751()
		{
			return Resources.StringTable.Cache[3751] ?? Resources.StringTable.DecodeAndCache(3751, 118288, 40);
		}

		public static string GetString3752()
		{
			return Resources.StringTable.Cache[3752] ?? Resources.StringTable.DecodeAndCache(3752, 118328, 203);
		}

		public static string GetString3753()
		{
			return Resources.StringTable.Cache[3753] ?? Resources.StringTable.DecodeAndCache(3753, 118531, 11);
		}

		public static string GetString3754()
		{
			return Resources.StringTable.Cache[3754] ?? Resources.StringTable.DecodeAndCache(3754, 118542, 45);
		}

		public static string GetString3755()
		{
			return Resources.StringTable.Cache[3755] ?? Resources.StringTable.DecodeAndCache(3755, 118587, 39);
		}

		public static string GetString3756()
		{
			return Resources.StringTable.Cache[3756] ?? Resources.StringTable.DecodeAndCache(3756, 118626, 24);
		}

		public static string GetString3757()
		{
			return Resources.StringTable.Cache[3757] ?? Resources.StringTable.DecodeAndCache(3757, 118650, 11);
		}

		public static string GetString3758()
		{
			return Resources.StringTable.Cache[3758] ?? Resources.StringTable.DecodeAndCache(3758, 118661, 19);
		}

		public static string GetString3759()
		{
			return Resources.StringTable.Cache[3759] ?? Resources.StringTable.DecodeAndCache(3759, 118680, 18);
		}

		public static string GetString3760()
		{
			return Resources.StringTable.Cache[3760] ?? Resources.StringTable.DecodeAndCache(3760, 118698, 9);
		}

		public static string GetString3761()
		{
			return Resources.StringTable.Cache[3761] ?? Resources.StringTable.DecodeAndCache(3761, 118707, 45);
		}

		public static string GetString3762()
		{
			return Resources.StringTable.Cache[3762] ?? Resources.StringTable.DecodeAndCache(3762, 118752, 19);
		}

		public static string GetString3763()
		{
			return Resources.StringTable.Cache[3763] ?? Resources.StringTable.DecodeAndCache(3763, 118771, 8);
		}

		public static string GetString3764()
		{
			return Resources.StringTable.Cache[3764] ?? Resources.StringTable.DecodeAndCache(3764, 118779, 22);
		}

		public static string GetString3765()
		{
			return Resources.StringTable.Cache[3765] ?? Resources.StringTable.DecodeAndCache(3765, 118801, 29);
		}

		public static string GetString3766()
		{
			return Resources.StringTable.Cache[3766] ?? Resources.StringTable.DecodeAndCache(3766, 118830, 29);
		}

		public static string GetString3767()
		{
			return Resources.StringTable.Cache[3767] ?? Resources.StringTable.DecodeAndCache(3767, 118859, 32);
		}

		public static string GetString3768()
		{
			return Resources.StringTable.Cache[3768] ?? Resources.StringTable.DecodeAndCache(3768, 118891, 30);
		}

		public static string GetString3769()
		{
			return Resources.StringTable.Cache[3769] ?? Resources.StringTable.DecodeAndCache(3769, 118921, 42);
		}

		/// <summary>
		/// 3770 and 3771 are each 6 long, at 118963 and 118969. The next entry starts at 118975.
		/// </summary>
		public static string GetString3770()
		{
			return Resources.StringTable.Cache[3770] ?? Resources.StringTable.DecodeAndCache(3770, 118963, 6);
		}

		public static string GetString3771()
		{
			return Resources.StringTable.Cache[3771] ?? Resources.StringTable.DecodeAndCache(3771, 118969, 6);
		}

		public static string GetString3772()
		{
			return Resources.StringTable.Cache[3772] ?? Resources.StringTable.DecodeAndCache(3772, 118975, 65);
		}

		public static string GetString3773()
		{
			return Resources.StringTable.Cache[3773] ?? Resources.StringTable.DecodeAndCache(3773, 119040, 21);
		}

		public static string GetString3774()
		{
			return Resources.StringTable.Cache[3774] ?? Resources.StringTable.DecodeAndCache(3774, 119061, 22);
		}

		/// <summary>
		/// 119083 + 364 = 119447, the start of 3776.
		/// </summary>
		public static string GetString3775()
		{
			return Resources.StringTable.Cache[3775] ?? Resources.StringTable.DecodeAndCache(3775, 119083, 364);
		}

		public static string GetString3776()
		{
			return Resources.StringTable.Cache[3776] ?? Resources.StringTable.DecodeAndCache(3776, 119447, 54);
		}

		/// <summary>
		/// 119501 + 339 = 119840, the start of 3778.
		/// </summary>
		public static string GetString3777()
		{
			return Resources.StringTable.Cache[3777] ?? Resources.StringTable.DecodeAndCache(3777, 119501, 339);
		}

		public static string GetString3778()
		{
			return Resources.StringTable.Cache[3778] ?? Resources.StringTable.DecodeAndCache(3778, 119840, 45);
		}

		public static string GetString3779()
		{
			return Resources.StringTable.Cache[3779] ?? Resources.StringTable.DecodeAndCache(3779, 119885, 46);
		}

		public static string GetString3780()
		{
			return Resources.StringTable.Cache[3780] ?? Resources.StringTable.DecodeAndCache(3780, 119931, 27);
		}

		public static string GetString3781()
		{
			return Resources.StringTable.Cache[3781] ?? Resources.StringTable.DecodeAndCache(3781, 119958, 39);
		}

		public static string GetString3782()
		{
			return Resources.StringTable.Cache[3782] ?? Resources.StringTable.DecodeAndCache(3782, 119997, 138);
		}

		public static string GetString3783()
		{
			return Resources.StringTable.Cache[3783] ?? Resources.StringTable.DecodeAndCache(3783, 120135, 30);
		}

		public static string GetString3784()
		{
			return Resources.StringTable.Cache[3784] ?? Resources.StringTable.DecodeAndCache(3784, 120165, 20);
		}

		public static string GetString3785()
		{
			return Resources.StringTable.Cache[3785] ?? Resources.StringTable.DecodeAndCache(3785, 120185, 70);
		}

		public static string GetString3786()
		{
			return Resources.StringTable.Cache[3786] ?? Resources.StringTable.DecodeAndCache(3786, 120255, 90);
		}

		public static string GetString3787()
		{
			return Resources.StringTable.Cache[3787] ?? Resources.StringTable.DecodeAndCache(3787, 120345, 14);
		}

		public static string GetString3788()
		{
			return Resources.StringTable.Cache[3788] ?? Resources.StringTable.DecodeAndCache(3788, 120359, 16);
		}

		public static string GetString3789()
		{
			return Resources.StringTable.Cache[3789] ?? Resources.StringTable.DecodeAndCache(3789, 120375, 167);
		}

		/// <summary>
		/// 120542 + 224 = 120766, the start of 3791.
		/// </summary>
		public static string GetString3790()
		{
			return Resources.StringTable.Cache[3790] ?? Resources.StringTable.DecodeAndCache(3790, 120542, 224);
		}

		public static string GetString3791()
		{
			return Resources.StringTable.Cache[3791] ?? Resources.StringTable.DecodeAndCache(3791, 120766, 19);
		}

		public static string GetString3792()
		{
			return Resources.StringTable.Cache[3792] ?? Resources.StringTable.DecodeAndCache(3792, 120785, 113);
		}

		public static string GetString3793()
		{
			return Resources.StringTable.Cache[3793] ?? Resources.StringTable.DecodeAndCache(3793, 120898, 54);
		}

		public static string GetString3794()
		{
			return Resources.StringTable.Cache[3794] ?? Resources.StringTable.DecodeAndCache(3794, 120952, 21);
		}

		public static string GetString3795()
		{
			return Resources.StringTable.Cache[3795] ?? Resources.StringTable.DecodeAndCache(3795, 120973, 52);
		}

		/// <summary>
		/// 121025 + 382 = 121407, the start of 3797.
		/// </summary>
		public static string GetString3796()
		{
			return Resources.StringTable.Cache[3796] ?? Resources.StringTable.DecodeAndCache(3796, 121025, 382);
		}

		public static string GetString3797()
		{
			return Resources.StringTable.Cache[3797] ?? Resources.StringTable.DecodeAndCache(3797, 121407, 16);
		}

		public static string GetString3798()
		{
			return Resources.StringTable.Cache[3798] ?? Resources.StringTable.DecodeAndCache(3798, 121423, 43);
		}

		public static string GetString3799()
		{
			return Resources.StringTable.Cache[3799] ?? Resources.StringTable.DecodeAndCache(3799, 121466, 24);
		}

		public static string GetString3800()
		{
			return Resources.StringTable.Cache[3800] ?? Resources.StringTable.DecodeAndCache(3800, 121490, 13);
		}

		public static string GetString3801()
		{
			return Resources.StringTable.Cache[3801] ?? Resources.StringTable.DecodeAndCache(3801, 121503, 31);
		}

		public static string GetString3802()
		{
			return Resources.StringTable.Cache[3802] ?? Resources.StringTable.DecodeAndCache(3802, 121534, 197);
		}

		public static string GetString3803()
		{
			return Resources.StringTable.Cache[3803] ?? Resources.StringTable.DecodeAndCache(3803, 121731, 14);
		}

		public static string GetString3804()
		{
			return Resources.StringTable.Cache[3804] ?? Resources.StringTable.DecodeAndCache(3804, 121745, 10);
		}

		public static string GetString3805()
		{
			return Resources.StringTable.Cache[3805] ?? Resources.StringTable.DecodeAndCache(3805, 121755, 39);
		}

		public static string GetString3806()
		{
			return Resources.StringTable.Cache[3806] ?? Resources.StringTable.DecodeAndCache(3806, 121794, 15);
		}

		/// <summary>
		/// 121809 + 292 = 122101, the start of 3808.
		/// </summary>
		public static string GetString3807()
		{
			return Resources.StringTable.Cache[3807] ?? Resources.StringTable.DecodeAndCache(3807, 121809, 292);
		}

		public static string GetString3808()
		{
			return Resources.StringTable.Cache[3808] ?? Resources.StringTable.DecodeAndCache(3808, 122101, 28);
		}

		/// <summary>
		/// The longest entry here, 455 long: 122129 + 455 = 122584, which is where 3810 begins.
		/// </summary>
		public static string GetString3809()
		{
			return Resources.StringTable.Cache[3809] ?? Resources.StringTable.DecodeAndCache(3809, 122129, 455);
		}

		public static string GetString3810()
		{
			return Resources.StringTable.Cache[3810] ?? Resources.StringTable.DecodeAndCache(3810, 122584, 32);
		}

		public static string GetString3811()
		{
			return Resources.StringTable.Cache[3811] ?? Resources.StringTable.DecodeAndCache(3811, 122616, 152);
		}

		public static string GetString3812()
		{
			return Resources.StringTable.Cache[3812] ?? Resources.StringTable.DecodeAndCache(3812, 122768, 22);
		}

		/// <summary>
		/// 122790 + 349 = 123139, the start of 3814.
		/// </summary>
		public static string GetString3813()
		{
			return Resources.StringTable.Cache[3813] ?? Resources.StringTable.DecodeAndCache(3813, 122790, 349);
		}

		public static string GetString3814()
		{
			return Resources.StringTable.Cache[3814] ?? Resources.StringTable.DecodeAndCache(3814, 123139, 42);
		}

		public static string GetString3815()
		{
			return Resources.StringTable.Cache[3815] ?? Resources.StringTable.DecodeAndCache(3815, 123181, 6);
		}

		public static string GetString3816()
		{
			return Resources.StringTable.Cache[3816] ?? Resources.StringTable.DecodeAndCache(3816, 123187, 51);
		}

		public static string GetString3817()
		{
			return Resources.StringTable.Cache[3817] ?? Resources.StringTable.DecodeAndCache(3817, 123238, 27);
		}

		public static string GetString3818()
		{
			return Resources.StringTable.Cache[3818] ?? Resources.StringTable.DecodeAndCache(3818, 123265, 11);
		}

		public static string GetString3819()
		{
			return Resources.StringTable.Cache[3819] ?? Resources.StringTable.DecodeAndCache(3819, 123276, 15);
		}

		public static string GetString3820()
		{
			return Resources.StringTable.Cache[3820] ?? Resources.StringTable.DecodeAndCache(3820, 123291, 20);
		}

		public static string GetString3821()
		{
			return Resources.StringTable.Cache[3821] ?? Resources.StringTable.DecodeAndCache(3821, 123311, 34);
		}

		public static string GetString3822()
		{
			return Resources.StringTable.Cache[3822] ?? Resources.StringTable.DecodeAndCache(3822, 123345, 16);
		}

		/// <summary>
		/// 3823 and 3826 are each 3 long (123361 and 123424). Each is followed by an entry of
		/// length 45.
		/// </summary>
		public static string GetString3823()
		{
			return Resources.StringTable.Cache[3823] ?? Resources.StringTable.DecodeAndCache(3823, 123361, 3);
		}

		public static string GetString3824()
		{
			return Resources.StringTable.Cache[3824] ?? Resources.StringTable.DecodeAndCache(3824, 123364, 45);
		}

		public static string GetString3825()
		{
			return Resources.StringTable.Cache[3825] ?? Resources.StringTable.DecodeAndCache(3825, 123409, 15);
		}

		public static string GetString3826()
		{
			return Resources.StringTable.Cache[3826] ?? Resources.StringTable.DecodeAndCache(3826, 123424, 3);
		}

		public static string GetString3827()
		{
			return Resources.StringTable.Cache[3827] ?? Resources.StringTable.DecodeAndCache(3827, 123427, 45);
		}

		public static string GetString3828()
		{
			return Resources.StringTable.Cache[3828] ?? Resources.StringTable.DecodeAndCache(3828, 123472, 21);
		}

		public static string GetString3829()
		{
			return Resources.StringTable.Cache[3829] ?? Resources.StringTable.DecodeAndCache(3829, 123493, 33);
		}

		public static string GetString3830()
		{
			return Resources.StringTable.Cache[3830] ?? Resources.StringTable.DecodeAndCache(3830, 123526, 17);
		}

		public static string GetString3831()
		{
			return Resources.StringTable.Cache[3831] ?? Resources.StringTable.DecodeAndCache(3831, 123543, 27);
		}

		public static string GetString3832()
		{
			return Resources.StringTable.Cache[3832] ?? Resources.StringTable.DecodeAndCache(3832, 123570, 11);
		}

		public static string GetString3833()
		{
			return Resources.StringTable.Cache[3833] ?? Resources.StringTable.DecodeAndCache(3833, 123581, 16);
		}

		public static string GetString3834()
		{
			return Resources.StringTable.Cache[3834] ?? Resources.StringTable.DecodeAndCache(3834, 123597, 14);
		}

		public static string GetString3835()
		{
			return Resources.StringTable.Cache[3835] ?? Resources.StringTable.DecodeAndCache(3835, 123611, 14);
		}

		public static string GetString3836()
		{
			return Resources.StringTable.Cache[3836] ?? Resources.StringTable.DecodeAndCache(3836, 123625, 10);
		}

		public static string GetString3837()
		{
			return Resources.StringTable.Cache[3837] ?? Resources.StringTable.DecodeAndCache(3837, 123635, 20);
		}

		public static string GetString3838()
		{
			return Resources.StringTable.Cache[3838] ?? Resources.StringTable.DecodeAndCache(3838, 123655, 19);
		}

		public static string GetString3839()
		{
			return Resources.StringTable.Cache[3839] ?? Resources.StringTable.DecodeAndCache(3839, 123674, 24);
		}

		public static string GetString3840()
		{
			return Resources.StringTable.Cache[3840] ?? Resources.StringTable.DecodeAndCache(3840, 123698, 22);
		}

		public static string GetString3841()
		{
			return Resources.StringTable.Cache[3841] ?? Resources.StringTable.DecodeAndCache(3841, 123720, 21);
		}

		public static string GetString3842()
		{
			return Resources.StringTable.Cache[3842] ?? Resources.StringTable.DecodeAndCache(3842, 123741, 13);
		}

		public static string GetString3843()
		{
			return Resources.StringTable.Cache[3843] ?? Resources.StringTable.DecodeAndCache(3843, 123754, 15);
		}

		public static string GetString3844()
		{
			return Resources.StringTable.Cache[3844] ?? Resources.StringTable.DecodeAndCache(3844, 123769, 18);
		}

		public static string GetString3845()
		{
			return Resources.StringTable.Cache[3845] ?? Resources.StringTable.DecodeAndCache(3845, 123787, 6);
		}

		public static string GetString3846()
		{
			return Resources.StringTable.Cache[3846] ?? Resources.StringTable.DecodeAndCache(3846, 123793, 25);
		}

		public static string GetString3847()
		{
			return Resources.StringTable.Cache[3847] ?? Resources.StringTable.DecodeAndCache(3847, 123818, 40);
		}

		public static string GetString3848()
		{
			return Resources.StringTable.Cache[3848] ?? Resources.StringTable.DecodeAndCache(3848, 123858, 25);
		}

		public static string GetString3849()
		{
			return Resources.StringTable.Cache[3849] ?? Resources.StringTable.DecodeAndCache(3849, 123883, 34);
		}

		public static string GetString3850()
		{
			return Resources.StringTable.Cache[3850] ?? Resources.StringTable.DecodeAndCache(3850, 123917, 37);
		}

		public static string GetString3851()
		{
			return Resources.StringTable.Cache[3851] ?? Resources.StringTable.DecodeAndCache(3851, 123954, 30);
		}

		public static string GetString3852()
		{
			return Resources.StringTable.Cache[3852] ?? Resources.StringTable.DecodeAndCache(3852, 123984, 46);
		}

		public static string GetString3853()
		{
			return Resources.StringTable.Cache[3853] ?? Resources.StringTable.DecodeAndCache(3853, 124030, 21);
		}

		public static string GetString3854()
		{
			return Resources.StringTable.Cache[3854] ?? Resources.StringTable.DecodeAndCache(3854, 124051, 28);
		}

		public static string GetString3855()
		{
			return Resources.StringTable.Cache[3855] ?? Resources.StringTable.DecodeAndCache(3855, 124079, 46);
		}

		public static string GetString3856()
		{
			return Resources.StringTable.Cache[3856] ?? Resources.StringTable.DecodeAndCache(3856, 124125, 49);
		}

		public static string GetString3857()
		{
			return Resources.StringTable.Cache[3857] ?? Resources.StringTable.DecodeAndCache(3857, 124174, 33);
		}

		public static string GetString3858()
		{
			return Resources.StringTable.Cache[3858] ?? Resources.StringTable.DecodeAndCache(3858, 124207, 55);
		}

		public static string GetString3859()
		{
			return Resources.StringTable.Cache[3859] ?? Resources.StringTable.DecodeAndCache(3859, 124262, 46);
		}

		public static string GetString3860()
		{
			return Resources.StringTable.Cache[3860] ?? Resources.StringTable.DecodeAndCache(3860, 124308, 14);
		}

		public static string GetString3861()
		{
			return Resources.StringTable.Cache[3861] ?? Resources.StringTable.DecodeAndCache(3861, 124322, 27);
		}

		public static string GetString3862()
		{
			return Resources.StringTable.Cache[3862] ?? Resources.StringTable.DecodeAndCache(3862, 124349, 15);
		}

		public static string GetString3863()
		{
			return Resources.StringTable.Cache[3863] ?? Resources.StringTable.DecodeAndCache(3863, 124364, 13);
		}

		public static string GetString3864()
		{
			return Resources.StringTable.Cache[3864] ?? Resources.StringTable.DecodeAndCache(3864, 124377, 18);
		}

		public static string GetString3865()
		{
			return Resources.StringTable.Cache[3865] ?? Resources.StringTable.DecodeAndCache(3865, 124395, 21);
		}

		public static string GetString3866()
		{
			return Resources.StringTable.Cache[3866] ?? Resources.StringTable.DecodeAndCache(3866, 124416, 13);
		}

		public static string GetString3867()
		{
			return Resources.StringTable.Cache[3867] ?? Resources.StringTable.DecodeAndCache(3867, 124429, 11);
		}

		public static string GetString3868()
		{
			return Resources.StringTable.Cache[3868] ?? Resources.StringTable.DecodeAndCache(3868, 124440, 9);
		}

		public static string GetString3869()
		{
			return Resources.StringTable.Cache[3869] ?? Resources.StringTable.DecodeAndCache(3869, 124449, 10);
		}

		public static string GetString3870()
		{
			return Resources.StringTable.Cache[3870] ?? Resources.StringTable.DecodeAndCache(3870, 124459, 13);
		}

		public static string GetString3871()
		{
			return Resources.StringTable.Cache[3871] ?? Resources.StringTable.DecodeAndCache(3871, 124472, 15);
		}

		public static string GetString3872()
		{
			return Resources.StringTable.Cache[3872] ?? Resources.StringTable.DecodeAndCache(3872, 124487, 15);
		}

		public static string GetString3873()
		{
			return Resources.StringTable.Cache[3873] ?? Resources.StringTable.DecodeAndCache(3873, 124502, 9);
		}

		public static string GetString3874()
		{
			return Resources.StringTable.Cache[3874] ?? Resources.StringTable.DecodeAndCache(3874, 124511, 6);
		}

		public static string GetString3875()
		{
			return Resources.StringTable.Cache[3875] ?? Resources.StringTable.DecodeAndCache(3875, 124517, 14);
		}

		public static string GetString3876()
		{
			return Resources.StringTable.Cache[3876] ?? Resources.StringTable.DecodeAndCache(3876, 124531, 12);
		}

		public static string GetString3877()
		{
			return Resources.StringTable.Cache[3877] ?? Resources.StringTable.DecodeAndCache(3877, 124543, 15);
		}

		public static string GetString3878()
		{
			return Resources.StringTable.Cache[3878] ?? Resources.StringTable.DecodeAndCache(3878, 124558, 9);
		}

		public static string GetString3879()
		{
			return Resources.StringTable.Cache[3879] ?? Resources.StringTable.DecodeAndCache(3879, 124567, 21);
		}

		public static string GetString3880()
		{
			return Resources.StringTable.Cache[3880] ?? Resources.StringTable.DecodeAndCache(3880, 124588, 21);
		}

		public static string GetString3881()
		{
			return Resources.StringTable.Cache[3881] ?? Resources.StringTable.DecodeAndCache(3881, 124609, 42);
		}

		public static string GetString3882()
		{
			return Resources.StringTable.Cache[3882] ?? Resources.StringTable.DecodeAndCache(3882, 124651, 42);
		}

		public static string GetString3883()
		{
			return Resources.StringTable.Cache[3883] ?? Resources.StringTable.DecodeAndCache(3883, 124693, 15);
		}

		public static string GetString3884()
		{
			return Resources.StringTable.Cache[3884] ?? Resources.StringTable.DecodeAndCache(3884, 124708, 28);
		}

		public static string GetString3885()
		{
			return Resources.StringTable.Cache[3885] ?? Resources.StringTable.DecodeAndCache(3885, 124736, 51);
		}

		public static string GetString3886()
		{
			return Resources.StringTable.Cache[3886] ?? Resources.StringTable.DecodeAndCache(3886, 124787, 20);
		}

		public static string GetString3887()
		{
			return Resources.StringTable.Cache[3887] ?? Resources.StringTable.DecodeAndCache(3887, 124807, 19);
		}

		public static string GetString3888()
		{
			return Resources.StringTable.Cache[3888] ?? Resources.StringTable.DecodeAndCache(3888, 124826, 66);
		}

		public static string GetString3889()
		{
			return Resources.StringTable.Cache[3889] ?? Resources.StringTable.DecodeAndCache(3889, 124892, 14);
		}

		public static string GetString3890()
		{
			return Resources.StringTable.Cache[3890] ?? Resources.StringTable.DecodeAndCache(3890, 124906, 16);
		}

		public static string GetString3891()
		{
			return Resources.StringTable.Cache[3891] ?? Resources.StringTable.DecodeAndCache(3891, 124922, 88);
		}

		public static string GetString3892()
		{
			return Resources.StringTable.Cache[3892] ?? Resources.StringTable.DecodeAndCache(3892, 125010, 18);
		}

		public static string GetString3893()
		{
			return Resources.StringTable.Cache[3893] ?? Resources.StringTable.DecodeAndCache(3893, 125028, 22);
		}

		public static string GetString3894()
		{
			return Resources.StringTable.Cache[3894] ?? Resources.StringTable.DecodeAndCache(3894, 125050, 39);
		}

		public static string GetString3895()
		{
			return Resources.StringTable.Cache[3895] ?? Resources.StringTable.DecodeAndCache(3895, 125089, 16);
		}

		public static string GetString3896()
		{
			return Resources.StringTable.Cache[3896] ?? Resources.StringTable.DecodeAndCache(3896, 125105, 19);
		}

		public static string GetString3897()
		{
			return Resources.StringTable.Cache[3897] ?? Resources.StringTable.DecodeAndCache(3897, 125124, 63);
		}

		public static string GetString3898()
		{
			return Resources.StringTable.Cache[3898] ?? Resources.StringTable.DecodeAndCache(3898, 125187, 15);
		}

		/// <summary>
		/// 3898, 3899 and 3900 each have length 15, so their starts step by 15: 125187, 125202,
		/// 125217.
		/// </summary>
		public static string GetString3899()
		{
			return Resources.StringTable.Cache[3899] ?? Resources.StringTable.DecodeAndCache(3899, 125202, 15);
		}

		public static string GetString3900()
		{
			return Resources.StringTable.Cache[3900] ?? Resources.StringTable.DecodeAndCache(3900, 125217, 15);
		}

		public static string GetString3901()
		{
			return Resources.StringTable.Cache[3901] ?? Resources.StringTable.DecodeAndCache(3901, 125232, 21);
		}

		public static string GetString3902()
		{
			return Resources.StringTable.Cache[3902] ?? Resources.StringTable.DecodeAndCache(3902, 125253, 14);
		}

		public static string GetString3903()
		{
			return Resources.StringTable.Cache[3903] ?? Resources.StringTable.DecodeAndCache(3903, 125267, 81);
		}

		public static string GetString3904()
		{
			return Resources.StringTable.Cache[3904] ?? Resources.StringTable.DecodeAndCache(3904, 125348, 25);
		}

		public static string GetString3905()
		{
			return Resources.StringTable.Cache[3905] ?? Resources.StringTable.DecodeAndCache(3905, 125373, 34);
		}

		public static string GetString3906()
		{
			return Resources.StringTable.Cache[3906] ?? Resources.StringTable.DecodeAndCache(3906, 125407, 27);
		}

		public static string GetString3907()
		{
			return Resources.StringTable.Cache[3907] ?? Resources.StringTable.DecodeAndCache(3907, 125434, 34);
		}

		public static string GetString3908()
		{
			return Resources.StringTable.Cache[3908] ?? Resources.StringTable.DecodeAndCache(3908, 125468, 25);
		}

		public static string GetString3909()
		{
			return Resources.StringTable.Cache[3909] ?? Resources.StringTable.DecodeAndCache(3909, 125493, 31);
		}

		public static string GetString3910()
		{
			return Resources.StringTable.Cache[3910] ?? Resources.StringTable.DecodeAndCache(3910, 125524, 27);
		}

		public static string GetString3911()
		{
			return Resources.StringTable.Cache[3911] ?? Resources.StringTable.DecodeAndCache(3911, 125551, 37);
		}

		public static string GetString3912()
		{
			return Resources.StringTable.Cache[3912] ?? Resources.StringTable.DecodeAndCache(3912, 125588, 23);
		}

		public static string GetString3913()
		{
			return Resources.StringTable.Cache[3913] ?? Resources.StringTable.DecodeAndCache(3913, 125611, 28);
		}

		public static string GetString3914()
		{
			return Resources.StringTable.Cache[3914] ?? Resources.StringTable.DecodeAndCache(3914, 125639, 29);
		}

		public static string GetString3915()
		{
			return Resources.StringTable.Cache[3915] ?? Resources.StringTable.DecodeAndCache(3915, 125668, 34);
		}

		public static string GetString3916()
		{
			return Resources.StringTable.Cache[3916] ?? Resources.StringTable.DecodeAndCache(3916, 125702, 24);
		}

		public static string GetString3917()
		{
			return Resources.StringTable.Cache[3917] ?? Resources.StringTable.DecodeAndCache(3917, 125726, 43);
		}

		public static string GetString3918()
		{
			return Resources.StringTable.Cache[3918] ?? Resources.StringTable.DecodeAndCache(3918, 125769, 27);
		}

		public static string GetString3919()
		{
			return Resources.StringTable.Cache[3919] ?? Resources.StringTable.DecodeAndCache(3919, 125796, 37);
		}

		public static string GetString3920()
		{
			return Resources.StringTable.Cache[3920] ?? Resources.StringTable.DecodeAndCache(3920, 125833, 24);
		}

		public static string GetString3921()
		{
			return Resources.StringTable.Cache[3921] ?? Resources.StringTable.DecodeAndCache(3921, 125857, 49);
		}

		public static string GetString3922()
		{
			return Resources.StringTable.Cache[3922] ?? Resources.StringTable.DecodeAndCache(3922, 125906, 26);
		}

		public static string GetString3923()
		{
			return Resources.StringTable.Cache[3923] ?? Resources.StringTable.DecodeAndCache(3923, 125932, 49);
		}

		public static string GetString3924()
		{
			return Resources.StringTable.Cache[3924] ?? Resources.StringTable.DecodeAndCache(3924, 125981, 18);
		}

		public static string GetString3925()
		{
			return Resources.StringTable.Cache[3925] ?? Resources.StringTable.DecodeAndCache(3925, 125999, 22);
		}

		/// <summary>
		/// 126021 + 236 = 126257, the start of 3927.
		/// </summary>
		public static string GetString3926()
		{
			return Resources.StringTable.Cache[3926] ?? Resources.StringTable.DecodeAndCache(3926, 126021, 236);
		}

		public static string GetString3927()
		{
			return Resources.StringTable.Cache[3927] ?? Resources.StringTable.DecodeAndCache(3927, 126257, 15);
		}

		public static string GetString3928()
		{
			return Resources.StringTable.Cache[3928] ?? Resources.StringTable.DecodeAndCache(3928, 126272, 25);
		}

		public static string GetString3929()
		{
			return Resources.StringTable.Cache[3929] ?? Resources.StringTable.DecodeAndCache(3929, 126297, 45);
		}

		public static string GetString3930()
		{
			return Resources.StringTable.Cache[3930] ?? Resources.StringTable.DecodeAndCache(3930, 126342, 13);
		}

		public static string GetString3931()
		{
			return Resources.StringTable.Cache[3931] ?? Resources.StringTable.DecodeAndCache(3931, 126355, 25);
		}

		/// <summary>
		/// This is the highest index used here, so Cache must have at least 3933 slots for these
		/// lookups. The entry spans 126380 to 126380 + 45 = 126425. An entry placed directly after
		/// it in the same packed data would start at 126425.
		/// </summary>
		public static string GetString3932()
		{
			return Resources.StringTable.Cache[3932] ?? Resources.StringTable.DecodeAndCache(3932, 126380, 45);
		}
	}
}
