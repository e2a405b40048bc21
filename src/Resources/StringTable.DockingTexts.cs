namespace Resources
{
  internal partial class StringTable
  {
    /// <summary>
    /// Returns entry 4633. Only a null cache slot leads to decoding. Any non-null cached value is
    /// returned as it is, without looking at the offset or length again.
    /// </summary>
    public static string GetString4633()
    {
      // The three arguments are the entry number, the start offset and the length. The entry
      // number is both the cache key and the first argument to DecodeAndCache, so the two must
      // stay equal or the decoded text will be stored under a different slot than the one read
      // here.
      return StringTable.Cache[4633] ?? StringTable.DecodeAndCache(4633, 142083, 56);
    }

    /// <summary>
    /// The cache read and DecodeAndCache are separate steps here. Two callers that both find slot
    /// 4634 empty will each call DecodeAndCache, and nothing in this method stops that.
    /// </summary>
    public static string GetString4634()
    {
      // Entries sit back to back in the stored data. Each start offset is the previous start plus
      // the previous length, for example 142083 + 56 = 142139 here. If a length changes, every
      // later offset in this file has to move by the same amount.
      return StringTable.Cache[4634] ?? StringTable.DecodeAndCache(4634, 142139, 17);
    }

    public static string GetString4635()
    {
      // Worked check of the packing: 142139 + 17 = 142156. The entry numbers also run without
      // gaps, one per accessor.
      return StringTable.Cache[4635] ?? StringTable.DecodeAndCache(4635, 142156, 9);
    }

    public static string GetString4636()
    {
      return StringTable.Cache[4636] ?? StringTable.DecodeAndCache(4636, 142165, 14);
    }

    public static string GetString4637()
    {
      return StringTable.Cache[4637] ?? StringTable.DecodeAndCache(4637, 142179, 42);
    }

    public static string GetString4638()
    {
      return StringTable.Cache[4638] ?? StringTable.DecodeAndCache(4638, 142221, 99);
    }

    public static string GetString4639()
    {
      return StringTable.Cache[4639] ?? StringTable.DecodeAndCache(4639, 142320, 16);
    }

    public static string GetString4640()
    {
      return StringTable.Cache[4640] ?? StringTable.DecodeAndCache(4640, 142336, 15);
    }

    public static string GetString4641()
    {
      return StringTable.Cache[4641] ?? StringTable.DecodeAndCache(4641, 142351, 56);
    }

    public static string GetString4642()
    {
      return StringTable.Cache[4642] ?? StringTable.DecodeAndCache(4642, 142407, 17);
    }

    public static string GetString4643()
    {
      return StringTable.Cache[4643] ?? StringTable.DecodeAndCache(4643, 142424, 19);
    }

    public static string GetString4644()
    {
      return StringTable.Cache[4644] ?? StringTable.DecodeAndCache(4644, 142443, 14);
    }

    public static string GetString4645()
    {
      return StringTable.Cache[4645] ?? StringTable.DecodeAndCache(4645, 142457, 116);
    }

    public static string GetString4646()
    {
      // A 187-unit entry. 142573 + 187 = 142760, where entry 4647 starts.
      return StringTable.Cache[4646] ?? StringTable.DecodeAndCache(4646, 142573, 187);
    }

    public static string GetString4647()
    {
      return StringTable.Cache[4647] ?? StringTable.DecodeAndCache(4647, 142760, 14);
    }

    public static string GetString4648()
    {
      return StringTable.Cache[4648] ?? StringTable.DecodeAndCache(4648, 142774, 62);
    }

    public static string GetString4649()
    {
      return StringTable.Cache[4649] ?? StringTable.DecodeAndCache(4649, 142836, 181);
    }

    public static string GetString4650()
    {
      return StringTable.Cache[4650] ?? StringTable.DecodeAndCache(4650, 143017, 15);
    }

    public static string GetString4651()
    {
      return StringTable.Cache[4651] ?? StringTable.DecodeAndCache(4651, 143032, 62);
    }

    public static string GetString4652()
    {
      return StringTable.Cache[4652] ?? StringTable.DecodeAndCache(4652, 143094, 183);
    }

    public static string GetString4653()
    {
      return StringTable.Cache[4653] ?? StringTable.DecodeAndCache(4653, 143277, 17);
    }

    public static string GetString4654()
    {
      return StringTable.Cache[4654] ?? StringTable.DecodeAndCache(4654, 143294, 31);
    }

    public static string GetString4655()
    {
      return StringTable.Cache[4655] ?? StringTable.DecodeAndCache(4655, 143325, 39);
    }

    public static string GetString4656()
    {
      return StringTable.Cache[4656] ?? StringTable.DecodeAndCache(4656, 143364, 16);
    }

    public static string GetString4657()
    {
      return StringTable.Cache[4657] ?? StringTable.DecodeAndCache(4657, 143380, 36);
    }

    public static string GetString4658()
    {
      return StringTable.Cache[4658] ?? StringTable.DecodeAndCache(4658, 143416, 20);
    }

    public static string GetString4659()
    {
      return StringTable.Cache[4659] ?? StringTable.DecodeAndCache(4659, 143436, 25);
    }

    public static string GetString4660()
    {
      return StringTable.Cache[4660] ?? StringTable.DecodeAndCache(4660, 143461, 18);
    }

    public static string GetString4661()
    {
      return StringTable.Cache[4661] ?? StringTable.DecodeAndCache(4661, 143479, 24);
    }

    public static string GetString4662()
    {
      return StringTable.Cache[4662] ?? StringTable.DecodeAndCache(4662, 143503, 9);
    }

    public static string GetString4663()
    {
      return StringTable.Cache[4663] ?? StringTable.DecodeAndCache(4663, 143512, 25);
    }

    public static string GetString4664()
    {
      return StringTable.Cache[4664] ?? StringTable.DecodeAndCache(4664, 143537, 27);
    }

    public static string GetString4665()
    {
      return StringTable.Cache[4665] ?? StringTable.DecodeAndCache(4665, 143564, 22);
    }

    public static string GetString4666()
    {
      return StringTable.Cache[4666] ?? StringTable.DecodeAndCache(4666, 143586, 30);
    }

    public static string GetString4667()
    {
      return StringTable.Cache[4667] ?? StringTable.DecodeAndCache(4667, 143616, 16);
    }

    public static string GetString4668()
    {
      return StringTable.Cache[4668] ?? StringTable.DecodeAndCache(4668, 143632, 19);
    }

    public static string GetString4669()
    {
      return StringTable.Cache[4669] ?? StringTable.DecodeAndCache(4669, 143651, 31);
    }

    public static string GetString4670()
    {
      return StringTable.Cache[4670] ?? StringTable.DecodeAndCache(4670, 143682, 35);
    }

    public static string GetString4671()
    {
      return StringTable.Cache[4671] ?? StringTable.DecodeAndCache(4671, 143717, 16);
    }

    public static string GetString4672()
    {
      return StringTable.Cache[4672] ?? StringTable.DecodeAndCache(4672, 143733, 24);
    }

    public static string GetString4673()
    {
      return StringTable.Cache[4673] ?? StringTable.DecodeAndCache(4673, 143757, 40);
    }

    public static string GetString4674()
    {
      return StringTable.Cache[4674] ?? StringTable.DecodeAndCache(4674, 143797, 31);
    }

    public static string GetString4675()
    {
      return StringTable.Cache[4675] ?? StringTable.DecodeAndCache(4675, 143828, 23);
    }

    public static string GetString4676()
    {
      return StringTable.Cache[4676] ?? StringTable.DecodeAndCache(4676, 143851, 25);
    }

    public static string GetString4677()
    {
      return StringTable.Cache[4677] ?? StringTable.DecodeAndCache(4677, 143876, 25);
    }

    public static string GetString4678()
    {
      return StringTable.Cache[4678] ?? StringTable.DecodeAndCache(4678, 143901, 34);
    }

    public static string GetString4679()
    {
      return StringTable.Cache[4679] ?? StringTable.DecodeAndCache(4679, 143935, 21);
    }

    public static string GetString4680()
    {
      return StringTable.Cache[4680] ?? StringTable.DecodeAndCache(4680, 143956, 26);
    }

    public static string GetString4681()
    {
      return StringTable.Cache[4681] ?? StringTable.DecodeAndCache(4681, 143982, 24);
    }

    public static string GetString4682()
    {
      return StringTable.Cache[4682] ?? StringTable.DecodeAndCache(4682, 144006, 32);
    }

    public static string GetString4683()
    {
      return StringTable.Cache[4683] ?? StringTable.DecodeAndCache(4683, 144038, 33);
    }

    public static string GetString4684()
    {
      return StringTable.Cache[4684] ?? StringTable.DecodeAndCache(4684, 144071, 26);
    }

    public static string GetString4685()
    {
      return StringTable.Cache[4685] ?? StringTable.DecodeAndCache(4685, 144097, 29);
    }

    public static string GetString4686()
    {
      return StringTable.Cache[4686] ?? StringTable.DecodeAndCache(4686, 144126, 27);
    }

    public static string GetString4687()
    {
      return StringTable.Cache[4687] ?? StringTable.DecodeAndCache(4687, 144153, 41);
    }

    public static string GetString4688()
    {
      return StringTable.Cache[4688] ?? StringTable.DecodeAndCache(4688, 144194, 9);
    }

    public static string GetString4689()
    {
      return StringTable.Cache[4689] ?? StringTable.DecodeAndCache(4689, 144203, 4);
    }

    public static string GetString4690()
    {
      return StringTable.Cache[4690] ?? StringTable.DecodeAndCache(4690, 144207, 5);
    }

    public static string GetString4691()
    {
      return StringTable.Cache[4691] ?? StringTable.DecodeAndCache(4691, 144212, 6);
    }

    public static string GetString4692()
    {
      return StringTable.Cache[4692] ?? StringTable.DecodeAndCache(4692, 144218, 4);
    }

    public static string GetString4693()
    {
      return StringTable.Cache[4693] ?? StringTable.DecodeAndCache(4693, 144222, 9);
    }

    public static string GetString4694()
    {
      return StringTable.Cache[4694] ?? StringTable.DecodeAndCache(4694, 144231, 10);
    }

    public static string GetString4695()
    {
      return StringTable.Cache[4695] ?? StringTable.DecodeAndCache(4695, 144241, 4);
    }

    public static string GetString4696()
    {
      return StringTable.Cache[4696] ?? StringTable.DecodeAndCache(4696, 144245, 4);
    }

    public static string GetString4697()
    {
      // A three-unit entry. 144249 + 3 = 144252.
      return StringTable.Cache[4697] ?? StringTable.DecodeAndCache(4697, 144249, 3);
    }

    public static string GetString4698()
    {
      return StringTable.Cache[4698] ?? StringTable.DecodeAndCache(4698, 144252, 6);
    }

    public static string GetString4699()
    {
      return StringTable.Cache[4699] ?? StringTable.DecodeAndCache(4699, 144258, 4);
    }

    public static string GetString4700()
    {
      return StringTable.Cache[4700] ?? StringTable.DecodeAndCache(4700, 144262, 5);
    }

    public static string GetString4701()
    {
      return StringTable.Cache[4701] ?? StringTable.DecodeAndCache(4701, 144267, 5);
    }

    public static string GetString4702()
    {
      return StringTable.Cache[4702] ?? StringTable.DecodeAndCache(4702, 144272, 4);
    }

    public static string GetString4703()
    {
      // A length of 1 still advances the offset: 144276 + 1 = 144277, where the next entry starts.
      return StringTable.Cache[4703] ?? StringTable.DecodeAndCache(4703, 144276, 1);
    }

    public static string GetString4704()
    {
      // Starts right after the one-unit entry 4703 and is itself one unit long, so entry 4705
      // starts at 144278.
      return StringTable.Cache[4704] ?? StringTable.DecodeAndCache(4704, 144277, 1);
    }

    public static string GetString4705()
    {
      return StringTable.Cache[4705] ?? StringTable.DecodeAndCache(4705, 144278, 23);
    }

    public static string GetString4706()
    {
      return StringTable.Cache[4706] ?? StringTable.DecodeAndCache(4706, 144301, 9);
    }

    public static string GetString4707()
    {
      return StringTable.Cache[4707] ?? StringTable.DecodeAndCache(4707, 144310, 35);
    }

    public static string GetString4708()
    {
      return StringTable.Cache[4708] ?? StringTable.DecodeAndCache(4708, 144345, 36);
    }

    public static string GetString4709()
    {
      return StringTable.Cache[4709] ?? StringTable.DecodeAndCache(4709, 144381, 38);
    }

    public static string GetString4710()
    {
      return StringTable.Cache[4710] ?? StringTable.DecodeAndCache(4710, 144419, 36);
    }

    public static string GetString4711()
    {
      return StringTable.Cache[4711] ?? StringTable.DecodeAndCache(4711, 144455, 35);
    }

    public static string GetString4712()
    {
      return StringTable.Cache[4712] ?? StringTable.DecodeAndCache(4712, 144490, 37);
    }

    public static string GetString4713()
    {
      return StringTable.Cache[4713] ?? StringTable.DecodeAndCache(4713, 144527, 38);
    }

    public static string GetString4714()
    {
      return StringTable.Cache[4714] ?? StringTable.DecodeAndCache(4714, 144565, 11);
    }

    public static string GetString4715()
    {
      return StringTable.Cache[4715] ?? StringTable.DecodeAndCache(4715, 144576, 19);
    }

    public static string GetString4716()
    {
      return StringTable.Cache[4716] ?? StringTable.DecodeAndCache(4716, 144595, 6);
    }

    public static string GetString4717()
    {
      return StringTable.Cache[4717] ?? StringTable.DecodeAndCache(4717, 144601, 5);
    }

    public static string GetString4718()
    {
      return StringTable.Cache[4718] ?? StringTable.DecodeAndCache(4718, 144606, 11);
    }

    public static string GetString4719()
    {
      return StringTable.Cache[4719] ?? StringTable.DecodeAndCache(4719, 144617, 7);
    }

    public static string GetString4720()
    {
      return StringTable.Cache[4720] ?? StringTable.DecodeAndCache(4720, 144624, 23);
    }

    public static string GetString4721()
    {
      return StringTable.Cache[4721] ?? StringTable.DecodeAndCache(4721, 144647, 28);
    }

    public static string GetString4722()
    {
      return StringTable.Cache[4722] ?? StringTable.DecodeAndCache(4722, 144675, 34);
    }

    public static string GetString4723()
    {
      return StringTable.Cache[4723] ?? StringTable.DecodeAndCache(4723, 144709, 9);
    }

    public static string GetString4724()
    {
      return StringTable.Cache[4724] ?? StringTable.DecodeAndCache(4724, 144718, 23);
    }

    public static string GetString4725()
    {
      return StringTable.Cache[4725] ?? StringTable.DecodeAndCache(4725, 144741, 5);
    }

    public static string GetString4726()
    {
      return StringTable.Cache[4726] ?? StringTable.DecodeAndCache(4726, 144746, 5);
    }

    public static string GetString4727()
    {
      return StringTable.Cache[4727] ?? StringTable.DecodeAndCache(4727, 144751, 24);
    }

    public static string GetString4728()
    {
      return StringTable.Cache[4728] ?? StringTable.DecodeAndCache(4728, 144775, 22);
    }

    public static string GetString4729()
    {
      return StringTable.Cache[4729] ?? StringTable.DecodeAndCache(4729, 144797, 4);
    }

    public static string GetString4730()
    {
      return StringTable.Cache[4730] ?? StringTable.DecodeAndCache(4730, 144801, 5);
    }

    public static string GetString4731()
    {
      return StringTable.Cache[4731] ?? StringTable.DecodeAndCache(4731, 144806, 36);
    }

    public static string GetString4732()
    {
      return StringTable.Cache[4732] ?? StringTable.DecodeAndCache(4732, 144842, 36);
    }

    public static string GetString4733()
    {
      return StringTable.Cache[4733] ?? StringTable.DecodeAndCache(4733, 144878, 30);
    }

    public static string GetString4734()
    {
      return StringTable.Cache[4734] ?? StringTable.DecodeAndCache(4734, 144908, 39);
    }

    public static string GetString4735()
    {
      return StringTable.Cache[4735] ?? StringTable.DecodeAndCache(4735, 144947, 48);
    }

    public static string GetString4736()
    {
      return StringTable.Cache[4736] ?? StringTable.DecodeAndCache(4736, 144995, 21);
    }

    public static string GetString4737()
    {
      return StringTable.Cache[4737] ?? StringTable.DecodeAndCache(4737, 145016, 24);
    }

    public static string GetString4738()
    {
      return StringTable.Cache[4738] ?? StringTable.DecodeAndCache(4738, 145040, 20);
    }

    public static string GetString4739()
    {
      return StringTable.Cache[4739] ?? StringTable.DecodeAndCache(4739, 145060, 24);
    }

    public static string GetString4740()
    {
      // One-unit entry at 145084. Entry 4741 follows at 145085.
      return StringTable.Cache[4740] ?? StringTable.DecodeAndCache(4740, 145084, 1);
    }

    public static string GetString4741()
    {
      // One-unit entry. It ends at 145086, where entry 4742 starts.
      return StringTable.Cache[4741] ?? StringTable.DecodeAndCache(4741, 145085, 1);
    }

    public static string GetString4742()
    {
      return StringTable.Cache[4742] ?? StringTable.DecodeAndCache(4742, 145086, 20);
    }

    public static string GetString4743()
    {
      return StringTable.Cache[4743] ?? StringTable.DecodeAndCache(4743, 145106, 22);
    }

    public static string GetString4744()
    {
      return StringTable.Cache[4744] ?? StringTable.DecodeAndCache(4744, 145128, 22);
    }

    public static string GetString4745()
    {
      return StringTable.Cache[4745] ?? StringTable.DecodeAndCache(4745, 145150, 24);
    }

    public static string GetString4746()
    {
      return StringTable.Cache[4746] ?? StringTable.DecodeAndCache(4746, 145174, 27);
    }

    public static string GetString4747()
    {
      return StringTable.Cache[4747] ?? StringTable.DecodeAndCache(4747, 145201, 23);
    }

    public static string GetString4748()
    {
      return StringTable.Cache[4748] ?? StringTable.DecodeAndCache(4748, 145224, 23);
    }

    public static string GetString4749()
    {
      return StringTable.Cache[4749] ?? StringTable.DecodeAndCache(4749, 145247, 32);
    }

    public static string GetString4750()
    {
      return StringTable.Cache[4750] ?? StringTable.DecodeAndCache(4750, 145279, 24);
    }

    public static string GetString4751()
    {
      return StringTable.Cache[4751] ?? StringTable.DecodeAndCache(4751, 145303, 36);
    }

    public static string GetString4752()
    {
      return StringTable.Cache[4752] ?? StringTable.DecodeAndCache(4752, 145339, 14);
    }

    public static string GetString4753()
    {
      return StringTable.Cache[4753] ?? StringTable.DecodeAndCache(4753, 145353, 10);
    }

    public static string GetString4754()
    {
      return StringTable.Cache[4754] ?? StringTable.DecodeAndCache(4754, 145363, 4);
    }

    public static string GetString4755()
    {
      return StringTable.Cache[4755] ?? StringTable.DecodeAndCache(4755, 145367, 60);
    }

    public static string GetString4756()
    {
      return StringTable.Cache[4756] ?? StringTable.DecodeAndCache(4756, 145427, 39);
    }

    public static string GetString4757()
    {
      return StringTable.Cache[4757] ?? StringTable.DecodeAndCache(4757, 145466, 33);
    }

    public static string GetString4758()
    {
      return StringTable.Cache[4758] ?? StringTable.DecodeAndCache(4758, 145499, 15);
    }

    public static string GetString4759()
    {
      return StringTable.Cache[4759] ?? StringTable.DecodeAndCache(4759, 145514, 33);
    }

    public static string GetString4760()
    {
      return StringTable.Cache[4760] ?? StringTable.DecodeAndCache(4760, 145547, 44);
    }

    public static string GetString4761()
    {
      return StringTable.Cache[4761] ?? StringTable.DecodeAndCache(4761, 145591, 33);
    }

    public static string GetString4762()
    {
      return StringTable.Cache[4762] ?? StringTable.DecodeAndCache(4762, 145624, 33);
    }

    public static string GetString4763()
    {
      return StringTable.Cache[4763] ?? StringTable.DecodeAndCache(4763, 145657, 28);
    }

    public static string GetString4764()
    {
      return StringTable.Cache[4764] ?? StringTable.DecodeAndCache(4764, 145685, 6);
    }

    public static string GetString4765()
    {
      return StringTable.Cache[4765] ?? StringTable.DecodeAndCache(4765, 145691, 9);
    }

    public static string GetString4766()
    {
      return StringTable.Cache[4766] ?? StringTable.DecodeAndCache(4766, 145700, 9);
    }

    public static string GetString4767()
    {
      return StringTable.Cache[4767] ?? StringTable.DecodeAndCache(4767, 145709, 6);
    }

    public static string GetString4768()
    {
      return StringTable.Cache[4768] ?? StringTable.DecodeAndCache(4768, 145715, 7);
    }

    public static string GetString4769()
    {
      return StringTable.Cache[4769] ?? StringTable.DecodeAndCache(4769, 145722, 7);
    }

    public static string GetString4770()
    {
      return StringTable.Cache[4770] ?? StringTable.DecodeAndCache(4770, 145729, 7);
    }

    public static string GetString4771()
    {
      return StringTable.Cache[4771] ?? StringTable.DecodeAndCache(4771, 145736, 15);
    }

    public static string GetString4772()
    {
      return StringTable.Cache[4772] ?? StringTable.DecodeAndCache(4772, 145751, 9);
    }

    public static string GetString4773()
    {
      return StringTable.Cache[4773] ?? StringTable.DecodeAndCache(4773, 145760, 15);
    }

    public static string GetString4774()
    {
      return StringTable.Cache[4774] ?? StringTable.DecodeAndCache(4774, 145775, 13);
    }

    public static string GetString4775()
    {
      return StringTable.Cache[4775] ?? StringTable.DecodeAndCache(4775, 145788, 12);
    }

    public static string GetString4776()
    {
      return StringTable.Cache[4776] ?? StringTable.DecodeAndCache(4776, 145800, 6);
    }

    public static string GetString4777()
    {
      return StringTable.Cache[4777] ?? StringTable.DecodeAndCache(4777, 145806, 12);
    }

    public static string GetString4778()
    {
      return StringTable.Cache[4778] ?? StringTable.DecodeAndCache(4778, 145818, 6);
    }

    public static string GetString4779()
    {
      // Entries 4776 to 4784 alternate between lengths 6 and 12, so their starts step by 6 and by
      // 12 in turn: 145800, 145806, 145818, 145824 and so on.
      return StringTable.Cache[4779] ?? StringTable.DecodeAndCache(4779, 145824, 12);
    }

    public static string GetString4780()
    {
      return StringTable.Cache[4780] ?? StringTable.DecodeAndCache(4780, 145836, 6);
    }

    public static string GetString4781()
    {
      return StringTable.Cache[4781] ?? StringTable.DecodeAndCache(4781, 145842, 12);
    }

    public static string GetString4782()
    {
      return StringTable.Cache[4782] ?? StringTable.DecodeAndCache(4782, 145854, 6);
    }

    public static string GetString4783()
    {
      return StringTable.Cache[4783] ?? StringTable.DecodeAndCache(4783, 145860, 12);
    }

    public static string GetString4784()
    {
      return StringTable.Cache[4784] ?? StringTable.DecodeAndCache(4784, 145872, 6);
    }

    public static string GetString4785()
    {
      return StringTable.Cache[4785] ?? StringTable.DecodeAndCache(4785, 145878, 15);
    }

    public static string GetString4786()
    {
      return StringTable.Cache[4786] ?? StringTable.DecodeAndCache(4786, 145893, 13);
    }

    public static string GetString4787()
    {
      return StringTable.Cache[4787] ?? StringTable.DecodeAndCache(4787, 145906, 13);
    }

    public static string GetString4788()
    {
      return StringTable.Cache[4788] ?? StringTable.DecodeAndCache(4788, 145919, 13);
    }

    public static string GetString4789()
    {
      // This belongs to a run of 13-unit entries: 145893, 145906, 145919, 145932 and 145945. Entry
      // 4791 then starts at 145958.
      return StringTable.Cache[4789] ?? StringTable.DecodeAndCache(4789, 145932, 13);
    }

    public static string GetString4790()
    {
      return StringTable.Cache[4790] ?? StringTable.DecodeAndCache(4790, 145945, 13);
    }

    public static string GetString4791()
    {
      return StringTable.Cache[4791] ?? StringTable.DecodeAndCache(4791, 145958, 15);
    }

    public static string GetString4792()
    {
      return StringTable.Cache[4792] ?? StringTable.DecodeAndCache(4792, 145973, 15);
    }

    public static string GetString4793()
    {
      return StringTable.Cache[4793] ?? StringTable.DecodeAndCache(4793, 145988, 11);
    }

    public static string GetString4794()
    {
      return StringTable.Cache[4794] ?? StringTable.DecodeAndCache(4794, 145999, 11);
    }

    public static string GetString4795()
    {
      return StringTable.Cache[4795] ?? StringTable.DecodeAndCache(4795, 146010, 39);
    }

    public static string GetString4796()
    {
      return StringTable.Cache[4796] ?? StringTable.DecodeAndCache(4796, 146049, 45);
    }

    public static string GetString4797()
    {
      return StringTable.Cache[4797] ?? StringTable.DecodeAndCache(4797, 146094, 42);
    }

    public static string GetString4798()
    {
      return StringTable.Cache[4798] ?? StringTable.DecodeAndCache(4798, 146136, 8);
    }

    public static string GetString4799()
    {
      return StringTable.Cache[4799] ?? StringTable.DecodeAndCache(4799, 146144, 15);
    }

    public static string GetString4800()
    {
      return StringTable.Cache[4800] ?? StringTable.DecodeAndCache(4800, 146159, 36);
    }

    public static string GetString4801()
    {
      return StringTable.Cache[4801] ?? StringTable.DecodeAndCache(4801, 146195, 30);
    }

    public static string GetString4802()
    {
      return StringTable.Cache[4802] ?? StringTable.DecodeAndCache(4802, 146225, 10);
    }

    public static string GetString4803()
    {
      // A two-unit entry at 146235. Entry 4804 starts at 146237.
      return StringTable.Cache[4803] ?? StringTable.DecodeAndCache(4803, 146235, 2);
    }

    public static string GetString4804()
    {
      return StringTable.Cache[4804] ?? StringTable.DecodeAndCache(4804, 146237, 57);
    }

    public static string GetString4805()
    {
      return StringTable.Cache[4805] ?? StringTable.DecodeAndCache(4805, 146294, 36);
    }

    public static string GetString4806()
    {
      return StringTable.Cache[4806] ?? StringTable.DecodeAndCache(4806, 146330, 22);
    }

    public static string GetString4807()
    {
      return StringTable.Cache[4807] ?? StringTable.DecodeAndCache(4807, 146352, 37);
    }

    public static string GetString4808()
    {
      // A 197-unit entry. 146389 + 197 = 146586, where entry 4809 starts.
      return StringTable.Cache[4808] ?? StringTable.DecodeAndCache(4808, 146389, 197);
    }

    public static string GetString4809()
    {
      return StringTable.Cache[4809] ?? StringTable.DecodeAndCache(4809, 146586, 10);
    }

    public static string GetString4810()
    {
      return StringTable.Cache[4810] ?? StringTable.DecodeAndCache(4810, 146596, 78);
    }

    public static string GetString4811()
    {
      return StringTable.Cache[4811] ?? StringTable.DecodeAndCache(4811, 146674, 16);
    }

    public static string GetString4812()
    {
      return StringTable.Cache[4812] ?? StringTable.DecodeAndCache(4812, 146690, 98);
    }

    public static string GetString4813()
    {
      return StringTable.Cache[4813] ?? StringTable.DecodeAndCache(4813, 146788, 116);
    }

    public static string GetString4814()
    {
      return StringTable.Cache[4814] ?? StringTable.DecodeAndCache(4814, 146904, 16);
    }

    public static string GetString4815()
    {
      return StringTable.Cache[4815] ?? StringTable.DecodeAndCache(4815, 146920, 34);
    }

    public static string GetString4816()
    {
      return StringTable.Cache[4816] ?? StringTable.DecodeAndCache(4816, 146954, 54);
    }

    public static string GetString4817()
    {
      return StringTable.Cache[4817] ?? StringTable.DecodeAndCache(4817, 147008, 13);
    }

    public static string GetString4818()
    {
      return StringTable.Cache[4818] ?? StringTable.DecodeAndCache(4818, 147021, 21);
    }

    public static string GetString4819()
    {
      return StringTable.Cache[4819] ?? StringTable.DecodeAndCache(4819, 147042, 9);
    }

    public static string GetString4820()
    {
      return StringTable.Cache[4820] ?? StringTable.DecodeAndCache(4820, 147051, 25);
    }

    public static string GetString4821()
    {
      return StringTable.Cache[4821] ?? StringTable.DecodeAndCache(4821, 147076, 51);
    }

    public static string GetString4822()
    {
      return StringTable.Cache[4822] ?? StringTable.DecodeAndCache(4822, 147127, 49);
    }

    public static string GetString4823()
    {
      return StringTable.Cache[4823] ?? StringTable.DecodeAndCache(4823, 147176, 46);
    }

    public static string GetString4824()
    {
      return StringTable.Cache[4824] ?? StringTable.DecodeAndCache(4824, 147222, 44);
    }

    public static string GetString4825()
    {
      return StringTable.Cache[4825] ?? StringTable.DecodeAndCache(4825, 147266, 9);
    }

    public static string GetString4826()
    {
      return StringTable.Cache[4826] ?? StringTable.DecodeAndCache(4826, 147275, 24);
    }

    public static string GetString4827()
    {
      return StringTable.Cache[4827] ?? StringTable.DecodeAndCache(4827, 147299, 27);
    }

    public static string GetString4828()
    {
      // A 73-unit entry. 147326 + 73 = 147399, where entry 4829 starts.
      return StringTable.Cache[4828] ?? StringTable.DecodeAndCache(4828, 147326, 73);
    }

    public static string GetString4829()
    {
      return StringTable.Cache[4829] ?? StringTable.DecodeAndCache(4829, 147399, 25);
    }

    public static string GetString4830()
    {
      return StringTable.Cache[4830] ?? StringTable.DecodeAndCache(4830, 147424, 30);
    }

    public static string GetString4831()
    {
      // A 73-unit entry that follows the 25- and 30-unit pair: 147399 + 25 + 30 = 147454.
      return StringTable.Cache[4831] ?? StringTable.DecodeAndCache(4831, 147454, 73);
    }

    public static string GetString4832()
    {
      return StringTable.Cache[4832] ?? StringTable.DecodeAndCache(4832, 147527, 24);
    }

    public static string GetString4833()
    {
      return StringTable.Cache[4833] ?? StringTable.DecodeAndCache(4833, 147551, 27);
    }

    public static string GetString4834()
    {
      // This is the third 73-unit entry. Its start follows the 24- and 27-unit entries before it:
      // 147527 + 24 + 27 = 147578.
      return StringTable.Cache[4834] ?? StringTable.DecodeAndCache(4834, 147578, 73);
    }

    public static string GetString4835()
    {
      return StringTable.Cache[4835] ?? StringTable.DecodeAndCache(4835, 147651, 4);
    }

    public static string GetString4836()
    {
      return StringTable.Cache[4836] ?? StringTable.DecodeAndCache(4836, 147655, 5);
    }

    public static string GetString4837()
    {
      return StringTable.Cache[4837] ?? StringTable.DecodeAndCache(4837, 147660, 4);
    }

    public static string GetString4838()
    {
      return StringTable.Cache[4838] ?? StringTable.DecodeAndCache(4838, 147664, 5);
    }

    public static string GetString4839()
    {
      return StringTable.Cache[4839] ?? StringTable.DecodeAndCache(4839, 147669, 4);
    }

    public static string GetString4840()
    {
      return StringTable.Cache[4840] ?? StringTable.DecodeAndCache(4840, 147673, 27);
    }

    public static string GetString4841()
    {
      return StringTable.Cache[4841] ?? StringTable.DecodeAndCache(4841, 147700, 25);
    }

    public static string GetString4842()
    {
      return StringTable.Cache[4842] ?? StringTable.DecodeAndCache(4842, 147725, 135);
    }

    public static string GetString4843()
    {
      return StringTable.Cache[4843] ?? StringTable.DecodeAndCache(4843, 147860, 25);
    }

    public static string GetString4844()
    {
      return StringTable.Cache[4844] ?? StringTable.DecodeAndCache(4844, 147885, 30);
    }

    public static string GetString4845()
    {
      return StringTable.Cache[4845] ?? StringTable.DecodeAndCache(4845, 147915, 77);
    }

    public static string GetString4846()
    {
      return StringTable.Cache[4846] ?? StringTable.DecodeAndCache(4846, 147992, 23);
    }

    public static string GetString4847()
    {
      // One-unit entry between 148015 and 148016. Removing it would shift every later start offset
      // down by 1.
      return StringTable.Cache[4847] ?? StringTable.DecodeAndCache(4847, 148015, 1);
    }

    public static string GetString4848()
    {
      return StringTable.Cache[4848] ?? StringTable.DecodeAndCache(4848, 148016, 24);
    }

    public static string GetString4849()
    {
      return StringTable.Cache[4849] ?? StringTable.DecodeAndCache(4849, 148040, 63);
    }

    public static string GetString4850()
    {
      return StringTable.Cache[4850] ?? StringTable.DecodeAndCache(4850, 148103, 12);
    }

    public static string GetString4851()
    {
      return StringTable.Cache[4851] ?? StringTable.DecodeAndCache(4851, 148115, 26);
    }

    public static string GetString4852()
    {
      return StringTable.Cache[4852] ?? StringTable.DecodeAndCache(4852, 148141, 37);
    }

    public static string GetString4853()
    {
      return StringTable.Cache[4853] ?? StringTable.DecodeAndCache(4853, 148178, 14);
    }

    public static string GetString4854()
    {
      return StringTable.Cache[4854] ?? StringTable.DecodeAndCache(4854, 148192, 26);
    }

    public static string GetString4855()
    {
      return StringTable.Cache[4855] ?? StringTable.DecodeAndCache(4855, 148218, 37);
    }

    public static string GetString4856()
    {
      return StringTable.Cache[4856] ?? StringTable.DecodeAndCache(4856, 148255, 15);
    }

    public static string GetString4857()
    {
      return StringTable.Cache[4857] ?? StringTable.DecodeAndCache(4857, 148270, 25);
    }

    public static string GetString4858()
    {
      return StringTable.Cache[4858] ?? StringTable.DecodeAndCache(4858, 148295, 45);
    }

    public static string GetString4859()
    {
      return StringTable.Cache[4859] ?? StringTable.DecodeAndCache(4859, 148340, 18);
    }

    public static string GetString4860()
    {
      // One-unit entry at 148358. Entry 4861 starts at 148359.
      return StringTable.Cache[4860] ?? StringTable.DecodeAndCache(4860, 148358, 1);
    }

    public static string GetString4861()
    {
      return StringTable.Cache[4861] ?? StringTable.DecodeAndCache(4861, 148359, 18);
    }

    public static string GetString4862()
    {
      return StringTable.Cache[4862] ?? StringTable.DecodeAndCache(4862, 148377, 18);
    }

    public static string GetString4863()
    {
      // One-unit entry at 148395, placed between two 18-unit entries. 148377 + 18 = 148395 and
      // 148395 + 1 = 148396.
      return StringTable.Cache[4863] ?? StringTable.DecodeAndCache(4863, 148395, 1);
    }

    public static string GetString4864()
    {
      return StringTable.Cache[4864] ?? StringTable.DecodeAndCache(4864, 148396, 18);
    }

    public static string GetString4865()
    {
      // One-unit entry at 148414. Entry 4866 starts at 148415.
      return StringTable.Cache[4865] ?? StringTable.DecodeAndCache(4865, 148414, 1);
    }

    public static string GetString4866()
    {
      return StringTable.Cache[4866] ?? StringTable.DecodeAndCache(4866, 148415, 19);
    }

    public static string GetString4867()
    {
      return StringTable.Cache[4867] ?? StringTable.DecodeAndCache(4867, 148434, 18);
    }

    public static string GetString4868()
    {
      return StringTable.Cache[4868] ?? StringTable.DecodeAndCache(4868, 148452, 18);
    }

    public static string GetString4869()
    {
      return StringTable.Cache[4869] ?? StringTable.DecodeAndCache(4869, 148470, 18);
    }

    public static string GetString4870()
    {
      // This belongs to a run of 18-unit entries from 148434 to 148524. 148506 + 18 = 148524,
      // where the 6-unit entry 4872 starts.
      return StringTable.Cache[4870] ?? StringTable.DecodeAndCache(4870, 148488, 18);
    }

    public static string GetString4871()
    {
      return StringTable.Cache[4871] ?? StringTable.DecodeAndCache(4871, 148506, 18);
    }

    public static string GetString4872()
    {
      return StringTable.Cache[4872] ?? StringTable.DecodeAndCache(4872, 148524, 6);
    }

    public static string GetString4873()
    {
      return StringTable.Cache[4873] ?? StringTable.DecodeAndCache(4873, 148530, 5);
    }

    public static string GetString4874()
    {
      return StringTable.Cache[4874] ?? StringTable.DecodeAndCache(4874, 148535, 4);
    }

    public static string GetString4875()
    {
      return StringTable.Cache[4875] ?? StringTable.DecodeAndCache(4875, 148539, 5);
    }

    public static string GetString4876()
    {
      return StringTable.Cache[4876] ?? StringTable.DecodeAndCache(4876, 148544, 4);
    }

    public static string GetString4877()
    {
      return StringTable.Cache[4877] ?? StringTable.DecodeAndCache(4877, 148548, 16);
    }

    public static string GetString4878()
    {
      return StringTable.Cache[4878] ?? StringTable.DecodeAndCache(4878, 148564, 15);
    }

    public static string GetString4879()
    {
      return StringTable.Cache[4879] ?? StringTable.DecodeAndCache(4879, 148579, 15);
    }

    public static string GetString4880()
    {
      return StringTable.Cache[4880] ?? StringTable.DecodeAndCache(4880, 148594, 15);
    }

    public static string GetString4881()
    {
      // This belongs to a run of 15-unit entries from 148579 up to 148699. Each start is 15 past
      // the one before, for example 148594 + 15 = 148609.
      return StringTable.Cache[4881] ?? StringTable.DecodeAndCache(4881, 148609, 15);
    }

    public static string GetString4882()
    {
      return StringTable.Cache[4882] ?? StringTable.DecodeAndCache(4882, 148624, 15);
    }

    public static string GetString4883()
    {
      return StringTable.Cache[4883] ?? StringTable.DecodeAndCache(4883, 148639, 15);
    }

    public static string GetString4884()
    {
      return StringTable.Cache[4884] ?? StringTable.DecodeAndCache(4884, 148654, 15);
    }

    public static string GetString4885()
    {
      return StringTable.Cache[4885] ?? StringTable.DecodeAndCache(4885, 148669, 15);
    }

    public static string GetString4886()
    {
      return StringTable.Cache[4886] ?? StringTable.DecodeAndCache(4886, 148684, 15);
    }

    public static string GetString4887()
    {
      return StringTable.Cache[4887] ?? StringTable.DecodeAndCache(4887, 148699, 9);
    }

    public static string GetString4888()
    {
      return StringTable.Cache[4888] ?? StringTable.DecodeAndCache(4888, 148708, 9);
    }

    public static string GetString4889()
    {
      return StringTable.Cache[4889] ?? StringTable.DecodeAndCache(4889, 148717, 7);
    }

    public static string GetString4890()
    {
      return StringTable.Cache[4890] ?? StringTable.DecodeAndCache(4890, 148724, 15);
    }

    public static string GetString4891()
    {
      return StringTable.Cache[4891] ?? StringTable.DecodeAndCache(4891, 148739, 14);
    }

    public static string GetString4892()
    {
      // This starts four two-unit entries in a row: 148753, 148755, 148757 and 148759. Each start
      // is the previous one plus 2.
      return StringTable.Cache[4892] ?? StringTable.DecodeAndCache(4892, 148753, 2);
    }

    public static string GetString4893()
    {
      return StringTable.Cache[4893] ?? StringTable.DecodeAndCache(4893, 148755, 2);
    }

    public static string GetString4894()
    {
      return StringTable.Cache[4894] ?? StringTable.DecodeAndCache(4894, 148757, 2);
    }

    public static string GetString4895()
    {
      // Last of the two-unit run. 148759 + 2 = 148761, where entry 4896 starts.
      return StringTable.Cache[4895] ?? StringTable.DecodeAndCache(4895, 148759, 2);
    }

    public static string GetString4896()
    {
      return StringTable.Cache[4896] ?? StringTable.DecodeAndCache(4896, 148761, 6);
    }

    public static string GetString4897()
    {
      return StringTable.Cache[4897] ?? StringTable.DecodeAndCache(4897, 148767, 6);
    }

    public static string GetString4898()
    {
      return StringTable.Cache[4898] ?? StringTable.DecodeAndCache(4898, 148773, 12);
    }

    public static string GetString4899()
    {
      return StringTable.Cache[4899] ?? StringTable.DecodeAndCache(4899, 148785, 12);
    }

    public static string GetString4900()
    {
      return StringTable.Cache[4900] ?? StringTable.DecodeAndCache(4900, 148797, 12);
    }

    public static string GetString4901()
    {
      return StringTable.Cache[4901] ?? StringTable.DecodeAndCache(4901, 148809, 6);
    }

    public static string GetString4902()
    {
      return StringTable.Cache[4902] ?? StringTable.DecodeAndCache(4902, 148815, 18);
    }

    public static string GetString4903()
    {
      return StringTable.Cache[4903] ?? StringTable.DecodeAndCache(4903, 148833, 6);
    }

    public static string GetString4904()
    {
      return StringTable.Cache[4904] ?? StringTable.DecodeAndCache(4904, 148839, 15);
    }

    public static string GetString4905()
    {
      return StringTable.Cache[4905] ?? StringTable.DecodeAndCache(4905, 148854, 6);
    }

    public static string GetString4906()
    {
      // A 211-unit entry. Entry 4907 starts at 148860 + 211 = 149071.
      return StringTable.Cache[4906] ?? StringTable.DecodeAndCache(4906, 148860, 211);
    }

    public static string GetString4907()
    {
      return StringTable.Cache[4907] ?? StringTable.DecodeAndCache(4907, 149071, 22);
    }

    public static string GetString4908()
    {
      return StringTable.Cache[4908] ?? StringTable.DecodeAndCache(4908, 149093, 41);
    }

    public static string GetString4909()
    {
      return StringTable.Cache[4909] ?? StringTable.DecodeAndCache(4909, 149134, 21);
    }

    public static string GetString4910()
    {
      return StringTable.Cache[4910] ?? StringTable.DecodeAndCache(4910, 149155, 40);
    }

    public static string GetString4911()
    {
      return StringTable.Cache[4911] ?? StringTable.DecodeAndCache(4911, 149195, 21);
    }

    public static string GetString4912()
    {
      return StringTable.Cache[4912] ?? StringTable.DecodeAndCache(4912, 149216, 40);
    }

    public static string GetString4913()
    {
      // Entries 4909 to 4916 alternate between lengths 21 and 40, so starts step by 21 and by 40
      // in turn, for example 149256 + 21 = 149277.
      return StringTable.Cache[4913] ?? StringTable.DecodeAndCache(4913, 149256, 21);
    }

    public static string GetString4914()
    {
      return StringTable.Cache[4914] ?? StringTable.DecodeAndCache(4914, 149277, 40);
    }

    public static string GetString4915()
    {
      return StringTable.Cache[4915] ?? StringTable.DecodeAndCache(4915, 149317, 21);
    }

    public static string GetString4916()
    {
      return StringTable.Cache[4916] ?? StringTable.DecodeAndCache(4916, 149338, 40);
    }

    public static string GetString4917()
    {
      return StringTable.Cache[4917] ?? StringTable.DecodeAndCache(4917, 149378, 22);
    }

    public static string GetString4918()
    {
      // A three-unit entry. 149400 + 3 = 149403, where entry 4919 starts.
      return StringTable.Cache[4918] ?? StringTable.DecodeAndCache(4918, 149400, 3);
    }

    public static string GetString4919()
    {
      return StringTable.Cache[4919] ?? StringTable.DecodeAndCache(4919, 149403, 107);
    }

    public static string GetString4920()
    {
      return StringTable.Cache[4920] ?? StringTable.DecodeAndCache(4920, 149510, 129);
    }

    public static string GetString4921()
    {
      return StringTable.Cache[4921] ?? StringTable.DecodeAndCache(4921, 149639, 21);
    }

    public static string GetString4922()
    {
      return StringTable.Cache[4922] ?? StringTable.DecodeAndCache(4922, 149660, 9);
    }

    public static string GetString4923()
    {
      return StringTable.Cache[4923] ?? StringTable.DecodeAndCache(4923, 149669, 88);
    }

    public static string GetString4924()
    {
      return StringTable.Cache[4924] ?? StringTable.DecodeAndCache(4924, 149757, 23);
    }

    public static string GetString4925()
    {
      // A three-unit entry between two longer ones. 149780 + 3 = 149783.
      return StringTable.Cache[4925] ?? StringTable.DecodeAndCache(4925, 149780, 3);
    }

    public static string GetString4926()
    {
      return StringTable.Cache[4926] ?? StringTable.DecodeAndCache(4926, 149783, 68);
    }

    public static string GetString4927()
    {
      return StringTable.Cache[4927] ?? StringTable.DecodeAndCache(4927, 149851, 21);
    }

    public static string GetString4928()
    {
      // A three-unit entry. 149872 + 3 = 149875, where entry 4929 starts.
      return StringTable.Cache[4928] ?? StringTable.DecodeAndCache(4928, 149872, 3);
    }

    public static string GetString4929()
    {
      return StringTable.Cache[4929] ?? StringTable.DecodeAndCache(4929, 149875, 88);
    }

    public static string GetString4930()
    {
      return StringTable.Cache[4930] ?? StringTable.DecodeAndCache(4930, 149963, 135);
    }

    public static string GetString4931()
    {
      return StringTable.Cache[4931] ?? StringTable.DecodeAndCache(4931, 150098, 16);
    }

    public static string GetString4932()
    {
      return StringTable.Cache[4932] ?? StringTable.DecodeAndCache(4932, 150114, 12);
    }

    public static string GetString4933()
    {
      return StringTable.Cache[4933] ?? StringTable.DecodeAndCache(4933, 150126, 58);
    }

    public static string GetString4934()
    {
      return StringTable.Cache[4934] ?? StringTable.DecodeAndCache(4934, 150184, 16);
    }

    public static string GetString4935()
    {
      return StringTable.Cache[4935] ?? StringTable.DecodeAndCache(4935, 150200, 52);
    }

    public static string GetString4936()
    {
      return StringTable.Cache[4936] ?? StringTable.DecodeAndCache(4936, 150252, 18);
    }

    public static string GetString4937()
    {
      return StringTable.Cache[4937] ?? StringTable.DecodeAndCache(4937, 150270, 23);
    }

    public static string GetString4938()
    {
      return StringTable.Cache[4938] ?? StringTable.DecodeAndCache(4938, 150293, 14);
    }

    public static string GetString4939()
    {
      // This is the longest entry in this file at 225 units. The next start is 150307 + 225 =
      // 150532.
      return StringTable.Cache[4939] ?? StringTable.DecodeAndCache(4939, 150307, 225);
    }

    public static string GetString4940()
    {
      return StringTable.Cache[4940] ?? StringTable.DecodeAndCache(4940, 150532, 24);
    }

    public static string GetString4941()
    {
      // A 221-unit entry. 150556 + 221 = 150777, where entry 4942 starts.
      return StringTable.Cache[4941] ?? StringTable.DecodeAndCache(4941, 150556, 221);
    }

    public static string GetString4942()
    {
      return StringTable.Cache[4942] ?? StringTable.DecodeAndCache(4942, 150777, 24);
    }

    public static string GetString4943()
    {
      return StringTable.Cache[4943] ?? StringTable.DecodeAndCache(4943, 150801, 23);
    }

    public static string GetString4944()
    {
      return StringTable.Cache[4944] ?? StringTable.DecodeAndCache(4944, 150824, 129);
    }

    public static string GetString4945()
    {
      return StringTable.Cache[4945] ?? StringTable.DecodeAndCache(4945, 150953, 21);
    }

    public static string GetString4946()
    {
      return StringTable.Cache[4946] ?? StringTable.DecodeAndCache(4946, 150974, 39);
    }

    public static string GetString4947()
    {
      return StringTable.Cache[4947] ?? StringTable.DecodeAndCache(4947, 151013, 21);
    }

    public static string GetString4948()
    {
      return StringTable.Cache[4948] ?? StringTable.DecodeAndCache(4948, 151034, 39);
    }

    public static string GetString4949()
    {
      // Entries 4945 to 4953 alternate between lengths 21 and 39. For example, 151073 + 21 =
      // 151094 and 151094 + 39 = 151133.
      return StringTable.Cache[4949] ?? StringTable.DecodeAndCache(4949, 151073, 21);
    }

    public static string GetString4950()
    {
      return StringTable.Cache[4950] ?? StringTable.DecodeAndCache(4950, 151094, 39);
    }

    public static string GetString4951()
    {
      return StringTable.Cache[4951] ?? StringTable.DecodeAndCache(4951, 151133, 21);
    }

    public static string GetString4952()
    {
      return StringTable.Cache[4952] ?? StringTable.DecodeAndCache(4952, 151154, 39);
    }

    public static string GetString4953()
    {
      return StringTable.Cache[4953] ?? StringTable.DecodeAndCache(4953, 151193, 21);
    }

    public static string GetString4954()
    {
      return StringTable.Cache[4954] ?? StringTable.DecodeAndCache(4954, 151214, 41);
    }

    public static string GetString4955()
    {
      return StringTable.Cache[4955] ?? StringTable.DecodeAndCache(4955, 151255, 23);
    }

    public static string GetString4956()
    {
      return StringTable.Cache[4956] ?? StringTable.DecodeAndCache(4956, 151278, 156);
    }

    public static string GetString4957()
    {
      return StringTable.Cache[4957] ?? StringTable.DecodeAndCache(4957, 151434, 18);
    }

    public static string GetString4958()
    {
      return StringTable.Cache[4958] ?? StringTable.DecodeAndCache(4958, 151452, 30);
    }

    public static string GetString4959()
    {
      return StringTable.Cache[4959] ?? StringTable.DecodeAndCache(4959, 151482, 105);
    }

    public static string GetString4960()
    {
      return StringTable.Cache[4960] ?? StringTable.DecodeAndCache(4960, 151587, 22);
    }

    public static string GetString4961()
    {
      // A 220-unit entry. 151609 + 220 = 151829, where entry 4962 starts.
      return StringTable.Cache[4961] ?? StringTable.DecodeAndCache(4961, 151609, 220);
    }

    public static string GetString4962()
    {
      return StringTable.Cache[4962] ?? StringTable.DecodeAndCache(4962, 151829, 14);
    }

    public static string GetString4963()
    {
      return StringTable.Cache[4963] ?? StringTable.DecodeAndCache(4963, 151843, 19);
    }

    public static string GetString4964()
    {
      return StringTable.Cache[4964] ?? StringTable.DecodeAndCache(4964, 151862, 9);
    }

    public static string GetString4965()
    {
      return StringTable.Cache[4965] ?? StringTable.DecodeAndCache(4965, 151871, 106);
    }

    public static string GetString4966()
    {
      return StringTable.Cache[4966] ?? StringTable.DecodeAndCache(4966, 151977, 129);
    }

    public static string GetString4967()
    {
      return StringTable.Cache[4967] ?? StringTable.DecodeAndCache(4967, 152106, 26);
    }

    public static string GetString4968()
    {
      return StringTable.Cache[4968] ?? StringTable.DecodeAndCache(4968, 152132, 12);
    }

    public static string GetString4969()
    {
      return StringTable.Cache[4969] ?? StringTable.DecodeAndCache(4969, 152144, 88);
    }

    public static string GetString4970()
    {
      return StringTable.Cache[4970] ?? StringTable.DecodeAndCache(4970, 152232, 25);
    }

    public static string GetString4971()
    {
      // A three-unit entry. 152257 + 3 = 152260, where entry 4972 starts.
      return StringTable.Cache[4971] ?? StringTable.DecodeAndCache(4971, 152257, 3);
    }

    public static string GetString4972()
    {
      return StringTable.Cache[4972] ?? StringTable.DecodeAndCache(4972, 152260, 125);
    }

    public static string GetString4973()
    {
      return StringTable.Cache[4973] ?? StringTable.DecodeAndCache(4973, 152385, 26);
    }

    public static string GetString4974()
    {
      return StringTable.Cache[4974] ?? StringTable.DecodeAndCache(4974, 152411, 12);
    }

    public static string GetString4975()
    {
      return StringTable.Cache[4975] ?? StringTable.DecodeAndCache(4975, 152423, 18);
    }

    public static string GetString4976()
    {
      return StringTable.Cache[4976] ?? StringTable.DecodeAndCache(4976, 152441, 32);
    }

    public static string GetString4977()
    {
      return StringTable.Cache[4977] ?? StringTable.DecodeAndCache(4977, 152473, 19);
    }

    public static string GetString4978()
    {
      return StringTable.Cache[4978] ?? StringTable.DecodeAndCache(4978, 152492, 35);
    }

    public static string GetString4979()
    {
      return StringTable.Cache[4979] ?? StringTable.DecodeAndCache(4979, 152527, 19);
    }

    public static string GetString4980()
    {
      return StringTable.Cache[4980] ?? StringTable.DecodeAndCache(4980, 152546, 35);
    }

    public static string GetString4981()
    {
      return StringTable.Cache[4981] ?? StringTable.DecodeAndCache(4981, 152581, 134);
    }

    public static string GetString4982()
    {
      return StringTable.Cache[4982] ?? StringTable.DecodeAndCache(4982, 152715, 17);
    }

    public static string GetString4983()
    {
      return StringTable.Cache[4983] ?? StringTable.DecodeAndCache(4983, 152732, 29);
    }

    public static string GetString4984()
    {
      // This is the last entry in this group. It spans 152761 up to 152892 (152761 + 131), so the
      // group as a whole covers 142083 to 152892, which is 10809 units. Cache must accept keys
      // from 4633 up to 4984 for every accessor here to work.
      return StringTable.Cache[4984] ?? StringTable.DecodeAndCache(4984, 152761, 131);
    }
  }
}
