using System.Collections.Generic;

namespace Resources
{
    /// <summary>
    /// STAND-IN. The encoded store that the accessors of this class read is not part of the
    /// program's files, and the project's rules forbid decoding its texts. DecodeAndCache
    /// therefore decodes nothing: it fills the slot with a placeholder that names it, made only
    /// of lower-case letters, digits and underscores (s480_ for slot 480), so that settings keys,
    /// file names, XML names and mutex names built from these texts stay distinct and valid,
    /// and a text the program looks for in a path it has lower-cased is still found there. A
    /// length of 0 gives the empty string. The accessors after it are the names that callers use
    /// and no other file defines: a numbered one takes its number as its slot, every other one
    /// a slot of its own after the highest numbered slot; their offset and length are unknown.
    /// </summary>
    internal partial class StringTable
    {
        internal static readonly string[] Cache = new string[8852];

        // The texts that the program hands to a file dialog as its filter: their placeholder
        // takes a filter's shape (the placeholder, a bar and a pattern that lists every file),
        // since the dialog refuses a filter without a pattern.
        internal static readonly int[] FilterSlots = { 675, 690, 857, 7023 };

        // The texts that the re-grade dialog's scale buttons hold as their Tag and parse as a
        // number: their placeholder is the slot number alone, which names no scale.
        internal static readonly int[] NumberSlots = { 6393, 6397, 6401, 6415, 6419, 6423 };

        internal static string DecodeAndCache(int slot, int offset, int length)
        {
            return Cache[slot] = length == 0 ? string.Empty : System.Array.IndexOf(NumberSlots, slot) >= 0 ? slot.ToString() : Placeholder("s", slot) + (System.Array.IndexOf(FilterSlots, slot) >= 0 ? "|*" : "");
        }

        internal static string Placeholder(string kind, long number)
        {
            return kind + number + "_";
        }

    public static string GetString0()
    {
        return Cache[0] ?? DecodeAndCache(0, 0, 0);
    }

    public static string GetString10()
    {
        return Cache[10] ?? DecodeAndCache(10, -1, -1);
    }

    public static string GetString19()
    {
        return Cache[19] ?? DecodeAndCache(19, -1, -1);
    }

    public static string GetString20()
    {
        return Cache[20] ?? DecodeAndCache(20, -1, -1);
    }

    public static string GetString21()
    {
        return Cache[21] ?? DecodeAndCache(21, -1, -1);
    }

    public static string GetString33()
    {
        return Cache[33] ?? DecodeAndCache(33, -1, -1);
    }

    public static string GetString34()
    {
        return Cache[34] ?? DecodeAndCache(34, -1, -1);
    }

    public static string GetString42()
    {
        return Cache[42] ?? DecodeAndCache(42, -1, -1);
    }

    public static string GetString44()
    {
        return Cache[44] ?? DecodeAndCache(44, -1, -1);
    }

    public static string GetString46()
    {
        return Cache[46] ?? DecodeAndCache(46, -1, -1);
    }

    public static string GetString48()
    {
        return Cache[48] ?? DecodeAndCache(48, -1, -1);
    }

    public static string GetString51()
    {
        return Cache[51] ?? DecodeAndCache(51, -1, -1);
    }

    public static string GetString107()
    {
        return Cache[107] ?? DecodeAndCache(107, -1, -1);
    }

    public static string GetString178()
    {
        return Cache[178] ?? DecodeAndCache(178, -1, -1);
    }

    public static string GetString191()
    {
        return Cache[191] ?? DecodeAndCache(191, -1, -1);
    }

    public static string GetString286()
    {
        return Cache[286] ?? DecodeAndCache(286, -1, -1);
    }

    public static string GetString312()
    {
        return Cache[312] ?? DecodeAndCache(312, -1, -1);
    }

    public static string GetString331()
    {
        return Cache[331] ?? DecodeAndCache(331, -1, -1);
    }

    public static string GetString342()
    {
        return Cache[342] ?? DecodeAndCache(342, -1, -1);
    }

    public static string GetString1393()
    {
        return Cache[1393] ?? DecodeAndCache(1393, -1, -1);
    }

    public static string GetString1488()
    {
        return Cache[1488] ?? DecodeAndCache(1488, -1, -1);
    }

    public static string GetString1540()
    {
        return Cache[1540] ?? DecodeAndCache(1540, -1, -1);
    }

    public static string GetString1541()
    {
        return Cache[1541] ?? DecodeAndCache(1541, -1, -1);
    }

    public static string GetString1543()
    {
        return Cache[1543] ?? DecodeAndCache(1543, -1, -1);
    }

    public static string GetString1546()
    {
        return Cache[1546] ?? DecodeAndCache(1546, -1, -1);
    }

    public static string GetString1547()
    {
        return Cache[1547] ?? DecodeAndCache(1547, -1, -1);
    }

    public static string GetString1549()
    {
        return Cache[1549] ?? DecodeAndCache(1549, -1, -1);
    }

    public static string GetString1550()
    {
        return Cache[1550] ?? DecodeAndCache(1550, -1, -1);
    }

    public static string GetString1552()
    {
        return Cache[1552] ?? DecodeAndCache(1552, -1, -1);
    }

    public static string GetString1555()
    {
        return Cache[1555] ?? DecodeAndCache(1555, -1, -1);
    }

    public static string GetString1622()
    {
        return Cache[1622] ?? DecodeAndCache(1622, -1, -1);
    }

    public static string GetString1627()
    {
        return Cache[1627] ?? DecodeAndCache(1627, -1, -1);
    }

    public static string GetString1630()
    {
        return Cache[1630] ?? DecodeAndCache(1630, -1, -1);
    }

    public static string GetString1633()
    {
        return Cache[1633] ?? DecodeAndCache(1633, -1, -1);
    }

    public static string GetString1636()
    {
        return Cache[1636] ?? DecodeAndCache(1636, -1, -1);
    }

    public static string GetString1639()
    {
        return Cache[1639] ?? DecodeAndCache(1639, -1, -1);
    }

    public static string GetString1641()
    {
        return Cache[1641] ?? DecodeAndCache(1641, -1, -1);
    }

    public static string GetString1643()
    {
        return Cache[1643] ?? DecodeAndCache(1643, -1, -1);
    }

    public static string GetString1645()
    {
        return Cache[1645] ?? DecodeAndCache(1645, -1, -1);
    }

    public static string GetString1646()
    {
        return Cache[1646] ?? DecodeAndCache(1646, -1, -1);
    }

    public static string GetString1647()
    {
        return Cache[1647] ?? DecodeAndCache(1647, -1, -1);
    }

    public static string GetString1648()
    {
        return Cache[1648] ?? DecodeAndCache(1648, -1, -1);
    }

    public static string GetString1649()
    {
        return Cache[1649] ?? DecodeAndCache(1649, -1, -1);
    }

    public static string GetString1659()
    {
        return Cache[1659] ?? DecodeAndCache(1659, -1, -1);
    }

    public static string GetString1660()
    {
        return Cache[1660] ?? DecodeAndCache(1660, -1, -1);
    }

    public static string GetString1671()
    {
        return Cache[1671] ?? DecodeAndCache(1671, -1, -1);
    }

    public static string GetString1697()
    {
        return Cache[1697] ?? DecodeAndCache(1697, -1, -1);
    }

    public static string GetString1702()
    {
        return Cache[1702] ?? DecodeAndCache(1702, -1, -1);
    }

    public static string GetString1711()
    {
        return Cache[1711] ?? DecodeAndCache(1711, -1, -1);
    }

    public static string GetString1730()
    {
        return Cache[1730] ?? DecodeAndCache(1730, -1, -1);
    }

    public static string GetString1733()
    {
        return Cache[1733] ?? DecodeAndCache(1733, -1, -1);
    }

    public static string GetString1737()
    {
        return Cache[1737] ?? DecodeAndCache(1737, -1, -1);
    }

    public static string GetString1772()
    {
        return Cache[1772] ?? DecodeAndCache(1772, -1, -1);
    }

    public static string GetString1830()
    {
        return Cache[1830] ?? DecodeAndCache(1830, -1, -1);
    }

    public static string GetString1832()
    {
        return Cache[1832] ?? DecodeAndCache(1832, -1, -1);
    }

    public static string GetString1835()
    {
        return Cache[1835] ?? DecodeAndCache(1835, -1, -1);
    }

    public static string GetString1839()
    {
        return Cache[1839] ?? DecodeAndCache(1839, -1, -1);
    }

    public static string StringAt1854()
    {
        return Cache[1854] ?? DecodeAndCache(1854, -1, -1);
    }

    public static string StringAt1855()
    {
        return Cache[1855] ?? DecodeAndCache(1855, -1, -1);
    }

    public static string StringAt1857()
    {
        return Cache[1857] ?? DecodeAndCache(1857, -1, -1);
    }

    public static string GetString1916()
    {
        return Cache[1916] ?? DecodeAndCache(1916, -1, -1);
    }

    public static string GetString1919()
    {
        return Cache[1919] ?? DecodeAndCache(1919, -1, -1);
    }

    public static string GetString1921()
    {
        return Cache[1921] ?? DecodeAndCache(1921, -1, -1);
    }

    public static string GetString1923()
    {
        return Cache[1923] ?? DecodeAndCache(1923, -1, -1);
    }

    public static string GetString1925()
    {
        return Cache[1925] ?? DecodeAndCache(1925, -1, -1);
    }

    public static string GetString2129()
    {
        return Cache[2129] ?? DecodeAndCache(2129, -1, -1);
    }

    public static string GetString2131()
    {
        return Cache[2131] ?? DecodeAndCache(2131, -1, -1);
    }

    public static string GetString2139()
    {
        return Cache[2139] ?? DecodeAndCache(2139, -1, -1);
    }

    public static string GetString2140()
    {
        return Cache[2140] ?? DecodeAndCache(2140, -1, -1);
    }

    public static string GetString2149()
    {
        return Cache[2149] ?? DecodeAndCache(2149, -1, -1);
    }

    public static string GetString2152()
    {
        return Cache[2152] ?? DecodeAndCache(2152, -1, -1);
    }

    public static string GetString2157()
    {
        return Cache[2157] ?? DecodeAndCache(2157, -1, -1);
    }

    public static string GetString2159()
    {
        return Cache[2159] ?? DecodeAndCache(2159, -1, -1);
    }

    public static string GetString2165()
    {
        return Cache[2165] ?? DecodeAndCache(2165, -1, -1);
    }

    public static string GetString2230()
    {
        return Cache[2230] ?? DecodeAndCache(2230, -1, -1);
    }

    public static string GetString2242()
    {
        return Cache[2242] ?? DecodeAndCache(2242, -1, -1);
    }

    public static string GetString2287()
    {
        return Cache[2287] ?? DecodeAndCache(2287, -1, -1);
    }

    public static string GetString2297()
    {
        return Cache[2297] ?? DecodeAndCache(2297, -1, -1);
    }

    public static string GetString2301()
    {
        return Cache[2301] ?? DecodeAndCache(2301, -1, -1);
    }

    public static string GetString2307()
    {
        return Cache[2307] ?? DecodeAndCache(2307, -1, -1);
    }

    public static string GetString2308()
    {
        return Cache[2308] ?? DecodeAndCache(2308, -1, -1);
    }

    public static string GetString2309()
    {
        return Cache[2309] ?? DecodeAndCache(2309, -1, -1);
    }

    public static string GetString2310()
    {
        return Cache[2310] ?? DecodeAndCache(2310, -1, -1);
    }

    public static string GetString2311()
    {
        return Cache[2311] ?? DecodeAndCache(2311, -1, -1);
    }

    public static string GetString2312()
    {
        return Cache[2312] ?? DecodeAndCache(2312, -1, -1);
    }

    public static string GetString2313()
    {
        return Cache[2313] ?? DecodeAndCache(2313, -1, -1);
    }

    public static string GetString2314()
    {
        return Cache[2314] ?? DecodeAndCache(2314, -1, -1);
    }

    public static string GetString2315()
    {
        return Cache[2315] ?? DecodeAndCache(2315, -1, -1);
    }

    public static string GetString2316()
    {
        return Cache[2316] ?? DecodeAndCache(2316, -1, -1);
    }

    public static string GetString2317()
    {
        return Cache[2317] ?? DecodeAndCache(2317, -1, -1);
    }

    public static string GetString2318()
    {
        return Cache[2318] ?? DecodeAndCache(2318, -1, -1);
    }

    public static string GetString2319()
    {
        return Cache[2319] ?? DecodeAndCache(2319, -1, -1);
    }

    public static string GetString2320()
    {
        return Cache[2320] ?? DecodeAndCache(2320, -1, -1);
    }

    public static string GetString2321()
    {
        return Cache[2321] ?? DecodeAndCache(2321, -1, -1);
    }

    public static string GetString2322()
    {
        return Cache[2322] ?? DecodeAndCache(2322, -1, -1);
    }

    public static string GetString2323()
    {
        return Cache[2323] ?? DecodeAndCache(2323, -1, -1);
    }

    public static string GetString2324()
    {
        return Cache[2324] ?? DecodeAndCache(2324, -1, -1);
    }

    public static string GetString2325()
    {
        return Cache[2325] ?? DecodeAndCache(2325, -1, -1);
    }

    public static string GetString2326()
    {
        return Cache[2326] ?? DecodeAndCache(2326, -1, -1);
    }

    public static string GetString2327()
    {
        return Cache[2327] ?? DecodeAndCache(2327, -1, -1);
    }

    public static string GetString2328()
    {
        return Cache[2328] ?? DecodeAndCache(2328, -1, -1);
    }

    public static string GetString2329()
    {
        return Cache[2329] ?? DecodeAndCache(2329, -1, -1);
    }

    public static string GetString2330()
    {
        return Cache[2330] ?? DecodeAndCache(2330, -1, -1);
    }

    public static string GetString2331()
    {
        return Cache[2331] ?? DecodeAndCache(2331, -1, -1);
    }

    public static string GetString2332()
    {
        return Cache[2332] ?? DecodeAndCache(2332, -1, -1);
    }

    public static string GetString2333()
    {
        return Cache[2333] ?? DecodeAndCache(2333, -1, -1);
    }

    public static string GetString2334()
    {
        return Cache[2334] ?? DecodeAndCache(2334, -1, -1);
    }

    public static string GetString2335()
    {
        return Cache[2335] ?? DecodeAndCache(2335, -1, -1);
    }

    public static string GetString2336()
    {
        return Cache[2336] ?? DecodeAndCache(2336, -1, -1);
    }

    public static string GetString2337()
    {
        return Cache[2337] ?? DecodeAndCache(2337, -1, -1);
    }

    public static string GetString2338()
    {
        return Cache[2338] ?? DecodeAndCache(2338, -1, -1);
    }

    public static string GetString2339()
    {
        return Cache[2339] ?? DecodeAndCache(2339, -1, -1);
    }

    public static string GetString2340()
    {
        return Cache[2340] ?? DecodeAndCache(2340, -1, -1);
    }

    public static string GetString2341()
    {
        return Cache[2341] ?? DecodeAndCache(2341, -1, -1);
    }

    public static string GetString2342()
    {
        return Cache[2342] ?? DecodeAndCache(2342, -1, -1);
    }

    public static string GetString2343()
    {
        return Cache[2343] ?? DecodeAndCache(2343, -1, -1);
    }

    public static string GetString2344()
    {
        return Cache[2344] ?? DecodeAndCache(2344, -1, -1);
    }

    public static string GetString2345()
    {
        return Cache[2345] ?? DecodeAndCache(2345, -1, -1);
    }

    public static string GetString2346()
    {
        return Cache[2346] ?? DecodeAndCache(2346, -1, -1);
    }

    public static string GetString2347()
    {
        return Cache[2347] ?? DecodeAndCache(2347, -1, -1);
    }

    public static string GetString2348()
    {
        return Cache[2348] ?? DecodeAndCache(2348, -1, -1);
    }

    public static string GetString2349()
    {
        return Cache[2349] ?? DecodeAndCache(2349, -1, -1);
    }

    public static string GetString2350()
    {
        return Cache[2350] ?? DecodeAndCache(2350, -1, -1);
    }

    public static string GetString2351()
    {
        return Cache[2351] ?? DecodeAndCache(2351, -1, -1);
    }

    public static string GetString2352()
    {
        return Cache[2352] ?? DecodeAndCache(2352, -1, -1);
    }

    public static string GetString2353()
    {
        return Cache[2353] ?? DecodeAndCache(2353, -1, -1);
    }

    public static string GetString2354()
    {
        return Cache[2354] ?? DecodeAndCache(2354, -1, -1);
    }

    public static string GetString2355()
    {
        return Cache[2355] ?? DecodeAndCache(2355, -1, -1);
    }

    public static string GetString2356()
    {
        return Cache[2356] ?? DecodeAndCache(2356, -1, -1);
    }

    public static string GetString2357()
    {
        return Cache[2357] ?? DecodeAndCache(2357, -1, -1);
    }

    public static string GetString2358()
    {
        return Cache[2358] ?? DecodeAndCache(2358, -1, -1);
    }

    public static string GetString2372()
    {
        return Cache[2372] ?? DecodeAndCache(2372, -1, -1);
    }

    public static string GetString2411()
    {
        return Cache[2411] ?? DecodeAndCache(2411, -1, -1);
    }

    public static string GetString2413()
    {
        return Cache[2413] ?? DecodeAndCache(2413, -1, -1);
    }

    public static string GetString2426()
    {
        return Cache[2426] ?? DecodeAndCache(2426, -1, -1);
    }

    public static string GetString2429()
    {
        return Cache[2429] ?? DecodeAndCache(2429, -1, -1);
    }

    public static string GetString2492()
    {
        return Cache[2492] ?? DecodeAndCache(2492, -1, -1);
    }

    public static string GetString2511()
    {
        return Cache[2511] ?? DecodeAndCache(2511, -1, -1);
    }

    public static string GetString2514()
    {
        return Cache[2514] ?? DecodeAndCache(2514, -1, -1);
    }

    public static string GetString2515()
    {
        return Cache[2515] ?? DecodeAndCache(2515, -1, -1);
    }

    public static string GetString2516()
    {
        return Cache[2516] ?? DecodeAndCache(2516, -1, -1);
    }

    public static string GetString2519()
    {
        return Cache[2519] ?? DecodeAndCache(2519, -1, -1);
    }

    public static string GetString2520()
    {
        return Cache[2520] ?? DecodeAndCache(2520, -1, -1);
    }

    public static string GetString2521()
    {
        return Cache[2521] ?? DecodeAndCache(2521, -1, -1);
    }

    public static string GetString2522()
    {
        return Cache[2522] ?? DecodeAndCache(2522, -1, -1);
    }

    public static string GetString2523()
    {
        return Cache[2523] ?? DecodeAndCache(2523, -1, -1);
    }

    public static string GetString2524()
    {
        return Cache[2524] ?? DecodeAndCache(2524, -1, -1);
    }

    public static string GetString2525()
    {
        return Cache[2525] ?? DecodeAndCache(2525, -1, -1);
    }

    public static string GetString2526()
    {
        return Cache[2526] ?? DecodeAndCache(2526, -1, -1);
    }

    public static string GetString2527()
    {
        return Cache[2527] ?? DecodeAndCache(2527, -1, -1);
    }

    public static string GetString2529()
    {
        return Cache[2529] ?? DecodeAndCache(2529, -1, -1);
    }

    public static string GetString2530()
    {
        return Cache[2530] ?? DecodeAndCache(2530, -1, -1);
    }

    public static string GetString2532()
    {
        return Cache[2532] ?? DecodeAndCache(2532, -1, -1);
    }

    public static string GetString2533()
    {
        return Cache[2533] ?? DecodeAndCache(2533, -1, -1);
    }

    public static string GetString2535()
    {
        return Cache[2535] ?? DecodeAndCache(2535, -1, -1);
    }

    public static string GetString2537()
    {
        return Cache[2537] ?? DecodeAndCache(2537, -1, -1);
    }

    public static string GetString2538()
    {
        return Cache[2538] ?? DecodeAndCache(2538, -1, -1);
    }

    public static string GetString2540()
    {
        return Cache[2540] ?? DecodeAndCache(2540, -1, -1);
    }

    public static string GetString2541()
    {
        return Cache[2541] ?? DecodeAndCache(2541, -1, -1);
    }

    public static string GetString2542()
    {
        return Cache[2542] ?? DecodeAndCache(2542, -1, -1);
    }

    public static string GetString2560()
    {
        return Cache[2560] ?? DecodeAndCache(2560, -1, -1);
    }

    public static string GetString2569()
    {
        return Cache[2569] ?? DecodeAndCache(2569, -1, -1);
    }

    public static string GetString2576()
    {
        return Cache[2576] ?? DecodeAndCache(2576, -1, -1);
    }

    public static string GetString2577()
    {
        return Cache[2577] ?? DecodeAndCache(2577, -1, -1);
    }

    public static string GetString2578()
    {
        return Cache[2578] ?? DecodeAndCache(2578, -1, -1);
    }

    public static string GetString2583()
    {
        return Cache[2583] ?? DecodeAndCache(2583, -1, -1);
    }

    public static string GetString2584()
    {
        return Cache[2584] ?? DecodeAndCache(2584, -1, -1);
    }

    public static string GetString2601()
    {
        return Cache[2601] ?? DecodeAndCache(2601, -1, -1);
    }

    public static string GetString2602()
    {
        return Cache[2602] ?? DecodeAndCache(2602, -1, -1);
    }

    public static string GetString2603()
    {
        return Cache[2603] ?? DecodeAndCache(2603, -1, -1);
    }

    public static string GetString3148()
    {
        return Cache[3148] ?? DecodeAndCache(3148, -1, -1);
    }

    public static string CachedString3200()
    {
        return Cache[3200] ?? DecodeAndCache(3200, -1, -1);
    }

    public static string GetString3273()
    {
        return Cache[3273] ?? DecodeAndCache(3273, -1, -1);
    }

    public static string GetString3278()
    {
        return Cache[3278] ?? DecodeAndCache(3278, -1, -1);
    }

    public static string GetString3279()
    {
        return Cache[3279] ?? DecodeAndCache(3279, -1, -1);
    }

    public static string GetString3280()
    {
        return Cache[3280] ?? DecodeAndCache(3280, -1, -1);
    }

    public static string GetString3281()
    {
        return Cache[3281] ?? DecodeAndCache(3281, -1, -1);
    }

    public static string GetString3282()
    {
        return Cache[3282] ?? DecodeAndCache(3282, -1, -1);
    }

    public static string GetString3283()
    {
        return Cache[3283] ?? DecodeAndCache(3283, -1, -1);
    }

    public static string GetString3284()
    {
        return Cache[3284] ?? DecodeAndCache(3284, -1, -1);
    }

    public static string GetString3285()
    {
        return Cache[3285] ?? DecodeAndCache(3285, -1, -1);
    }

    public static string GetString3286()
    {
        return Cache[3286] ?? DecodeAndCache(3286, -1, -1);
    }

    public static string GetString3287()
    {
        return Cache[3287] ?? DecodeAndCache(3287, -1, -1);
    }

    public static string GetString3288()
    {
        return Cache[3288] ?? DecodeAndCache(3288, -1, -1);
    }

    public static string GetString3289()
    {
        return Cache[3289] ?? DecodeAndCache(3289, -1, -1);
    }

    public static string GetString3290()
    {
        return Cache[3290] ?? DecodeAndCache(3290, -1, -1);
    }

    public static string GetString3291()
    {
        return Cache[3291] ?? DecodeAndCache(3291, -1, -1);
    }

    public static string GetString3292()
    {
        return Cache[3292] ?? DecodeAndCache(3292, -1, -1);
    }

    public static string GetString3293()
    {
        return Cache[3293] ?? DecodeAndCache(3293, -1, -1);
    }

    public static string GetString3294()
    {
        return Cache[3294] ?? DecodeAndCache(3294, -1, -1);
    }

    public static string GetString3295()
    {
        return Cache[3295] ?? DecodeAndCache(3295, -1, -1);
    }

    public static string GetString3296()
    {
        return Cache[3296] ?? DecodeAndCache(3296, -1, -1);
    }

    public static string GetString3297()
    {
        return Cache[3297] ?? DecodeAndCache(3297, -1, -1);
    }

    public static string GetString3298()
    {
        return Cache[3298] ?? DecodeAndCache(3298, -1, -1);
    }

    public static string GetString3299()
    {
        return Cache[3299] ?? DecodeAndCache(3299, -1, -1);
    }

    public static string GetString3300()
    {
        return Cache[3300] ?? DecodeAndCache(3300, -1, -1);
    }

    public static string GetString3301()
    {
        return Cache[3301] ?? DecodeAndCache(3301, -1, -1);
    }

    public static string GetString3302()
    {
        return Cache[3302] ?? DecodeAndCache(3302, -1, -1);
    }

    public static string GetString3303()
    {
        return Cache[3303] ?? DecodeAndCache(3303, -1, -1);
    }

    public static string GetString3304()
    {
        return Cache[3304] ?? DecodeAndCache(3304, -1, -1);
    }

    public static string GetString3305()
    {
        return Cache[3305] ?? DecodeAndCache(3305, -1, -1);
    }

    public static string GetString3306()
    {
        return Cache[3306] ?? DecodeAndCache(3306, -1, -1);
    }

    public static string GetString3307()
    {
        return Cache[3307] ?? DecodeAndCache(3307, -1, -1);
    }

    public static string GetString3308()
    {
        return Cache[3308] ?? DecodeAndCache(3308, -1, -1);
    }

    public static string GetString3309()
    {
        return Cache[3309] ?? DecodeAndCache(3309, -1, -1);
    }

    public static string GetString3310()
    {
        return Cache[3310] ?? DecodeAndCache(3310, -1, -1);
    }

    public static string GetString3311()
    {
        return Cache[3311] ?? DecodeAndCache(3311, -1, -1);
    }

    public static string GetString3312()
    {
        return Cache[3312] ?? DecodeAndCache(3312, -1, -1);
    }

    public static string GetString3313()
    {
        return Cache[3313] ?? DecodeAndCache(3313, -1, -1);
    }

    public static string GetString3314()
    {
        return Cache[3314] ?? DecodeAndCache(3314, -1, -1);
    }

    public static string GetString3315()
    {
        return Cache[3315] ?? DecodeAndCache(3315, -1, -1);
    }

    public static string GetString3316()
    {
        return Cache[3316] ?? DecodeAndCache(3316, -1, -1);
    }

    public static string GetString3317()
    {
        return Cache[3317] ?? DecodeAndCache(3317, -1, -1);
    }

    public static string GetString3318()
    {
        return Cache[3318] ?? DecodeAndCache(3318, -1, -1);
    }

    public static string GetString3319()
    {
        return Cache[3319] ?? DecodeAndCache(3319, -1, -1);
    }

    public static string GetString3320()
    {
        return Cache[3320] ?? DecodeAndCache(3320, -1, -1);
    }

    public static string GetString3321()
    {
        return Cache[3321] ?? DecodeAndCache(3321, -1, -1);
    }

    public static string GetString3322()
    {
        return Cache[3322] ?? DecodeAndCache(3322, -1, -1);
    }

    public static string GetString3323()
    {
        return Cache[3323] ?? DecodeAndCache(3323, -1, -1);
    }

    public static string GetString3324()
    {
        return Cache[3324] ?? DecodeAndCache(3324, -1, -1);
    }

    public static string GetString3325()
    {
        return Cache[3325] ?? DecodeAndCache(3325, -1, -1);
    }

    public static string GetString3326()
    {
        return Cache[3326] ?? DecodeAndCache(3326, -1, -1);
    }

    public static string GetString3327()
    {
        return Cache[3327] ?? DecodeAndCache(3327, -1, -1);
    }

    public static string GetString3328()
    {
        return Cache[3328] ?? DecodeAndCache(3328, -1, -1);
    }

    public static string GetString3329()
    {
        return Cache[3329] ?? DecodeAndCache(3329, -1, -1);
    }

    public static string GetString3330()
    {
        return Cache[3330] ?? DecodeAndCache(3330, -1, -1);
    }

    public static string GetString3331()
    {
        return Cache[3331] ?? DecodeAndCache(3331, -1, -1);
    }

    public static string GetString3332()
    {
        return Cache[3332] ?? DecodeAndCache(3332, -1, -1);
    }

    public static string GetString3333()
    {
        return Cache[3333] ?? DecodeAndCache(3333, -1, -1);
    }

    public static string GetString3334()
    {
        return Cache[3334] ?? DecodeAndCache(3334, -1, -1);
    }

    public static string GetString3335()
    {
        return Cache[3335] ?? DecodeAndCache(3335, -1, -1);
    }

    public static string GetString3336()
    {
        return Cache[3336] ?? DecodeAndCache(3336, -1, -1);
    }

    public static string GetString3337()
    {
        return Cache[3337] ?? DecodeAndCache(3337, -1, -1);
    }

    public static string GetString3338()
    {
        return Cache[3338] ?? DecodeAndCache(3338, -1, -1);
    }

    public static string GetString3339()
    {
        return Cache[3339] ?? DecodeAndCache(3339, -1, -1);
    }

    public static string GetString3340()
    {
        return Cache[3340] ?? DecodeAndCache(3340, -1, -1);
    }

    public static string GetString3341()
    {
        return Cache[3341] ?? DecodeAndCache(3341, -1, -1);
    }

    public static string GetString3342()
    {
        return Cache[3342] ?? DecodeAndCache(3342, -1, -1);
    }

    public static string GetString3343()
    {
        return Cache[3343] ?? DecodeAndCache(3343, -1, -1);
    }

    public static string GetString3344()
    {
        return Cache[3344] ?? DecodeAndCache(3344, -1, -1);
    }

    public static string GetString3345()
    {
        return Cache[3345] ?? DecodeAndCache(3345, -1, -1);
    }

    public static string GetString3346()
    {
        return Cache[3346] ?? DecodeAndCache(3346, -1, -1);
    }

    public static string GetString3347()
    {
        return Cache[3347] ?? DecodeAndCache(3347, -1, -1);
    }

    public static string GetString3348()
    {
        return Cache[3348] ?? DecodeAndCache(3348, -1, -1);
    }

    public static string GetString3349()
    {
        return Cache[3349] ?? DecodeAndCache(3349, -1, -1);
    }

    public static string GetString3350()
    {
        return Cache[3350] ?? DecodeAndCache(3350, -1, -1);
    }

    public static string GetString3351()
    {
        return Cache[3351] ?? DecodeAndCache(3351, -1, -1);
    }

    public static string GetString3352()
    {
        return Cache[3352] ?? DecodeAndCache(3352, -1, -1);
    }

    public static string GetString3353()
    {
        return Cache[3353] ?? DecodeAndCache(3353, -1, -1);
    }

    public static string GetString3354()
    {
        return Cache[3354] ?? DecodeAndCache(3354, -1, -1);
    }

    public static string GetString3355()
    {
        return Cache[3355] ?? DecodeAndCache(3355, -1, -1);
    }

    public static string GetString3356()
    {
        return Cache[3356] ?? DecodeAndCache(3356, -1, -1);
    }

    public static string GetString3357()
    {
        return Cache[3357] ?? DecodeAndCache(3357, -1, -1);
    }

    public static string GetString3358()
    {
        return Cache[3358] ?? DecodeAndCache(3358, -1, -1);
    }

    public static string GetString3359()
    {
        return Cache[3359] ?? DecodeAndCache(3359, -1, -1);
    }

    public static string GetString3360()
    {
        return Cache[3360] ?? DecodeAndCache(3360, -1, -1);
    }

    public static string GetString3361()
    {
        return Cache[3361] ?? DecodeAndCache(3361, -1, -1);
    }

    public static string GetString3362()
    {
        return Cache[3362] ?? DecodeAndCache(3362, -1, -1);
    }

    public static string GetString3363()
    {
        return Cache[3363] ?? DecodeAndCache(3363, -1, -1);
    }

    public static string GetString3364()
    {
        return Cache[3364] ?? DecodeAndCache(3364, -1, -1);
    }

    public static string GetString3365()
    {
        return Cache[3365] ?? DecodeAndCache(3365, -1, -1);
    }

    public static string GetString3366()
    {
        return Cache[3366] ?? DecodeAndCache(3366, -1, -1);
    }

    public static string GetString3367()
    {
        return Cache[3367] ?? DecodeAndCache(3367, -1, -1);
    }

    public static string GetString3368()
    {
        return Cache[3368] ?? DecodeAndCache(3368, -1, -1);
    }

    public static string GetString3369()
    {
        return Cache[3369] ?? DecodeAndCache(3369, -1, -1);
    }

    public static string GetString3370()
    {
        return Cache[3370] ?? DecodeAndCache(3370, -1, -1);
    }

    public static string GetString3371()
    {
        return Cache[3371] ?? DecodeAndCache(3371, -1, -1);
    }

    public static string GetString3372()
    {
        return Cache[3372] ?? DecodeAndCache(3372, -1, -1);
    }

    public static string GetString3373()
    {
        return Cache[3373] ?? DecodeAndCache(3373, -1, -1);
    }

    public static string GetString3374()
    {
        return Cache[3374] ?? DecodeAndCache(3374, -1, -1);
    }

    public static string GetString3375()
    {
        return Cache[3375] ?? DecodeAndCache(3375, -1, -1);
    }

    public static string GetString3376()
    {
        return Cache[3376] ?? DecodeAndCache(3376, -1, -1);
    }

    public static string GetString3377()
    {
        return Cache[3377] ?? DecodeAndCache(3377, -1, -1);
    }

    public static string GetString3378()
    {
        return Cache[3378] ?? DecodeAndCache(3378, -1, -1);
    }

    public static string GetString3379()
    {
        return Cache[3379] ?? DecodeAndCache(3379, -1, -1);
    }

    public static string GetString3380()
    {
        return Cache[3380] ?? DecodeAndCache(3380, -1, -1);
    }

    public static string GetString3381()
    {
        return Cache[3381] ?? DecodeAndCache(3381, -1, -1);
    }

    public static string GetString3382()
    {
        return Cache[3382] ?? DecodeAndCache(3382, -1, -1);
    }

    public static string GetString3383()
    {
        return Cache[3383] ?? DecodeAndCache(3383, -1, -1);
    }

    public static string GetString3384()
    {
        return Cache[3384] ?? DecodeAndCache(3384, -1, -1);
    }

    public static string GetString3385()
    {
        return Cache[3385] ?? DecodeAndCache(3385, -1, -1);
    }

    public static string GetString3386()
    {
        return Cache[3386] ?? DecodeAndCache(3386, -1, -1);
    }

    public static string GetString3387()
    {
        return Cache[3387] ?? DecodeAndCache(3387, -1, -1);
    }

    public static string GetString3388()
    {
        return Cache[3388] ?? DecodeAndCache(3388, -1, -1);
    }

    public static string GetString3389()
    {
        return Cache[3389] ?? DecodeAndCache(3389, -1, -1);
    }

    public static string GetString3390()
    {
        return Cache[3390] ?? DecodeAndCache(3390, -1, -1);
    }

    public static string GetString3391()
    {
        return Cache[3391] ?? DecodeAndCache(3391, -1, -1);
    }

    public static string GetString3392()
    {
        return Cache[3392] ?? DecodeAndCache(3392, -1, -1);
    }

    public static string GetString3393()
    {
        return Cache[3393] ?? DecodeAndCache(3393, -1, -1);
    }

    public static string GetString3394()
    {
        return Cache[3394] ?? DecodeAndCache(3394, -1, -1);
    }

    public static string GetString3395()
    {
        return Cache[3395] ?? DecodeAndCache(3395, -1, -1);
    }

    public static string GetString3396()
    {
        return Cache[3396] ?? DecodeAndCache(3396, -1, -1);
    }

    public static string GetString3397()
    {
        return Cache[3397] ?? DecodeAndCache(3397, -1, -1);
    }

    public static string GetString3398()
    {
        return Cache[3398] ?? DecodeAndCache(3398, -1, -1);
    }

    public static string GetString3399()
    {
        return Cache[3399] ?? DecodeAndCache(3399, -1, -1);
    }

    public static string GetString3400()
    {
        return Cache[3400] ?? DecodeAndCache(3400, -1, -1);
    }

    public static string GetString3401()
    {
        return Cache[3401] ?? DecodeAndCache(3401, -1, -1);
    }

    public static string GetString3402()
    {
        return Cache[3402] ?? DecodeAndCache(3402, -1, -1);
    }

    public static string GetString3403()
    {
        return Cache[3403] ?? DecodeAndCache(3403, -1, -1);
    }

    public static string GetString3404()
    {
        return Cache[3404] ?? DecodeAndCache(3404, -1, -1);
    }

    public static string GetString3405()
    {
        return Cache[3405] ?? DecodeAndCache(3405, -1, -1);
    }

    public static string GetString3406()
    {
        return Cache[3406] ?? DecodeAndCache(3406, -1, -1);
    }

    public static string GetString3407()
    {
        return Cache[3407] ?? DecodeAndCache(3407, -1, -1);
    }

    public static string GetString3408()
    {
        return Cache[3408] ?? DecodeAndCache(3408, -1, -1);
    }

    public static string GetString3409()
    {
        return Cache[3409] ?? DecodeAndCache(3409, -1, -1);
    }

    public static string GetString3410()
    {
        return Cache[3410] ?? DecodeAndCache(3410, -1, -1);
    }

    public static string GetString3411()
    {
        return Cache[3411] ?? DecodeAndCache(3411, -1, -1);
    }

    public static string GetString3412()
    {
        return Cache[3412] ?? DecodeAndCache(3412, -1, -1);
    }

    public static string GetString3413()
    {
        return Cache[3413] ?? DecodeAndCache(3413, -1, -1);
    }

    public static string GetString3414()
    {
        return Cache[3414] ?? DecodeAndCache(3414, -1, -1);
    }

    public static string GetString3415()
    {
        return Cache[3415] ?? DecodeAndCache(3415, -1, -1);
    }

    public static string GetString3416()
    {
        return Cache[3416] ?? DecodeAndCache(3416, -1, -1);
    }

    public static string GetString3417()
    {
        return Cache[3417] ?? DecodeAndCache(3417, -1, -1);
    }

    public static string GetString3418()
    {
        return Cache[3418] ?? DecodeAndCache(3418, -1, -1);
    }

    public static string GetString3419()
    {
        return Cache[3419] ?? DecodeAndCache(3419, -1, -1);
    }

    public static string GetString3420()
    {
        return Cache[3420] ?? DecodeAndCache(3420, -1, -1);
    }

    public static string GetString3421()
    {
        return Cache[3421] ?? DecodeAndCache(3421, -1, -1);
    }

    public static string GetString3422()
    {
        return Cache[3422] ?? DecodeAndCache(3422, -1, -1);
    }

    public static string GetString3423()
    {
        return Cache[3423] ?? DecodeAndCache(3423, -1, -1);
    }

    public static string GetString3424()
    {
        return Cache[3424] ?? DecodeAndCache(3424, -1, -1);
    }

    public static string GetString3425()
    {
        return Cache[3425] ?? DecodeAndCache(3425, -1, -1);
    }

    public static string GetString3426()
    {
        return Cache[3426] ?? DecodeAndCache(3426, -1, -1);
    }

    public static string GetString3427()
    {
        return Cache[3427] ?? DecodeAndCache(3427, -1, -1);
    }

    public static string GetString3428()
    {
        return Cache[3428] ?? DecodeAndCache(3428, -1, -1);
    }

    public static string GetString3429()
    {
        return Cache[3429] ?? DecodeAndCache(3429, -1, -1);
    }

    public static string GetString3430()
    {
        return Cache[3430] ?? DecodeAndCache(3430, -1, -1);
    }

    public static string GetString3431()
    {
        return Cache[3431] ?? DecodeAndCache(3431, -1, -1);
    }

    public static string GetString3432()
    {
        return Cache[3432] ?? DecodeAndCache(3432, -1, -1);
    }

    public static string GetString3433()
    {
        return Cache[3433] ?? DecodeAndCache(3433, -1, -1);
    }

    public static string GetString3434()
    {
        return Cache[3434] ?? DecodeAndCache(3434, -1, -1);
    }

    public static string GetString3435()
    {
        return Cache[3435] ?? DecodeAndCache(3435, -1, -1);
    }

    public static string GetString3436()
    {
        return Cache[3436] ?? DecodeAndCache(3436, -1, -1);
    }

    public static string GetString3437()
    {
        return Cache[3437] ?? DecodeAndCache(3437, -1, -1);
    }

    public static string GetString3438()
    {
        return Cache[3438] ?? DecodeAndCache(3438, -1, -1);
    }

    public static string GetString3439()
    {
        return Cache[3439] ?? DecodeAndCache(3439, -1, -1);
    }

    public static string GetString3440()
    {
        return Cache[3440] ?? DecodeAndCache(3440, -1, -1);
    }

    public static string GetString3441()
    {
        return Cache[3441] ?? DecodeAndCache(3441, -1, -1);
    }

    public static string GetString3442()
    {
        return Cache[3442] ?? DecodeAndCache(3442, -1, -1);
    }

    public static string GetString3443()
    {
        return Cache[3443] ?? DecodeAndCache(3443, -1, -1);
    }

    public static string GetString3444()
    {
        return Cache[3444] ?? DecodeAndCache(3444, -1, -1);
    }

    public static string GetString3445()
    {
        return Cache[3445] ?? DecodeAndCache(3445, -1, -1);
    }

    public static string GetString3446()
    {
        return Cache[3446] ?? DecodeAndCache(3446, -1, -1);
    }

    public static string GetString3447()
    {
        return Cache[3447] ?? DecodeAndCache(3447, -1, -1);
    }

    public static string GetString3448()
    {
        return Cache[3448] ?? DecodeAndCache(3448, -1, -1);
    }

    public static string GetString3449()
    {
        return Cache[3449] ?? DecodeAndCache(3449, -1, -1);
    }

    public static string GetString3450()
    {
        return Cache[3450] ?? DecodeAndCache(3450, -1, -1);
    }

    public static string GetString3451()
    {
        return Cache[3451] ?? DecodeAndCache(3451, -1, -1);
    }

    public static string GetString3452()
    {
        return Cache[3452] ?? DecodeAndCache(3452, -1, -1);
    }

    public static string GetString3453()
    {
        return Cache[3453] ?? DecodeAndCache(3453, -1, -1);
    }

    public static string GetString3454()
    {
        return Cache[3454] ?? DecodeAndCache(3454, -1, -1);
    }

    public static string GetString3455()
    {
        return Cache[3455] ?? DecodeAndCache(3455, -1, -1);
    }

    public static string GetString3456()
    {
        return Cache[3456] ?? DecodeAndCache(3456, -1, -1);
    }

    public static string GetString3457()
    {
        return Cache[3457] ?? DecodeAndCache(3457, -1, -1);
    }

    public static string GetString3458()
    {
        return Cache[3458] ?? DecodeAndCache(3458, -1, -1);
    }

    public static string GetString3459()
    {
        return Cache[3459] ?? DecodeAndCache(3459, -1, -1);
    }

    public static string GetString3460()
    {
        return Cache[3460] ?? DecodeAndCache(3460, -1, -1);
    }

    public static string GetString3461()
    {
        return Cache[3461] ?? DecodeAndCache(3461, -1, -1);
    }

    public static string GetString3462()
    {
        return Cache[3462] ?? DecodeAndCache(3462, -1, -1);
    }

    public static string GetString3463()
    {
        return Cache[3463] ?? DecodeAndCache(3463, -1, -1);
    }

    public static string GetString3464()
    {
        return Cache[3464] ?? DecodeAndCache(3464, -1, -1);
    }

    public static string GetString3465()
    {
        return Cache[3465] ?? DecodeAndCache(3465, -1, -1);
    }

    public static string GetString3466()
    {
        return Cache[3466] ?? DecodeAndCache(3466, -1, -1);
    }

    public static string GetString3467()
    {
        return Cache[3467] ?? DecodeAndCache(3467, -1, -1);
    }

    public static string GetString3468()
    {
        return Cache[3468] ?? DecodeAndCache(3468, -1, -1);
    }

    public static string GetString3469()
    {
        return Cache[3469] ?? DecodeAndCache(3469, -1, -1);
    }

    public static string GetString3470()
    {
        return Cache[3470] ?? DecodeAndCache(3470, -1, -1);
    }

    public static string GetString3471()
    {
        return Cache[3471] ?? DecodeAndCache(3471, -1, -1);
    }

    public static string GetString3472()
    {
        return Cache[3472] ?? DecodeAndCache(3472, -1, -1);
    }

    public static string GetString3473()
    {
        return Cache[3473] ?? DecodeAndCache(3473, -1, -1);
    }

    public static string GetString3474()
    {
        return Cache[3474] ?? DecodeAndCache(3474, -1, -1);
    }

    public static string GetString3475()
    {
        return Cache[3475] ?? DecodeAndCache(3475, -1, -1);
    }

    public static string GetString3476()
    {
        return Cache[3476] ?? DecodeAndCache(3476, -1, -1);
    }

    public static string GetString3477()
    {
        return Cache[3477] ?? DecodeAndCache(3477, -1, -1);
    }

    public static string GetString3478()
    {
        return Cache[3478] ?? DecodeAndCache(3478, -1, -1);
    }

    public static string GetString3479()
    {
        return Cache[3479] ?? DecodeAndCache(3479, -1, -1);
    }

    public static string GetString3480()
    {
        return Cache[3480] ?? DecodeAndCache(3480, -1, -1);
    }

    public static string GetString3481()
    {
        return Cache[3481] ?? DecodeAndCache(3481, -1, -1);
    }

    public static string GetString3482()
    {
        return Cache[3482] ?? DecodeAndCache(3482, -1, -1);
    }

    public static string GetString3483()
    {
        return Cache[3483] ?? DecodeAndCache(3483, -1, -1);
    }

    public static string GetString3484()
    {
        return Cache[3484] ?? DecodeAndCache(3484, -1, -1);
    }

    public static string GetString3485()
    {
        return Cache[3485] ?? DecodeAndCache(3485, -1, -1);
    }

    public static string GetString3486()
    {
        return Cache[3486] ?? DecodeAndCache(3486, -1, -1);
    }

    public static string GetString3487()
    {
        return Cache[3487] ?? DecodeAndCache(3487, -1, -1);
    }

    public static string GetString3488()
    {
        return Cache[3488] ?? DecodeAndCache(3488, -1, -1);
    }

    public static string GetString3489()
    {
        return Cache[3489] ?? DecodeAndCache(3489, -1, -1);
    }

    public static string GetString3490()
    {
        return Cache[3490] ?? DecodeAndCache(3490, -1, -1);
    }

    public static string GetString3491()
    {
        return Cache[3491] ?? DecodeAndCache(3491, -1, -1);
    }

    public static string GetString3492()
    {
        return Cache[3492] ?? DecodeAndCache(3492, -1, -1);
    }

    public static string GetString3493()
    {
        return Cache[3493] ?? DecodeAndCache(3493, -1, -1);
    }

    public static string GetString3494()
    {
        return Cache[3494] ?? DecodeAndCache(3494, -1, -1);
    }

    public static string GetString3495()
    {
        return Cache[3495] ?? DecodeAndCache(3495, -1, -1);
    }

    public static string GetString3496()
    {
        return Cache[3496] ?? DecodeAndCache(3496, -1, -1);
    }

    public static string GetString3497()
    {
        return Cache[3497] ?? DecodeAndCache(3497, -1, -1);
    }

    public static string GetString3498()
    {
        return Cache[3498] ?? DecodeAndCache(3498, -1, -1);
    }

    public static string GetString3499()
    {
        return Cache[3499] ?? DecodeAndCache(3499, -1, -1);
    }

    public static string GetString3500()
    {
        return Cache[3500] ?? DecodeAndCache(3500, -1, -1);
    }

    public static string GetString3501()
    {
        return Cache[3501] ?? DecodeAndCache(3501, -1, -1);
    }

    public static string GetString3502()
    {
        return Cache[3502] ?? DecodeAndCache(3502, -1, -1);
    }

    public static string GetString3503()
    {
        return Cache[3503] ?? DecodeAndCache(3503, -1, -1);
    }

    public static string GetString3504()
    {
        return Cache[3504] ?? DecodeAndCache(3504, -1, -1);
    }

    public static string GetString3505()
    {
        return Cache[3505] ?? DecodeAndCache(3505, -1, -1);
    }

    public static string GetString3506()
    {
        return Cache[3506] ?? DecodeAndCache(3506, -1, -1);
    }

    public static string GetString3507()
    {
        return Cache[3507] ?? DecodeAndCache(3507, -1, -1);
    }

    public static string GetString3508()
    {
        return Cache[3508] ?? DecodeAndCache(3508, -1, -1);
    }

    public static string GetString3509()
    {
        return Cache[3509] ?? DecodeAndCache(3509, -1, -1);
    }

    public static string GetString3510()
    {
        return Cache[3510] ?? DecodeAndCache(3510, -1, -1);
    }

    public static string GetString3511()
    {
        return Cache[3511] ?? DecodeAndCache(3511, -1, -1);
    }

    public static string GetString3512()
    {
        return Cache[3512] ?? DecodeAndCache(3512, -1, -1);
    }

    public static string GetString3513()
    {
        return Cache[3513] ?? DecodeAndCache(3513, -1, -1);
    }

    public static string GetString3514()
    {
        return Cache[3514] ?? DecodeAndCache(3514, -1, -1);
    }

    public static string GetString3515()
    {
        return Cache[3515] ?? DecodeAndCache(3515, -1, -1);
    }

    public static string GetString3516()
    {
        return Cache[3516] ?? DecodeAndCache(3516, -1, -1);
    }

    public static string GetString3517()
    {
        return Cache[3517] ?? DecodeAndCache(3517, -1, -1);
    }

    public static string GetString3518()
    {
        return Cache[3518] ?? DecodeAndCache(3518, -1, -1);
    }

    public static string GetString3519()
    {
        return Cache[3519] ?? DecodeAndCache(3519, -1, -1);
    }

    public static string GetString3520()
    {
        return Cache[3520] ?? DecodeAndCache(3520, -1, -1);
    }

    public static string GetString3521()
    {
        return Cache[3521] ?? DecodeAndCache(3521, -1, -1);
    }

    public static string GetString3522()
    {
        return Cache[3522] ?? DecodeAndCache(3522, -1, -1);
    }

    public static string GetString3523()
    {
        return Cache[3523] ?? DecodeAndCache(3523, -1, -1);
    }

    public static string GetString3524()
    {
        return Cache[3524] ?? DecodeAndCache(3524, -1, -1);
    }

    public static string GetString3525()
    {
        return Cache[3525] ?? DecodeAndCache(3525, -1, -1);
    }

    public static string GetString3526()
    {
        return Cache[3526] ?? DecodeAndCache(3526, -1, -1);
    }

    public static string GetString3527()
    {
        return Cache[3527] ?? DecodeAndCache(3527, -1, -1);
    }

    public static string GetString3528()
    {
        return Cache[3528] ?? DecodeAndCache(3528, -1, -1);
    }

    public static string GetString3529()
    {
        return Cache[3529] ?? DecodeAndCache(3529, -1, -1);
    }

    public static string GetString3530()
    {
        return Cache[3530] ?? DecodeAndCache(3530, -1, -1);
    }

    public static string GetString3531()
    {
        return Cache[3531] ?? DecodeAndCache(3531, -1, -1);
    }

    public static string GetString3532()
    {
        return Cache[3532] ?? DecodeAndCache(3532, -1, -1);
    }

    public static string GetString3533()
    {
        return Cache[3533] ?? DecodeAndCache(3533, -1, -1);
    }

    public static string GetString3534()
    {
        return Cache[3534] ?? DecodeAndCache(3534, -1, -1);
    }

    public static string GetString3535()
    {
        return Cache[3535] ?? DecodeAndCache(3535, -1, -1);
    }

    public static string GetString3536()
    {
        return Cache[3536] ?? DecodeAndCache(3536, -1, -1);
    }

    public static string GetString3537()
    {
        return Cache[3537] ?? DecodeAndCache(3537, -1, -1);
    }

    public static string GetString3538()
    {
        return Cache[3538] ?? DecodeAndCache(3538, -1, -1);
    }

    public static string GetString3539()
    {
        return Cache[3539] ?? DecodeAndCache(3539, -1, -1);
    }

    public static string GetString3540()
    {
        return Cache[3540] ?? DecodeAndCache(3540, -1, -1);
    }

    public static string GetString3541()
    {
        return Cache[3541] ?? DecodeAndCache(3541, -1, -1);
    }

    public static string GetString3542()
    {
        return Cache[3542] ?? DecodeAndCache(3542, -1, -1);
    }

    public static string GetString3543()
    {
        return Cache[3543] ?? DecodeAndCache(3543, -1, -1);
    }

    public static string GetString3544()
    {
        return Cache[3544] ?? DecodeAndCache(3544, -1, -1);
    }

    public static string GetString3545()
    {
        return Cache[3545] ?? DecodeAndCache(3545, -1, -1);
    }

    public static string GetString3546()
    {
        return Cache[3546] ?? DecodeAndCache(3546, -1, -1);
    }

    public static string GetString3547()
    {
        return Cache[3547] ?? DecodeAndCache(3547, -1, -1);
    }

    public static string GetString3548()
    {
        return Cache[3548] ?? DecodeAndCache(3548, -1, -1);
    }

    public static string GetString3549()
    {
        return Cache[3549] ?? DecodeAndCache(3549, -1, -1);
    }

    public static string GetString3550()
    {
        return Cache[3550] ?? DecodeAndCache(3550, -1, -1);
    }

    public static string GetString3551()
    {
        return Cache[3551] ?? DecodeAndCache(3551, -1, -1);
    }

    public static string GetString3552()
    {
        return Cache[3552] ?? DecodeAndCache(3552, -1, -1);
    }

    public static string GetString3553()
    {
        return Cache[3553] ?? DecodeAndCache(3553, -1, -1);
    }

    public static string GetString3554()
    {
        return Cache[3554] ?? DecodeAndCache(3554, -1, -1);
    }

    public static string GetString3555()
    {
        return Cache[3555] ?? DecodeAndCache(3555, -1, -1);
    }

    public static string GetString3556()
    {
        return Cache[3556] ?? DecodeAndCache(3556, -1, -1);
    }

    public static string GetString3557()
    {
        return Cache[3557] ?? DecodeAndCache(3557, -1, -1);
    }

    public static string GetString3558()
    {
        return Cache[3558] ?? DecodeAndCache(3558, -1, -1);
    }

    public static string GetString3559()
    {
        return Cache[3559] ?? DecodeAndCache(3559, -1, -1);
    }

    public static string GetString3560()
    {
        return Cache[3560] ?? DecodeAndCache(3560, -1, -1);
    }

    public static string GetString3561()
    {
        return Cache[3561] ?? DecodeAndCache(3561, -1, -1);
    }

    public static string GetString3562()
    {
        return Cache[3562] ?? DecodeAndCache(3562, -1, -1);
    }

    public static string GetString3563()
    {
        return Cache[3563] ?? DecodeAndCache(3563, -1, -1);
    }

    public static string GetString3564()
    {
        return Cache[3564] ?? DecodeAndCache(3564, -1, -1);
    }

    public static string GetString3565()
    {
        return Cache[3565] ?? DecodeAndCache(3565, -1, -1);
    }

    public static string GetString3566()
    {
        return Cache[3566] ?? DecodeAndCache(3566, -1, -1);
    }

    public static string GetString3567()
    {
        return Cache[3567] ?? DecodeAndCache(3567, -1, -1);
    }

    public static string GetString3568()
    {
        return Cache[3568] ?? DecodeAndCache(3568, -1, -1);
    }

    public static string GetString3569()
    {
        return Cache[3569] ?? DecodeAndCache(3569, -1, -1);
    }

    public static string GetString3570()
    {
        return Cache[3570] ?? DecodeAndCache(3570, -1, -1);
    }

    public static string GetString3571()
    {
        return Cache[3571] ?? DecodeAndCache(3571, -1, -1);
    }

    public static string GetString3572()
    {
        return Cache[3572] ?? DecodeAndCache(3572, -1, -1);
    }

    public static string GetString3573()
    {
        return Cache[3573] ?? DecodeAndCache(3573, -1, -1);
    }

    public static string GetString3574()
    {
        return Cache[3574] ?? DecodeAndCache(3574, -1, -1);
    }

    public static string GetString3575()
    {
        return Cache[3575] ?? DecodeAndCache(3575, -1, -1);
    }

    public static string GetString3576()
    {
        return Cache[3576] ?? DecodeAndCache(3576, -1, -1);
    }

    public static string GetString3577()
    {
        return Cache[3577] ?? DecodeAndCache(3577, -1, -1);
    }

    public static string GetString3578()
    {
        return Cache[3578] ?? DecodeAndCache(3578, -1, -1);
    }

    public static string GetString3579()
    {
        return Cache[3579] ?? DecodeAndCache(3579, -1, -1);
    }

    public static string GetString3580()
    {
        return Cache[3580] ?? DecodeAndCache(3580, -1, -1);
    }

    public static string GetString3581()
    {
        return Cache[3581] ?? DecodeAndCache(3581, -1, -1);
    }

    public static string GetString3582()
    {
        return Cache[3582] ?? DecodeAndCache(3582, -1, -1);
    }

    public static string GetString3583()
    {
        return Cache[3583] ?? DecodeAndCache(3583, -1, -1);
    }

    public static string CachedString3983()
    {
        return Cache[3983] ?? DecodeAndCache(3983, -1, -1);
    }

    public static string CachedString3984()
    {
        return Cache[3984] ?? DecodeAndCache(3984, -1, -1);
    }

    public static string CachedString3985()
    {
        return Cache[3985] ?? DecodeAndCache(3985, -1, -1);
    }

    public static string CachedString3986()
    {
        return Cache[3986] ?? DecodeAndCache(3986, -1, -1);
    }

    public static string CachedString3987()
    {
        return Cache[3987] ?? DecodeAndCache(3987, -1, -1);
    }

    public static string GetString3988()
    {
        return Cache[3988] ?? DecodeAndCache(3988, -1, -1);
    }

    public static string CachedString3989()
    {
        return Cache[3989] ?? DecodeAndCache(3989, -1, -1);
    }

    public static string CachedString3990()
    {
        return Cache[3990] ?? DecodeAndCache(3990, -1, -1);
    }

    public static string CachedString3991()
    {
        return Cache[3991] ?? DecodeAndCache(3991, -1, -1);
    }

    public static string CachedString3992()
    {
        return Cache[3992] ?? DecodeAndCache(3992, -1, -1);
    }

    public static string CachedString3993()
    {
        return Cache[3993] ?? DecodeAndCache(3993, -1, -1);
    }

    public static string CachedString3994()
    {
        return Cache[3994] ?? DecodeAndCache(3994, -1, -1);
    }

    public static string CachedString3995()
    {
        return Cache[3995] ?? DecodeAndCache(3995, -1, -1);
    }

    public static string CachedString3996()
    {
        return Cache[3996] ?? DecodeAndCache(3996, -1, -1);
    }

    public static string CachedString3997()
    {
        return Cache[3997] ?? DecodeAndCache(3997, -1, -1);
    }

    public static string CachedString4009()
    {
        return Cache[4009] ?? DecodeAndCache(4009, -1, -1);
    }

    public static string CachedString4010()
    {
        return Cache[4010] ?? DecodeAndCache(4010, -1, -1);
    }

    public static string CachedString4011()
    {
        return Cache[4011] ?? DecodeAndCache(4011, -1, -1);
    }

    public static string CachedString4012()
    {
        return Cache[4012] ?? DecodeAndCache(4012, -1, -1);
    }

    public static string CachedString4013()
    {
        return Cache[4013] ?? DecodeAndCache(4013, -1, -1);
    }

    public static string CachedString4014()
    {
        return Cache[4014] ?? DecodeAndCache(4014, -1, -1);
    }

    public static string CachedString4015()
    {
        return Cache[4015] ?? DecodeAndCache(4015, -1, -1);
    }

    public static string CachedString4016()
    {
        return Cache[4016] ?? DecodeAndCache(4016, -1, -1);
    }

    public static string CachedString4017()
    {
        return Cache[4017] ?? DecodeAndCache(4017, -1, -1);
    }

    public static string CachedString4018()
    {
        return Cache[4018] ?? DecodeAndCache(4018, -1, -1);
    }

    public static string CachedString4019()
    {
        return Cache[4019] ?? DecodeAndCache(4019, -1, -1);
    }

    public static string CachedString4020()
    {
        return Cache[4020] ?? DecodeAndCache(4020, -1, -1);
    }

    public static string CachedString4021()
    {
        return Cache[4021] ?? DecodeAndCache(4021, -1, -1);
    }

    public static string CachedString4022()
    {
        return Cache[4022] ?? DecodeAndCache(4022, -1, -1);
    }

    public static string CachedString4023()
    {
        return Cache[4023] ?? DecodeAndCache(4023, -1, -1);
    }

    public static string CachedString4024()
    {
        return Cache[4024] ?? DecodeAndCache(4024, -1, -1);
    }

    public static string CachedString4025()
    {
        return Cache[4025] ?? DecodeAndCache(4025, -1, -1);
    }

    public static string CachedString4026()
    {
        return Cache[4026] ?? DecodeAndCache(4026, -1, -1);
    }

    public static string CachedString4027()
    {
        return Cache[4027] ?? DecodeAndCache(4027, -1, -1);
    }

    public static string CachedString4028()
    {
        return Cache[4028] ?? DecodeAndCache(4028, -1, -1);
    }

    public static string CachedString4029()
    {
        return Cache[4029] ?? DecodeAndCache(4029, -1, -1);
    }

    public static string CachedString4030()
    {
        return Cache[4030] ?? DecodeAndCache(4030, -1, -1);
    }

    public static string CachedString4031()
    {
        return Cache[4031] ?? DecodeAndCache(4031, -1, -1);
    }

    public static string CachedString4032()
    {
        return Cache[4032] ?? DecodeAndCache(4032, -1, -1);
    }

    public static string CachedString4033()
    {
        return Cache[4033] ?? DecodeAndCache(4033, -1, -1);
    }

    public static string CachedString4034()
    {
        return Cache[4034] ?? DecodeAndCache(4034, -1, -1);
    }

    public static string CachedString4035()
    {
        return Cache[4035] ?? DecodeAndCache(4035, -1, -1);
    }

    public static string CachedString4036()
    {
        return Cache[4036] ?? DecodeAndCache(4036, -1, -1);
    }

    public static string CachedString4037()
    {
        return Cache[4037] ?? DecodeAndCache(4037, -1, -1);
    }

    public static string CachedString4038()
    {
        return Cache[4038] ?? DecodeAndCache(4038, -1, -1);
    }

    public static string CachedString4039()
    {
        return Cache[4039] ?? DecodeAndCache(4039, -1, -1);
    }

    public static string CachedString4040()
    {
        return Cache[4040] ?? DecodeAndCache(4040, -1, -1);
    }

    public static string CachedString4041()
    {
        return Cache[4041] ?? DecodeAndCache(4041, -1, -1);
    }

    public static string CachedString4042()
    {
        return Cache[4042] ?? DecodeAndCache(4042, -1, -1);
    }

    public static string CachedString4043()
    {
        return Cache[4043] ?? DecodeAndCache(4043, -1, -1);
    }

    public static string CachedString4044()
    {
        return Cache[4044] ?? DecodeAndCache(4044, -1, -1);
    }

    public static string CachedString4045()
    {
        return Cache[4045] ?? DecodeAndCache(4045, -1, -1);
    }

    public static string CachedString4046()
    {
        return Cache[4046] ?? DecodeAndCache(4046, -1, -1);
    }

    public static string CachedString4047()
    {
        return Cache[4047] ?? DecodeAndCache(4047, -1, -1);
    }

    public static string CachedString4048()
    {
        return Cache[4048] ?? DecodeAndCache(4048, -1, -1);
    }

    public static string CachedString4049()
    {
        return Cache[4049] ?? DecodeAndCache(4049, -1, -1);
    }

    public static string CachedString4050()
    {
        return Cache[4050] ?? DecodeAndCache(4050, -1, -1);
    }

    public static string CachedString4051()
    {
        return Cache[4051] ?? DecodeAndCache(4051, -1, -1);
    }

    public static string CachedString4052()
    {
        return Cache[4052] ?? DecodeAndCache(4052, -1, -1);
    }

    public static string CachedString4053()
    {
        return Cache[4053] ?? DecodeAndCache(4053, -1, -1);
    }

    public static string CachedString4054()
    {
        return Cache[4054] ?? DecodeAndCache(4054, -1, -1);
    }

    public static string CachedString4055()
    {
        return Cache[4055] ?? DecodeAndCache(4055, -1, -1);
    }

    public static string CachedString4056()
    {
        return Cache[4056] ?? DecodeAndCache(4056, -1, -1);
    }

    public static string CachedString4057()
    {
        return Cache[4057] ?? DecodeAndCache(4057, -1, -1);
    }

    public static string CachedString4058()
    {
        return Cache[4058] ?? DecodeAndCache(4058, -1, -1);
    }

    public static string CachedString4059()
    {
        return Cache[4059] ?? DecodeAndCache(4059, -1, -1);
    }

    public static string CachedString4060()
    {
        return Cache[4060] ?? DecodeAndCache(4060, -1, -1);
    }

    public static string CachedString4061()
    {
        return Cache[4061] ?? DecodeAndCache(4061, -1, -1);
    }

    public static string CachedString4062()
    {
        return Cache[4062] ?? DecodeAndCache(4062, -1, -1);
    }

    public static string CachedString4063()
    {
        return Cache[4063] ?? DecodeAndCache(4063, -1, -1);
    }

    public static string CachedString4064()
    {
        return Cache[4064] ?? DecodeAndCache(4064, -1, -1);
    }

    public static string CachedString4065()
    {
        return Cache[4065] ?? DecodeAndCache(4065, -1, -1);
    }

    public static string CachedString4066()
    {
        return Cache[4066] ?? DecodeAndCache(4066, -1, -1);
    }

    public static string CachedString4067()
    {
        return Cache[4067] ?? DecodeAndCache(4067, -1, -1);
    }

    public static string CachedString4068()
    {
        return Cache[4068] ?? DecodeAndCache(4068, -1, -1);
    }

    public static string CachedString4069()
    {
        return Cache[4069] ?? DecodeAndCache(4069, -1, -1);
    }

    public static string CachedString4070()
    {
        return Cache[4070] ?? DecodeAndCache(4070, -1, -1);
    }

    public static string CachedString4071()
    {
        return Cache[4071] ?? DecodeAndCache(4071, -1, -1);
    }

    public static string CachedString4072()
    {
        return Cache[4072] ?? DecodeAndCache(4072, -1, -1);
    }

    public static string CachedString4073()
    {
        return Cache[4073] ?? DecodeAndCache(4073, -1, -1);
    }

    public static string CachedString4074()
    {
        return Cache[4074] ?? DecodeAndCache(4074, -1, -1);
    }

    public static string CachedString4075()
    {
        return Cache[4075] ?? DecodeAndCache(4075, -1, -1);
    }

    public static string CachedString4076()
    {
        return Cache[4076] ?? DecodeAndCache(4076, -1, -1);
    }

    public static string CachedString4077()
    {
        return Cache[4077] ?? DecodeAndCache(4077, -1, -1);
    }

    public static string CachedString4078()
    {
        return Cache[4078] ?? DecodeAndCache(4078, -1, -1);
    }

    public static string CachedString4079()
    {
        return Cache[4079] ?? DecodeAndCache(4079, -1, -1);
    }

    public static string CachedString4080()
    {
        return Cache[4080] ?? DecodeAndCache(4080, -1, -1);
    }

    public static string CachedString4081()
    {
        return Cache[4081] ?? DecodeAndCache(4081, -1, -1);
    }

    public static string CachedString4082()
    {
        return Cache[4082] ?? DecodeAndCache(4082, -1, -1);
    }

    public static string CachedString4083()
    {
        return Cache[4083] ?? DecodeAndCache(4083, -1, -1);
    }

    public static string CachedString4084()
    {
        return Cache[4084] ?? DecodeAndCache(4084, -1, -1);
    }

    public static string CachedString4085()
    {
        return Cache[4085] ?? DecodeAndCache(4085, -1, -1);
    }

    public static string CachedString4086()
    {
        return Cache[4086] ?? DecodeAndCache(4086, -1, -1);
    }

    public static string CachedString4087()
    {
        return Cache[4087] ?? DecodeAndCache(4087, -1, -1);
    }

    public static string CachedString4088()
    {
        return Cache[4088] ?? DecodeAndCache(4088, -1, -1);
    }

    public static string CachedString4089()
    {
        return Cache[4089] ?? DecodeAndCache(4089, -1, -1);
    }

    public static string CachedString4090()
    {
        return Cache[4090] ?? DecodeAndCache(4090, -1, -1);
    }

    public static string CachedString4091()
    {
        return Cache[4091] ?? DecodeAndCache(4091, -1, -1);
    }

    public static string CachedString4092()
    {
        return Cache[4092] ?? DecodeAndCache(4092, -1, -1);
    }

    public static string CachedString4093()
    {
        return Cache[4093] ?? DecodeAndCache(4093, -1, -1);
    }

    public static string CachedString4094()
    {
        return Cache[4094] ?? DecodeAndCache(4094, -1, -1);
    }

    public static string CachedString4095()
    {
        return Cache[4095] ?? DecodeAndCache(4095, -1, -1);
    }

    public static string CachedString4096()
    {
        return Cache[4096] ?? DecodeAndCache(4096, -1, -1);
    }

    public static string CachedString4097()
    {
        return Cache[4097] ?? DecodeAndCache(4097, -1, -1);
    }

    public static string CachedString4098()
    {
        return Cache[4098] ?? DecodeAndCache(4098, -1, -1);
    }

    public static string CachedString4099()
    {
        return Cache[4099] ?? DecodeAndCache(4099, -1, -1);
    }

    public static string CachedString4100()
    {
        return Cache[4100] ?? DecodeAndCache(4100, -1, -1);
    }

    public static string CachedString4101()
    {
        return Cache[4101] ?? DecodeAndCache(4101, -1, -1);
    }

    public static string CachedString4102()
    {
        return Cache[4102] ?? DecodeAndCache(4102, -1, -1);
    }

    public static string CachedString4103()
    {
        return Cache[4103] ?? DecodeAndCache(4103, -1, -1);
    }

    public static string CachedString4104()
    {
        return Cache[4104] ?? DecodeAndCache(4104, -1, -1);
    }

    public static string CachedString4105()
    {
        return Cache[4105] ?? DecodeAndCache(4105, -1, -1);
    }

    public static string CachedString4106()
    {
        return Cache[4106] ?? DecodeAndCache(4106, -1, -1);
    }

    public static string CachedString4107()
    {
        return Cache[4107] ?? DecodeAndCache(4107, -1, -1);
    }

    public static string CachedString4108()
    {
        return Cache[4108] ?? DecodeAndCache(4108, -1, -1);
    }

    public static string CachedString4109()
    {
        return Cache[4109] ?? DecodeAndCache(4109, -1, -1);
    }

    public static string CachedString4110()
    {
        return Cache[4110] ?? DecodeAndCache(4110, -1, -1);
    }

    public static string CachedString4111()
    {
        return Cache[4111] ?? DecodeAndCache(4111, -1, -1);
    }

    public static string CachedString4112()
    {
        return Cache[4112] ?? DecodeAndCache(4112, -1, -1);
    }

    public static string CachedString4113()
    {
        return Cache[4113] ?? DecodeAndCache(4113, -1, -1);
    }

    public static string CachedString4114()
    {
        return Cache[4114] ?? DecodeAndCache(4114, -1, -1);
    }

    public static string CachedString4115()
    {
        return Cache[4115] ?? DecodeAndCache(4115, -1, -1);
    }

    public static string CachedString4116()
    {
        return Cache[4116] ?? DecodeAndCache(4116, -1, -1);
    }

    public static string CachedString4117()
    {
        return Cache[4117] ?? DecodeAndCache(4117, -1, -1);
    }

    public static string CachedString4118()
    {
        return Cache[4118] ?? DecodeAndCache(4118, -1, -1);
    }

    public static string CachedString4119()
    {
        return Cache[4119] ?? DecodeAndCache(4119, -1, -1);
    }

    public static string CachedString4120()
    {
        return Cache[4120] ?? DecodeAndCache(4120, -1, -1);
    }

    public static string CachedString4121()
    {
        return Cache[4121] ?? DecodeAndCache(4121, -1, -1);
    }

    public static string CachedString4122()
    {
        return Cache[4122] ?? DecodeAndCache(4122, -1, -1);
    }

    public static string CachedString4123()
    {
        return Cache[4123] ?? DecodeAndCache(4123, -1, -1);
    }

    public static string CachedString4124()
    {
        return Cache[4124] ?? DecodeAndCache(4124, -1, -1);
    }

    public static string CachedString4125()
    {
        return Cache[4125] ?? DecodeAndCache(4125, -1, -1);
    }

    public static string CachedString4126()
    {
        return Cache[4126] ?? DecodeAndCache(4126, -1, -1);
    }

    public static string CachedString4127()
    {
        return Cache[4127] ?? DecodeAndCache(4127, -1, -1);
    }

    public static string CachedString4128()
    {
        return Cache[4128] ?? DecodeAndCache(4128, -1, -1);
    }

    public static string CachedString4129()
    {
        return Cache[4129] ?? DecodeAndCache(4129, -1, -1);
    }

    public static string CachedString4130()
    {
        return Cache[4130] ?? DecodeAndCache(4130, -1, -1);
    }

    public static string CachedString4131()
    {
        return Cache[4131] ?? DecodeAndCache(4131, -1, -1);
    }

    public static string CachedString4132()
    {
        return Cache[4132] ?? DecodeAndCache(4132, -1, -1);
    }

    public static string CachedString4133()
    {
        return Cache[4133] ?? DecodeAndCache(4133, -1, -1);
    }

    public static string CachedString4134()
    {
        return Cache[4134] ?? DecodeAndCache(4134, -1, -1);
    }

    public static string CachedString4135()
    {
        return Cache[4135] ?? DecodeAndCache(4135, -1, -1);
    }

    public static string CachedString4136()
    {
        return Cache[4136] ?? DecodeAndCache(4136, -1, -1);
    }

    public static string CachedString4137()
    {
        return Cache[4137] ?? DecodeAndCache(4137, -1, -1);
    }

    public static string CachedString4138()
    {
        return Cache[4138] ?? DecodeAndCache(4138, -1, -1);
    }

    public static string CachedString4139()
    {
        return Cache[4139] ?? DecodeAndCache(4139, -1, -1);
    }

    public static string CachedString4140()
    {
        return Cache[4140] ?? DecodeAndCache(4140, -1, -1);
    }

    public static string CachedString4141()
    {
        return Cache[4141] ?? DecodeAndCache(4141, -1, -1);
    }

    public static string CachedString4142()
    {
        return Cache[4142] ?? DecodeAndCache(4142, -1, -1);
    }

    public static string CachedString4143()
    {
        return Cache[4143] ?? DecodeAndCache(4143, -1, -1);
    }

    public static string CachedString4144()
    {
        return Cache[4144] ?? DecodeAndCache(4144, -1, -1);
    }

    public static string CachedString4145()
    {
        return Cache[4145] ?? DecodeAndCache(4145, -1, -1);
    }

    public static string CachedString4146()
    {
        return Cache[4146] ?? DecodeAndCache(4146, -1, -1);
    }

    public static string CachedString4147()
    {
        return Cache[4147] ?? DecodeAndCache(4147, -1, -1);
    }

    public static string CachedString4148()
    {
        return Cache[4148] ?? DecodeAndCache(4148, -1, -1);
    }

    public static string CachedString4149()
    {
        return Cache[4149] ?? DecodeAndCache(4149, -1, -1);
    }

    public static string CachedString4150()
    {
        return Cache[4150] ?? DecodeAndCache(4150, -1, -1);
    }

    public static string CachedString4151()
    {
        return Cache[4151] ?? DecodeAndCache(4151, -1, -1);
    }

    public static string CachedString4152()
    {
        return Cache[4152] ?? DecodeAndCache(4152, -1, -1);
    }

    public static string CachedString4153()
    {
        return Cache[4153] ?? DecodeAndCache(4153, -1, -1);
    }

    public static string CachedString4154()
    {
        return Cache[4154] ?? DecodeAndCache(4154, -1, -1);
    }

    public static string CachedString4155()
    {
        return Cache[4155] ?? DecodeAndCache(4155, -1, -1);
    }

    public static string CachedString4156()
    {
        return Cache[4156] ?? DecodeAndCache(4156, -1, -1);
    }

    public static string CachedString4157()
    {
        return Cache[4157] ?? DecodeAndCache(4157, -1, -1);
    }

    public static string CachedString4158()
    {
        return Cache[4158] ?? DecodeAndCache(4158, -1, -1);
    }

    public static string CachedString4159()
    {
        return Cache[4159] ?? DecodeAndCache(4159, -1, -1);
    }

    public static string CachedString4160()
    {
        return Cache[4160] ?? DecodeAndCache(4160, -1, -1);
    }

    public static string CachedString4161()
    {
        return Cache[4161] ?? DecodeAndCache(4161, -1, -1);
    }

    public static string CachedString4162()
    {
        return Cache[4162] ?? DecodeAndCache(4162, -1, -1);
    }

    public static string CachedString4163()
    {
        return Cache[4163] ?? DecodeAndCache(4163, -1, -1);
    }

    public static string CachedString4164()
    {
        return Cache[4164] ?? DecodeAndCache(4164, -1, -1);
    }

    public static string CachedString4165()
    {
        return Cache[4165] ?? DecodeAndCache(4165, -1, -1);
    }

    public static string CachedString4166()
    {
        return Cache[4166] ?? DecodeAndCache(4166, -1, -1);
    }

    public static string CachedString4167()
    {
        return Cache[4167] ?? DecodeAndCache(4167, -1, -1);
    }

    public static string CachedString4168()
    {
        return Cache[4168] ?? DecodeAndCache(4168, -1, -1);
    }

    public static string CachedString4169()
    {
        return Cache[4169] ?? DecodeAndCache(4169, -1, -1);
    }

    public static string CachedString4170()
    {
        return Cache[4170] ?? DecodeAndCache(4170, -1, -1);
    }

    public static string CachedString4171()
    {
        return Cache[4171] ?? DecodeAndCache(4171, -1, -1);
    }

    public static string CachedString4172()
    {
        return Cache[4172] ?? DecodeAndCache(4172, -1, -1);
    }

    public static string CachedString4173()
    {
        return Cache[4173] ?? DecodeAndCache(4173, -1, -1);
    }

    public static string CachedString4174()
    {
        return Cache[4174] ?? DecodeAndCache(4174, -1, -1);
    }

    public static string CachedString4175()
    {
        return Cache[4175] ?? DecodeAndCache(4175, -1, -1);
    }

    public static string CachedString4176()
    {
        return Cache[4176] ?? DecodeAndCache(4176, -1, -1);
    }

    public static string CachedString4177()
    {
        return Cache[4177] ?? DecodeAndCache(4177, -1, -1);
    }

    public static string CachedString4178()
    {
        return Cache[4178] ?? DecodeAndCache(4178, -1, -1);
    }

    public static string CachedString4179()
    {
        return Cache[4179] ?? DecodeAndCache(4179, -1, -1);
    }

    public static string CachedString4180()
    {
        return Cache[4180] ?? DecodeAndCache(4180, -1, -1);
    }

    public static string CachedString4181()
    {
        return Cache[4181] ?? DecodeAndCache(4181, -1, -1);
    }

    public static string CachedString4182()
    {
        return Cache[4182] ?? DecodeAndCache(4182, -1, -1);
    }

    public static string CachedString4183()
    {
        return Cache[4183] ?? DecodeAndCache(4183, -1, -1);
    }

    public static string CachedString4184()
    {
        return Cache[4184] ?? DecodeAndCache(4184, -1, -1);
    }

    public static string CachedString4185()
    {
        return Cache[4185] ?? DecodeAndCache(4185, -1, -1);
    }

    public static string CachedString4186()
    {
        return Cache[4186] ?? DecodeAndCache(4186, -1, -1);
    }

    public static string CachedString4187()
    {
        return Cache[4187] ?? DecodeAndCache(4187, -1, -1);
    }

    public static string CachedString4188()
    {
        return Cache[4188] ?? DecodeAndCache(4188, -1, -1);
    }

    public static string CachedString4189()
    {
        return Cache[4189] ?? DecodeAndCache(4189, -1, -1);
    }

    public static string CachedString4190()
    {
        return Cache[4190] ?? DecodeAndCache(4190, -1, -1);
    }

    public static string CachedString4191()
    {
        return Cache[4191] ?? DecodeAndCache(4191, -1, -1);
    }

    public static string CachedString4192()
    {
        return Cache[4192] ?? DecodeAndCache(4192, -1, -1);
    }

    public static string CachedString4193()
    {
        return Cache[4193] ?? DecodeAndCache(4193, -1, -1);
    }

    public static string CachedString4194()
    {
        return Cache[4194] ?? DecodeAndCache(4194, -1, -1);
    }

    public static string CachedString4195()
    {
        return Cache[4195] ?? DecodeAndCache(4195, -1, -1);
    }

    public static string CachedString4196()
    {
        return Cache[4196] ?? DecodeAndCache(4196, -1, -1);
    }

    public static string CachedString4197()
    {
        return Cache[4197] ?? DecodeAndCache(4197, -1, -1);
    }

    public static string CachedString4198()
    {
        return Cache[4198] ?? DecodeAndCache(4198, -1, -1);
    }

    public static string CachedString4199()
    {
        return Cache[4199] ?? DecodeAndCache(4199, -1, -1);
    }

    public static string CachedString4200()
    {
        return Cache[4200] ?? DecodeAndCache(4200, -1, -1);
    }

    public static string CachedString4201()
    {
        return Cache[4201] ?? DecodeAndCache(4201, -1, -1);
    }

    public static string CachedString4202()
    {
        return Cache[4202] ?? DecodeAndCache(4202, -1, -1);
    }

    public static string CachedString4203()
    {
        return Cache[4203] ?? DecodeAndCache(4203, -1, -1);
    }

    public static string CachedString4204()
    {
        return Cache[4204] ?? DecodeAndCache(4204, -1, -1);
    }

    public static string CachedString4205()
    {
        return Cache[4205] ?? DecodeAndCache(4205, -1, -1);
    }

    public static string CachedString4206()
    {
        return Cache[4206] ?? DecodeAndCache(4206, -1, -1);
    }

    public static string CachedString4207()
    {
        return Cache[4207] ?? DecodeAndCache(4207, -1, -1);
    }

    public static string CachedString4208()
    {
        return Cache[4208] ?? DecodeAndCache(4208, -1, -1);
    }

    public static string CachedString4209()
    {
        return Cache[4209] ?? DecodeAndCache(4209, -1, -1);
    }

    public static string CachedString4210()
    {
        return Cache[4210] ?? DecodeAndCache(4210, -1, -1);
    }

    public static string CachedString4211()
    {
        return Cache[4211] ?? DecodeAndCache(4211, -1, -1);
    }

    public static string CachedString4212()
    {
        return Cache[4212] ?? DecodeAndCache(4212, -1, -1);
    }

    public static string CachedString4213()
    {
        return Cache[4213] ?? DecodeAndCache(4213, -1, -1);
    }

    public static string CachedString4214()
    {
        return Cache[4214] ?? DecodeAndCache(4214, -1, -1);
    }

    public static string CachedString4215()
    {
        return Cache[4215] ?? DecodeAndCache(4215, -1, -1);
    }

    public static string CachedString4216()
    {
        return Cache[4216] ?? DecodeAndCache(4216, -1, -1);
    }

    public static string CachedString4217()
    {
        return Cache[4217] ?? DecodeAndCache(4217, -1, -1);
    }

    public static string CachedString4218()
    {
        return Cache[4218] ?? DecodeAndCache(4218, -1, -1);
    }

    public static string CachedString4219()
    {
        return Cache[4219] ?? DecodeAndCache(4219, -1, -1);
    }

    public static string CachedString4220()
    {
        return Cache[4220] ?? DecodeAndCache(4220, -1, -1);
    }

    public static string CachedString4221()
    {
        return Cache[4221] ?? DecodeAndCache(4221, -1, -1);
    }

    public static string CachedString4222()
    {
        return Cache[4222] ?? DecodeAndCache(4222, -1, -1);
    }

    public static string CachedString4223()
    {
        return Cache[4223] ?? DecodeAndCache(4223, -1, -1);
    }

    public static string CachedString4224()
    {
        return Cache[4224] ?? DecodeAndCache(4224, -1, -1);
    }

    public static string CachedString4225()
    {
        return Cache[4225] ?? DecodeAndCache(4225, -1, -1);
    }

    public static string CachedString4226()
    {
        return Cache[4226] ?? DecodeAndCache(4226, -1, -1);
    }

    public static string CachedString4227()
    {
        return Cache[4227] ?? DecodeAndCache(4227, -1, -1);
    }

    public static string CachedString4228()
    {
        return Cache[4228] ?? DecodeAndCache(4228, -1, -1);
    }

    public static string CachedString4229()
    {
        return Cache[4229] ?? DecodeAndCache(4229, -1, -1);
    }

    public static string CachedString4230()
    {
        return Cache[4230] ?? DecodeAndCache(4230, -1, -1);
    }

    public static string CachedString4231()
    {
        return Cache[4231] ?? DecodeAndCache(4231, -1, -1);
    }

    public static string CachedString4232()
    {
        return Cache[4232] ?? DecodeAndCache(4232, -1, -1);
    }

    public static string CachedString4233()
    {
        return Cache[4233] ?? DecodeAndCache(4233, -1, -1);
    }

    public static string CachedString4234()
    {
        return Cache[4234] ?? DecodeAndCache(4234, -1, -1);
    }

    public static string CachedString4235()
    {
        return Cache[4235] ?? DecodeAndCache(4235, -1, -1);
    }

    public static string CachedString4236()
    {
        return Cache[4236] ?? DecodeAndCache(4236, -1, -1);
    }

    public static string CachedString4237()
    {
        return Cache[4237] ?? DecodeAndCache(4237, -1, -1);
    }

    public static string CachedString4238()
    {
        return Cache[4238] ?? DecodeAndCache(4238, -1, -1);
    }

    public static string CachedString4239()
    {
        return Cache[4239] ?? DecodeAndCache(4239, -1, -1);
    }

    public static string CachedString4240()
    {
        return Cache[4240] ?? DecodeAndCache(4240, -1, -1);
    }

    public static string CachedString4241()
    {
        return Cache[4241] ?? DecodeAndCache(4241, -1, -1);
    }

    public static string CachedString4242()
    {
        return Cache[4242] ?? DecodeAndCache(4242, -1, -1);
    }

    public static string CachedString4243()
    {
        return Cache[4243] ?? DecodeAndCache(4243, -1, -1);
    }

    public static string CachedString4244()
    {
        return Cache[4244] ?? DecodeAndCache(4244, -1, -1);
    }

    public static string CachedString4245()
    {
        return Cache[4245] ?? DecodeAndCache(4245, -1, -1);
    }

    public static string CachedString4246()
    {
        return Cache[4246] ?? DecodeAndCache(4246, -1, -1);
    }

    public static string CachedString4247()
    {
        return Cache[4247] ?? DecodeAndCache(4247, -1, -1);
    }

    public static string CachedString4248()
    {
        return Cache[4248] ?? DecodeAndCache(4248, -1, -1);
    }

    public static string CachedString4249()
    {
        return Cache[4249] ?? DecodeAndCache(4249, -1, -1);
    }

    public static string CachedString4250()
    {
        return Cache[4250] ?? DecodeAndCache(4250, -1, -1);
    }

    public static string CachedString4251()
    {
        return Cache[4251] ?? DecodeAndCache(4251, -1, -1);
    }

    public static string CachedString4252()
    {
        return Cache[4252] ?? DecodeAndCache(4252, -1, -1);
    }

    public static string CachedString4253()
    {
        return Cache[4253] ?? DecodeAndCache(4253, -1, -1);
    }

    public static string CachedString4254()
    {
        return Cache[4254] ?? DecodeAndCache(4254, -1, -1);
    }

    public static string CachedString4255()
    {
        return Cache[4255] ?? DecodeAndCache(4255, -1, -1);
    }

    public static string CachedString4256()
    {
        return Cache[4256] ?? DecodeAndCache(4256, -1, -1);
    }

    public static string CachedString4257()
    {
        return Cache[4257] ?? DecodeAndCache(4257, -1, -1);
    }

    public static string CachedString4258()
    {
        return Cache[4258] ?? DecodeAndCache(4258, -1, -1);
    }

    public static string CachedString4259()
    {
        return Cache[4259] ?? DecodeAndCache(4259, -1, -1);
    }

    public static string CachedString4260()
    {
        return Cache[4260] ?? DecodeAndCache(4260, -1, -1);
    }

    public static string CachedString4261()
    {
        return Cache[4261] ?? DecodeAndCache(4261, -1, -1);
    }

    public static string CachedString4262()
    {
        return Cache[4262] ?? DecodeAndCache(4262, -1, -1);
    }

    public static string CachedString4263()
    {
        return Cache[4263] ?? DecodeAndCache(4263, -1, -1);
    }

    public static string CachedString4264()
    {
        return Cache[4264] ?? DecodeAndCache(4264, -1, -1);
    }

    public static string CachedString4265()
    {
        return Cache[4265] ?? DecodeAndCache(4265, -1, -1);
    }

    public static string CachedString4266()
    {
        return Cache[4266] ?? DecodeAndCache(4266, -1, -1);
    }

    public static string CachedString4267()
    {
        return Cache[4267] ?? DecodeAndCache(4267, -1, -1);
    }

    public static string CachedString4268()
    {
        return Cache[4268] ?? DecodeAndCache(4268, -1, -1);
    }

    public static string CachedString4269()
    {
        return Cache[4269] ?? DecodeAndCache(4269, -1, -1);
    }

    public static string CachedString4270()
    {
        return Cache[4270] ?? DecodeAndCache(4270, -1, -1);
    }

    public static string CachedString4271()
    {
        return Cache[4271] ?? DecodeAndCache(4271, -1, -1);
    }

    public static string CachedString4272()
    {
        return Cache[4272] ?? DecodeAndCache(4272, -1, -1);
    }

    public static string CachedString4273()
    {
        return Cache[4273] ?? DecodeAndCache(4273, -1, -1);
    }

    public static string CachedString4274()
    {
        return Cache[4274] ?? DecodeAndCache(4274, -1, -1);
    }

    public static string CachedString4275()
    {
        return Cache[4275] ?? DecodeAndCache(4275, -1, -1);
    }

    public static string CachedString4276()
    {
        return Cache[4276] ?? DecodeAndCache(4276, -1, -1);
    }

    public static string CachedString4277()
    {
        return Cache[4277] ?? DecodeAndCache(4277, -1, -1);
    }

    public static string CachedString4278()
    {
        return Cache[4278] ?? DecodeAndCache(4278, -1, -1);
    }

    public static string CachedString4279()
    {
        return Cache[4279] ?? DecodeAndCache(4279, -1, -1);
    }

    public static string CachedString4280()
    {
        return Cache[4280] ?? DecodeAndCache(4280, -1, -1);
    }

    public static string CachedString4281()
    {
        return Cache[4281] ?? DecodeAndCache(4281, -1, -1);
    }

    public static string CachedString4282()
    {
        return Cache[4282] ?? DecodeAndCache(4282, -1, -1);
    }

    public static string CachedString4283()
    {
        return Cache[4283] ?? DecodeAndCache(4283, -1, -1);
    }

    public static string CachedString4284()
    {
        return Cache[4284] ?? DecodeAndCache(4284, -1, -1);
    }

    public static string CachedString4285()
    {
        return Cache[4285] ?? DecodeAndCache(4285, -1, -1);
    }

    public static string CachedString4286()
    {
        return Cache[4286] ?? DecodeAndCache(4286, -1, -1);
    }

    public static string CachedString4287()
    {
        return Cache[4287] ?? DecodeAndCache(4287, -1, -1);
    }

    public static string CachedString4288()
    {
        return Cache[4288] ?? DecodeAndCache(4288, -1, -1);
    }

    public static string CachedString4289()
    {
        return Cache[4289] ?? DecodeAndCache(4289, -1, -1);
    }

    public static string CachedString4290()
    {
        return Cache[4290] ?? DecodeAndCache(4290, -1, -1);
    }

    public static string CachedString4291()
    {
        return Cache[4291] ?? DecodeAndCache(4291, -1, -1);
    }

    public static string CachedString4292()
    {
        return Cache[4292] ?? DecodeAndCache(4292, -1, -1);
    }

    public static string CachedString4293()
    {
        return Cache[4293] ?? DecodeAndCache(4293, -1, -1);
    }

    public static string CachedString4294()
    {
        return Cache[4294] ?? DecodeAndCache(4294, -1, -1);
    }

    public static string CachedString4295()
    {
        return Cache[4295] ?? DecodeAndCache(4295, -1, -1);
    }

    public static string CachedString4296()
    {
        return Cache[4296] ?? DecodeAndCache(4296, -1, -1);
    }

    public static string CachedString4297()
    {
        return Cache[4297] ?? DecodeAndCache(4297, -1, -1);
    }

    public static string CachedString4298()
    {
        return Cache[4298] ?? DecodeAndCache(4298, -1, -1);
    }

    public static string CachedString4299()
    {
        return Cache[4299] ?? DecodeAndCache(4299, -1, -1);
    }

    public static string CachedString4300()
    {
        return Cache[4300] ?? DecodeAndCache(4300, -1, -1);
    }

    public static string CachedString4301()
    {
        return Cache[4301] ?? DecodeAndCache(4301, -1, -1);
    }

    public static string CachedString4302()
    {
        return Cache[4302] ?? DecodeAndCache(4302, -1, -1);
    }

    public static string CachedString4303()
    {
        return Cache[4303] ?? DecodeAndCache(4303, -1, -1);
    }

    public static string CachedString4304()
    {
        return Cache[4304] ?? DecodeAndCache(4304, -1, -1);
    }

    public static string CachedString4305()
    {
        return Cache[4305] ?? DecodeAndCache(4305, -1, -1);
    }

    public static string CachedString4306()
    {
        return Cache[4306] ?? DecodeAndCache(4306, -1, -1);
    }

    public static string CachedString4307()
    {
        return Cache[4307] ?? DecodeAndCache(4307, -1, -1);
    }

    public static string CachedString4308()
    {
        return Cache[4308] ?? DecodeAndCache(4308, -1, -1);
    }

    public static string CachedString4309()
    {
        return Cache[4309] ?? DecodeAndCache(4309, -1, -1);
    }

    public static string CachedString4310()
    {
        return Cache[4310] ?? DecodeAndCache(4310, -1, -1);
    }

    public static string CachedString4311()
    {
        return Cache[4311] ?? DecodeAndCache(4311, -1, -1);
    }

    public static string CachedString4312()
    {
        return Cache[4312] ?? DecodeAndCache(4312, -1, -1);
    }

    public static string CachedString4313()
    {
        return Cache[4313] ?? DecodeAndCache(4313, -1, -1);
    }

    public static string CachedString4314()
    {
        return Cache[4314] ?? DecodeAndCache(4314, -1, -1);
    }

    public static string CachedString4315()
    {
        return Cache[4315] ?? DecodeAndCache(4315, -1, -1);
    }

    public static string CachedString4316()
    {
        return Cache[4316] ?? DecodeAndCache(4316, -1, -1);
    }

    public static string CachedString4317()
    {
        return Cache[4317] ?? DecodeAndCache(4317, -1, -1);
    }

    public static string CachedString4318()
    {
        return Cache[4318] ?? DecodeAndCache(4318, -1, -1);
    }

    public static string CachedString4319()
    {
        return Cache[4319] ?? DecodeAndCache(4319, -1, -1);
    }

    public static string CachedString4320()
    {
        return Cache[4320] ?? DecodeAndCache(4320, -1, -1);
    }

    public static string CachedString4321()
    {
        return Cache[4321] ?? DecodeAndCache(4321, -1, -1);
    }

    public static string CachedString4322()
    {
        return Cache[4322] ?? DecodeAndCache(4322, -1, -1);
    }

    public static string CachedString4323()
    {
        return Cache[4323] ?? DecodeAndCache(4323, -1, -1);
    }

    public static string CachedString4324()
    {
        return Cache[4324] ?? DecodeAndCache(4324, -1, -1);
    }

    public static string CachedString4325()
    {
        return Cache[4325] ?? DecodeAndCache(4325, -1, -1);
    }

    public static string CachedString4326()
    {
        return Cache[4326] ?? DecodeAndCache(4326, -1, -1);
    }

    public static string CachedString4327()
    {
        return Cache[4327] ?? DecodeAndCache(4327, -1, -1);
    }

    public static string CachedString4328()
    {
        return Cache[4328] ?? DecodeAndCache(4328, -1, -1);
    }

    public static string CachedString4329()
    {
        return Cache[4329] ?? DecodeAndCache(4329, -1, -1);
    }

    public static string CachedString4330()
    {
        return Cache[4330] ?? DecodeAndCache(4330, -1, -1);
    }

    public static string CachedString4331()
    {
        return Cache[4331] ?? DecodeAndCache(4331, -1, -1);
    }

    public static string CachedString4332()
    {
        return Cache[4332] ?? DecodeAndCache(4332, -1, -1);
    }

    public static string CachedString4333()
    {
        return Cache[4333] ?? DecodeAndCache(4333, -1, -1);
    }

    public static string CachedString4334()
    {
        return Cache[4334] ?? DecodeAndCache(4334, -1, -1);
    }

    public static string CachedString4335()
    {
        return Cache[4335] ?? DecodeAndCache(4335, -1, -1);
    }

    public static string CachedString4336()
    {
        return Cache[4336] ?? DecodeAndCache(4336, -1, -1);
    }

    public static string CachedString4337()
    {
        return Cache[4337] ?? DecodeAndCache(4337, -1, -1);
    }

    public static string CachedString4338()
    {
        return Cache[4338] ?? DecodeAndCache(4338, -1, -1);
    }

    public static string CachedString4339()
    {
        return Cache[4339] ?? DecodeAndCache(4339, -1, -1);
    }

    public static string CachedString4340()
    {
        return Cache[4340] ?? DecodeAndCache(4340, -1, -1);
    }

    public static string CachedString4341()
    {
        return Cache[4341] ?? DecodeAndCache(4341, -1, -1);
    }

    public static string CachedString4342()
    {
        return Cache[4342] ?? DecodeAndCache(4342, -1, -1);
    }

    public static string CachedString4343()
    {
        return Cache[4343] ?? DecodeAndCache(4343, -1, -1);
    }

    public static string CachedString4344()
    {
        return Cache[4344] ?? DecodeAndCache(4344, -1, -1);
    }

    public static string CachedString4345()
    {
        return Cache[4345] ?? DecodeAndCache(4345, -1, -1);
    }

    public static string CachedString4346()
    {
        return Cache[4346] ?? DecodeAndCache(4346, -1, -1);
    }

    public static string CachedString4347()
    {
        return Cache[4347] ?? DecodeAndCache(4347, -1, -1);
    }

    public static string CachedString4348()
    {
        return Cache[4348] ?? DecodeAndCache(4348, -1, -1);
    }

    public static string CachedString4349()
    {
        return Cache[4349] ?? DecodeAndCache(4349, -1, -1);
    }

    public static string CachedString4350()
    {
        return Cache[4350] ?? DecodeAndCache(4350, -1, -1);
    }

    public static string CachedString4351()
    {
        return Cache[4351] ?? DecodeAndCache(4351, -1, -1);
    }

    public static string CachedString4352()
    {
        return Cache[4352] ?? DecodeAndCache(4352, -1, -1);
    }

    public static string CachedString4353()
    {
        return Cache[4353] ?? DecodeAndCache(4353, -1, -1);
    }

    public static string CachedString4354()
    {
        return Cache[4354] ?? DecodeAndCache(4354, -1, -1);
    }

    public static string CachedString4355()
    {
        return Cache[4355] ?? DecodeAndCache(4355, -1, -1);
    }

    public static string CachedString4356()
    {
        return Cache[4356] ?? DecodeAndCache(4356, -1, -1);
    }

    public static string CachedString4357()
    {
        return Cache[4357] ?? DecodeAndCache(4357, -1, -1);
    }

    public static string CachedString4358()
    {
        return Cache[4358] ?? DecodeAndCache(4358, -1, -1);
    }

    public static string CachedString4359()
    {
        return Cache[4359] ?? DecodeAndCache(4359, -1, -1);
    }

    public static string CachedString4360()
    {
        return Cache[4360] ?? DecodeAndCache(4360, -1, -1);
    }

    public static string CachedString4361()
    {
        return Cache[4361] ?? DecodeAndCache(4361, -1, -1);
    }

    public static string CachedString4362()
    {
        return Cache[4362] ?? DecodeAndCache(4362, -1, -1);
    }

    public static string CachedString4363()
    {
        return Cache[4363] ?? DecodeAndCache(4363, -1, -1);
    }

    public static string CachedString4364()
    {
        return Cache[4364] ?? DecodeAndCache(4364, -1, -1);
    }

    public static string CachedString4365()
    {
        return Cache[4365] ?? DecodeAndCache(4365, -1, -1);
    }

    public static string CachedString4366()
    {
        return Cache[4366] ?? DecodeAndCache(4366, -1, -1);
    }

    public static string CachedString4367()
    {
        return Cache[4367] ?? DecodeAndCache(4367, -1, -1);
    }

    public static string CachedString4368()
    {
        return Cache[4368] ?? DecodeAndCache(4368, -1, -1);
    }

    public static string CachedString4369()
    {
        return Cache[4369] ?? DecodeAndCache(4369, -1, -1);
    }

    public static string CachedString4370()
    {
        return Cache[4370] ?? DecodeAndCache(4370, -1, -1);
    }

    public static string CachedString4371()
    {
        return Cache[4371] ?? DecodeAndCache(4371, -1, -1);
    }

    public static string CachedString4372()
    {
        return Cache[4372] ?? DecodeAndCache(4372, -1, -1);
    }

    public static string CachedString4373()
    {
        return Cache[4373] ?? DecodeAndCache(4373, -1, -1);
    }

    public static string CachedString4374()
    {
        return Cache[4374] ?? DecodeAndCache(4374, -1, -1);
    }

    public static string CachedString4375()
    {
        return Cache[4375] ?? DecodeAndCache(4375, -1, -1);
    }

    public static string CachedString4376()
    {
        return Cache[4376] ?? DecodeAndCache(4376, -1, -1);
    }

    public static string CachedString4377()
    {
        return Cache[4377] ?? DecodeAndCache(4377, -1, -1);
    }

    public static string CachedString4378()
    {
        return Cache[4378] ?? DecodeAndCache(4378, -1, -1);
    }

    public static string CachedString4379()
    {
        return Cache[4379] ?? DecodeAndCache(4379, -1, -1);
    }

    public static string CachedString4380()
    {
        return Cache[4380] ?? DecodeAndCache(4380, -1, -1);
    }

    public static string CachedString4381()
    {
        return Cache[4381] ?? DecodeAndCache(4381, -1, -1);
    }

    public static string CachedString4382()
    {
        return Cache[4382] ?? DecodeAndCache(4382, -1, -1);
    }

    public static string CachedString4383()
    {
        return Cache[4383] ?? DecodeAndCache(4383, -1, -1);
    }

    public static string CachedString4384()
    {
        return Cache[4384] ?? DecodeAndCache(4384, -1, -1);
    }

    public static string CachedString4385()
    {
        return Cache[4385] ?? DecodeAndCache(4385, -1, -1);
    }

    public static string CachedString4386()
    {
        return Cache[4386] ?? DecodeAndCache(4386, -1, -1);
    }

    public static string CachedString4387()
    {
        return Cache[4387] ?? DecodeAndCache(4387, -1, -1);
    }

    public static string CachedString4388()
    {
        return Cache[4388] ?? DecodeAndCache(4388, -1, -1);
    }

    public static string CachedString4389()
    {
        return Cache[4389] ?? DecodeAndCache(4389, -1, -1);
    }

    public static string CachedString4390()
    {
        return Cache[4390] ?? DecodeAndCache(4390, -1, -1);
    }

    public static string CachedString4391()
    {
        return Cache[4391] ?? DecodeAndCache(4391, -1, -1);
    }

    public static string CachedString4392()
    {
        return Cache[4392] ?? DecodeAndCache(4392, -1, -1);
    }

    public static string CachedString4393()
    {
        return Cache[4393] ?? DecodeAndCache(4393, -1, -1);
    }

    public static string CachedString4394()
    {
        return Cache[4394] ?? DecodeAndCache(4394, -1, -1);
    }

    public static string CachedString4395()
    {
        return Cache[4395] ?? DecodeAndCache(4395, -1, -1);
    }

    public static string GetString4435()
    {
        return Cache[4435] ?? DecodeAndCache(4435, -1, -1);
    }

    public static string CachedString4523()
    {
        return Cache[4523] ?? DecodeAndCache(4523, -1, -1);
    }

    public static string CachedString4526()
    {
        return Cache[4526] ?? DecodeAndCache(4526, -1, -1);
    }

    public static string CachedString4527()
    {
        return Cache[4527] ?? DecodeAndCache(4527, -1, -1);
    }

    public static string CachedString4528()
    {
        return Cache[4528] ?? DecodeAndCache(4528, -1, -1);
    }

    public static string CachedString4529()
    {
        return Cache[4529] ?? DecodeAndCache(4529, -1, -1);
    }

    public static string GetString5043()
    {
        return Cache[5043] ?? DecodeAndCache(5043, -1, -1);
    }

    public static string GetString5074()
    {
        return Cache[5074] ?? DecodeAndCache(5074, -1, -1);
    }

    public static string GetString5190()
    {
        return Cache[5190] ?? DecodeAndCache(5190, -1, -1);
    }

    public static string GetString5332()
    {
        return Cache[5332] ?? DecodeAndCache(5332, -1, -1);
    }

    public static string GetString5440()
    {
        return Cache[5440] ?? DecodeAndCache(5440, -1, -1);
    }

    public static string GetString5463()
    {
        return Cache[5463] ?? DecodeAndCache(5463, -1, -1);
    }

    public static string GetString5464()
    {
        return Cache[5464] ?? DecodeAndCache(5464, -1, -1);
    }

    public static string GetString5465()
    {
        return Cache[5465] ?? DecodeAndCache(5465, -1, -1);
    }

    public static string GetString5466()
    {
        return Cache[5466] ?? DecodeAndCache(5466, -1, -1);
    }

    public static string GetString5535()
    {
        return Cache[5535] ?? DecodeAndCache(5535, -1, -1);
    }

    public static string GetString5537()
    {
        return Cache[5537] ?? DecodeAndCache(5537, -1, -1);
    }

    public static string GetString5555()
    {
        return Cache[5555] ?? DecodeAndCache(5555, -1, -1);
    }

    public static string GetString5556()
    {
        return Cache[5556] ?? DecodeAndCache(5556, -1, -1);
    }

    public static string GetString5557()
    {
        return Cache[5557] ?? DecodeAndCache(5557, -1, -1);
    }

    public static string GetString5558()
    {
        return Cache[5558] ?? DecodeAndCache(5558, -1, -1);
    }

    public static string GetString5559()
    {
        return Cache[5559] ?? DecodeAndCache(5559, -1, -1);
    }

    public static string GetString5560()
    {
        return Cache[5560] ?? DecodeAndCache(5560, -1, -1);
    }

    public static string GetString5561()
    {
        return Cache[5561] ?? DecodeAndCache(5561, -1, -1);
    }

    public static string GetString5562()
    {
        return Cache[5562] ?? DecodeAndCache(5562, -1, -1);
    }

    public static string GetString5563()
    {
        return Cache[5563] ?? DecodeAndCache(5563, -1, -1);
    }

    public static string GetString5564()
    {
        return Cache[5564] ?? DecodeAndCache(5564, -1, -1);
    }

    public static string GetString5565()
    {
        return Cache[5565] ?? DecodeAndCache(5565, -1, -1);
    }

    public static string GetString5566()
    {
        return Cache[5566] ?? DecodeAndCache(5566, -1, -1);
    }

    public static string GetString5567()
    {
        return Cache[5567] ?? DecodeAndCache(5567, -1, -1);
    }

    public static string GetString5568()
    {
        return Cache[5568] ?? DecodeAndCache(5568, -1, -1);
    }

    public static string GetString5569()
    {
        return Cache[5569] ?? DecodeAndCache(5569, -1, -1);
    }

    public static string GetString5570()
    {
        return Cache[5570] ?? DecodeAndCache(5570, -1, -1);
    }

    public static string GetString5571()
    {
        return Cache[5571] ?? DecodeAndCache(5571, -1, -1);
    }

    public static string GetString5572()
    {
        return Cache[5572] ?? DecodeAndCache(5572, -1, -1);
    }

    public static string GetString5573()
    {
        return Cache[5573] ?? DecodeAndCache(5573, -1, -1);
    }

    public static string GetString5574()
    {
        return Cache[5574] ?? DecodeAndCache(5574, -1, -1);
    }

    public static string GetString5575()
    {
        return Cache[5575] ?? DecodeAndCache(5575, -1, -1);
    }

    public static string GetString5576()
    {
        return Cache[5576] ?? DecodeAndCache(5576, -1, -1);
    }

    public static string GetString5577()
    {
        return Cache[5577] ?? DecodeAndCache(5577, -1, -1);
    }

    public static string GetString5578()
    {
        return Cache[5578] ?? DecodeAndCache(5578, -1, -1);
    }

    public static string GetString5579()
    {
        return Cache[5579] ?? DecodeAndCache(5579, -1, -1);
    }

    public static string GetString5580()
    {
        return Cache[5580] ?? DecodeAndCache(5580, -1, -1);
    }

    public static string GetString5581()
    {
        return Cache[5581] ?? DecodeAndCache(5581, -1, -1);
    }

    public static string GetString5582()
    {
        return Cache[5582] ?? DecodeAndCache(5582, -1, -1);
    }

    public static string GetString5583()
    {
        return Cache[5583] ?? DecodeAndCache(5583, -1, -1);
    }

    public static string GetString5584()
    {
        return Cache[5584] ?? DecodeAndCache(5584, -1, -1);
    }

    public static string GetString5585()
    {
        return Cache[5585] ?? DecodeAndCache(5585, -1, -1);
    }

    public static string GetString5586()
    {
        return Cache[5586] ?? DecodeAndCache(5586, -1, -1);
    }

    public static string GetString5587()
    {
        return Cache[5587] ?? DecodeAndCache(5587, -1, -1);
    }

    public static string GetString5588()
    {
        return Cache[5588] ?? DecodeAndCache(5588, -1, -1);
    }

    public static string GetString5589()
    {
        return Cache[5589] ?? DecodeAndCache(5589, -1, -1);
    }

    public static string GetString5590()
    {
        return Cache[5590] ?? DecodeAndCache(5590, -1, -1);
    }

    public static string GetString5591()
    {
        return Cache[5591] ?? DecodeAndCache(5591, -1, -1);
    }

    public static string GetString5592()
    {
        return Cache[5592] ?? DecodeAndCache(5592, -1, -1);
    }

    public static string GetString5593()
    {
        return Cache[5593] ?? DecodeAndCache(5593, -1, -1);
    }

    public static string GetString5594()
    {
        return Cache[5594] ?? DecodeAndCache(5594, -1, -1);
    }

    public static string GetString5595()
    {
        return Cache[5595] ?? DecodeAndCache(5595, -1, -1);
    }

    public static string GetString5596()
    {
        return Cache[5596] ?? DecodeAndCache(5596, -1, -1);
    }

    public static string GetString5597()
    {
        return Cache[5597] ?? DecodeAndCache(5597, -1, -1);
    }

    public static string GetString5598()
    {
        return Cache[5598] ?? DecodeAndCache(5598, -1, -1);
    }

    public static string GetString5599()
    {
        return Cache[5599] ?? DecodeAndCache(5599, -1, -1);
    }

    public static string GetString5600()
    {
        return Cache[5600] ?? DecodeAndCache(5600, -1, -1);
    }

    public static string GetString5601()
    {
        return Cache[5601] ?? DecodeAndCache(5601, -1, -1);
    }

    public static string GetString5602()
    {
        return Cache[5602] ?? DecodeAndCache(5602, -1, -1);
    }

    public static string GetString5603()
    {
        return Cache[5603] ?? DecodeAndCache(5603, -1, -1);
    }

    public static string GetString5604()
    {
        return Cache[5604] ?? DecodeAndCache(5604, -1, -1);
    }

    public static string GetString5605()
    {
        return Cache[5605] ?? DecodeAndCache(5605, -1, -1);
    }

    public static string GetString5606()
    {
        return Cache[5606] ?? DecodeAndCache(5606, -1, -1);
    }

    public static string GetString5607()
    {
        return Cache[5607] ?? DecodeAndCache(5607, -1, -1);
    }

    public static string GetString5608()
    {
        return Cache[5608] ?? DecodeAndCache(5608, -1, -1);
    }

    public static string GetString5609()
    {
        return Cache[5609] ?? DecodeAndCache(5609, -1, -1);
    }

    public static string GetString5610()
    {
        return Cache[5610] ?? DecodeAndCache(5610, -1, -1);
    }

    public static string GetString5611()
    {
        return Cache[5611] ?? DecodeAndCache(5611, -1, -1);
    }

    public static string GetString5612()
    {
        return Cache[5612] ?? DecodeAndCache(5612, -1, -1);
    }

    public static string GetString5613()
    {
        return Cache[5613] ?? DecodeAndCache(5613, -1, -1);
    }

    public static string GetString5614()
    {
        return Cache[5614] ?? DecodeAndCache(5614, -1, -1);
    }

    public static string GetString5615()
    {
        return Cache[5615] ?? DecodeAndCache(5615, -1, -1);
    }

    public static string GetString5616()
    {
        return Cache[5616] ?? DecodeAndCache(5616, -1, -1);
    }

    public static string GetString5617()
    {
        return Cache[5617] ?? DecodeAndCache(5617, -1, -1);
    }

    public static string GetString5618()
    {
        return Cache[5618] ?? DecodeAndCache(5618, -1, -1);
    }

    public static string GetString5619()
    {
        return Cache[5619] ?? DecodeAndCache(5619, -1, -1);
    }

    public static string GetString5620()
    {
        return Cache[5620] ?? DecodeAndCache(5620, -1, -1);
    }

    public static string GetString5621()
    {
        return Cache[5621] ?? DecodeAndCache(5621, -1, -1);
    }

    public static string GetString5622()
    {
        return Cache[5622] ?? DecodeAndCache(5622, -1, -1);
    }

    public static string GetString5623()
    {
        return Cache[5623] ?? DecodeAndCache(5623, -1, -1);
    }

    public static string GetString5624()
    {
        return Cache[5624] ?? DecodeAndCache(5624, -1, -1);
    }

    public static string GetString5625()
    {
        return Cache[5625] ?? DecodeAndCache(5625, -1, -1);
    }

    public static string GetString5626()
    {
        return Cache[5626] ?? DecodeAndCache(5626, -1, -1);
    }

    public static string GetString5627()
    {
        return Cache[5627] ?? DecodeAndCache(5627, -1, -1);
    }

    public static string GetString5628()
    {
        return Cache[5628] ?? DecodeAndCache(5628, -1, -1);
    }

    public static string GetString5629()
    {
        return Cache[5629] ?? DecodeAndCache(5629, -1, -1);
    }

    public static string GetString5630()
    {
        return Cache[5630] ?? DecodeAndCache(5630, -1, -1);
    }

    public static string GetString5631()
    {
        return Cache[5631] ?? DecodeAndCache(5631, -1, -1);
    }

    public static string GetString5632()
    {
        return Cache[5632] ?? DecodeAndCache(5632, -1, -1);
    }

    public static string GetString5633()
    {
        return Cache[5633] ?? DecodeAndCache(5633, -1, -1);
    }

    public static string GetString5634()
    {
        return Cache[5634] ?? DecodeAndCache(5634, -1, -1);
    }

    public static string GetString5635()
    {
        return Cache[5635] ?? DecodeAndCache(5635, -1, -1);
    }

    public static string GetString5636()
    {
        return Cache[5636] ?? DecodeAndCache(5636, -1, -1);
    }

    public static string GetString5637()
    {
        return Cache[5637] ?? DecodeAndCache(5637, -1, -1);
    }

    public static string GetString5638()
    {
        return Cache[5638] ?? DecodeAndCache(5638, -1, -1);
    }

    public static string GetString5639()
    {
        return Cache[5639] ?? DecodeAndCache(5639, -1, -1);
    }

    public static string GetString5640()
    {
        return Cache[5640] ?? DecodeAndCache(5640, -1, -1);
    }

    public static string GetString5641()
    {
        return Cache[5641] ?? DecodeAndCache(5641, -1, -1);
    }

    public static string GetString5642()
    {
        return Cache[5642] ?? DecodeAndCache(5642, -1, -1);
    }

    public static string GetString5643()
    {
        return Cache[5643] ?? DecodeAndCache(5643, -1, -1);
    }

    public static string GetString5644()
    {
        return Cache[5644] ?? DecodeAndCache(5644, -1, -1);
    }

    public static string GetString5645()
    {
        return Cache[5645] ?? DecodeAndCache(5645, -1, -1);
    }

    public static string GetString5646()
    {
        return Cache[5646] ?? DecodeAndCache(5646, -1, -1);
    }

    public static string GetString5647()
    {
        return Cache[5647] ?? DecodeAndCache(5647, -1, -1);
    }

    public static string GetString5648()
    {
        return Cache[5648] ?? DecodeAndCache(5648, -1, -1);
    }

    public static string GetString5649()
    {
        return Cache[5649] ?? DecodeAndCache(5649, -1, -1);
    }

    public static string GetString5650()
    {
        return Cache[5650] ?? DecodeAndCache(5650, -1, -1);
    }

    public static string GetString5651()
    {
        return Cache[5651] ?? DecodeAndCache(5651, -1, -1);
    }

    public static string GetString5652()
    {
        return Cache[5652] ?? DecodeAndCache(5652, -1, -1);
    }

    public static string GetString5653()
    {
        return Cache[5653] ?? DecodeAndCache(5653, -1, -1);
    }

    public static string GetString5654()
    {
        return Cache[5654] ?? DecodeAndCache(5654, -1, -1);
    }

    public static string GetString5655()
    {
        return Cache[5655] ?? DecodeAndCache(5655, -1, -1);
    }

    public static string GetString5656()
    {
        return Cache[5656] ?? DecodeAndCache(5656, -1, -1);
    }

    public static string GetString5657()
    {
        return Cache[5657] ?? DecodeAndCache(5657, -1, -1);
    }

    public static string GetString5658()
    {
        return Cache[5658] ?? DecodeAndCache(5658, -1, -1);
    }

    public static string GetString5659()
    {
        return Cache[5659] ?? DecodeAndCache(5659, -1, -1);
    }

    public static string GetString5660()
    {
        return Cache[5660] ?? DecodeAndCache(5660, -1, -1);
    }

    public static string GetString5661()
    {
        return Cache[5661] ?? DecodeAndCache(5661, -1, -1);
    }

    public static string GetString5662()
    {
        return Cache[5662] ?? DecodeAndCache(5662, -1, -1);
    }

    public static string GetString5663()
    {
        return Cache[5663] ?? DecodeAndCache(5663, -1, -1);
    }

    public static string GetString5664()
    {
        return Cache[5664] ?? DecodeAndCache(5664, -1, -1);
    }

    public static string GetString5665()
    {
        return Cache[5665] ?? DecodeAndCache(5665, -1, -1);
    }

    public static string GetString5666()
    {
        return Cache[5666] ?? DecodeAndCache(5666, -1, -1);
    }

    public static string GetString5667()
    {
        return Cache[5667] ?? DecodeAndCache(5667, -1, -1);
    }

    public static string GetString5668()
    {
        return Cache[5668] ?? DecodeAndCache(5668, -1, -1);
    }

    public static string GetString5669()
    {
        return Cache[5669] ?? DecodeAndCache(5669, -1, -1);
    }

    public static string GetString5670()
    {
        return Cache[5670] ?? DecodeAndCache(5670, -1, -1);
    }

    public static string GetString5671()
    {
        return Cache[5671] ?? DecodeAndCache(5671, -1, -1);
    }

    public static string GetString5672()
    {
        return Cache[5672] ?? DecodeAndCache(5672, -1, -1);
    }

    public static string GetString5673()
    {
        return Cache[5673] ?? DecodeAndCache(5673, -1, -1);
    }

    public static string GetString5674()
    {
        return Cache[5674] ?? DecodeAndCache(5674, -1, -1);
    }

    public static string GetString5675()
    {
        return Cache[5675] ?? DecodeAndCache(5675, -1, -1);
    }

    public static string GetString5676()
    {
        return Cache[5676] ?? DecodeAndCache(5676, -1, -1);
    }

    public static string GetString5677()
    {
        return Cache[5677] ?? DecodeAndCache(5677, -1, -1);
    }

    public static string GetString5678()
    {
        return Cache[5678] ?? DecodeAndCache(5678, -1, -1);
    }

    public static string GetString5679()
    {
        return Cache[5679] ?? DecodeAndCache(5679, -1, -1);
    }

    public static string GetString5680()
    {
        return Cache[5680] ?? DecodeAndCache(5680, -1, -1);
    }

    public static string GetString5681()
    {
        return Cache[5681] ?? DecodeAndCache(5681, -1, -1);
    }

    public static string GetString5682()
    {
        return Cache[5682] ?? DecodeAndCache(5682, -1, -1);
    }

    public static string GetString5683()
    {
        return Cache[5683] ?? DecodeAndCache(5683, -1, -1);
    }

    public static string GetString5684()
    {
        return Cache[5684] ?? DecodeAndCache(5684, -1, -1);
    }

    public static string GetString5685()
    {
        return Cache[5685] ?? DecodeAndCache(5685, -1, -1);
    }

    public static string GetString5686()
    {
        return Cache[5686] ?? DecodeAndCache(5686, -1, -1);
    }

    public static string GetString5687()
    {
        return Cache[5687] ?? DecodeAndCache(5687, -1, -1);
    }

    public static string GetString5688()
    {
        return Cache[5688] ?? DecodeAndCache(5688, -1, -1);
    }

    public static string GetString5689()
    {
        return Cache[5689] ?? DecodeAndCache(5689, -1, -1);
    }

    public static string GetString5690()
    {
        return Cache[5690] ?? DecodeAndCache(5690, -1, -1);
    }

    public static string GetString5691()
    {
        return Cache[5691] ?? DecodeAndCache(5691, -1, -1);
    }

    public static string GetString5692()
    {
        return Cache[5692] ?? DecodeAndCache(5692, -1, -1);
    }

    public static string GetString5693()
    {
        return Cache[5693] ?? DecodeAndCache(5693, -1, -1);
    }

    public static string GetString5694()
    {
        return Cache[5694] ?? DecodeAndCache(5694, -1, -1);
    }

    public static string GetString5695()
    {
        return Cache[5695] ?? DecodeAndCache(5695, -1, -1);
    }

    public static string GetString5696()
    {
        return Cache[5696] ?? DecodeAndCache(5696, -1, -1);
    }

    public static string GetString5697()
    {
        return Cache[5697] ?? DecodeAndCache(5697, -1, -1);
    }

    public static string GetString5698()
    {
        return Cache[5698] ?? DecodeAndCache(5698, -1, -1);
    }

    public static string GetString5699()
    {
        return Cache[5699] ?? DecodeAndCache(5699, -1, -1);
    }

    public static string GetString5700()
    {
        return Cache[5700] ?? DecodeAndCache(5700, -1, -1);
    }

    public static string GetString5701()
    {
        return Cache[5701] ?? DecodeAndCache(5701, -1, -1);
    }

    public static string GetString5702()
    {
        return Cache[5702] ?? DecodeAndCache(5702, -1, -1);
    }

    public static string GetString5703()
    {
        return Cache[5703] ?? DecodeAndCache(5703, -1, -1);
    }

    public static string GetString5704()
    {
        return Cache[5704] ?? DecodeAndCache(5704, -1, -1);
    }

    public static string GetString5705()
    {
        return Cache[5705] ?? DecodeAndCache(5705, -1, -1);
    }

    public static string GetString5706()
    {
        return Cache[5706] ?? DecodeAndCache(5706, -1, -1);
    }

    public static string GetString5707()
    {
        return Cache[5707] ?? DecodeAndCache(5707, -1, -1);
    }

    public static string GetString5708()
    {
        return Cache[5708] ?? DecodeAndCache(5708, -1, -1);
    }

    public static string GetString5709()
    {
        return Cache[5709] ?? DecodeAndCache(5709, -1, -1);
    }

    public static string GetString5710()
    {
        return Cache[5710] ?? DecodeAndCache(5710, -1, -1);
    }

    public static string GetString5711()
    {
        return Cache[5711] ?? DecodeAndCache(5711, -1, -1);
    }

    public static string GetString5712()
    {
        return Cache[5712] ?? DecodeAndCache(5712, -1, -1);
    }

    public static string GetString5713()
    {
        return Cache[5713] ?? DecodeAndCache(5713, -1, -1);
    }

    public static string GetString5714()
    {
        return Cache[5714] ?? DecodeAndCache(5714, -1, -1);
    }

    public static string GetString5715()
    {
        return Cache[5715] ?? DecodeAndCache(5715, -1, -1);
    }

    public static string GetString5716()
    {
        return Cache[5716] ?? DecodeAndCache(5716, -1, -1);
    }

    public static string GetString5717()
    {
        return Cache[5717] ?? DecodeAndCache(5717, -1, -1);
    }

    public static string GetString5718()
    {
        return Cache[5718] ?? DecodeAndCache(5718, -1, -1);
    }

    public static string GetString5719()
    {
        return Cache[5719] ?? DecodeAndCache(5719, -1, -1);
    }

    public static string GetString5720()
    {
        return Cache[5720] ?? DecodeAndCache(5720, -1, -1);
    }

    public static string GetString5721()
    {
        return Cache[5721] ?? DecodeAndCache(5721, -1, -1);
    }

    public static string GetString5722()
    {
        return Cache[5722] ?? DecodeAndCache(5722, -1, -1);
    }

    public static string GetString5723()
    {
        return Cache[5723] ?? DecodeAndCache(5723, -1, -1);
    }

    public static string GetString5724()
    {
        return Cache[5724] ?? DecodeAndCache(5724, -1, -1);
    }

    public static string GetString5725()
    {
        return Cache[5725] ?? DecodeAndCache(5725, -1, -1);
    }

    public static string GetString5726()
    {
        return Cache[5726] ?? DecodeAndCache(5726, -1, -1);
    }

    public static string GetString5727()
    {
        return Cache[5727] ?? DecodeAndCache(5727, -1, -1);
    }

    public static string GetString5728()
    {
        return Cache[5728] ?? DecodeAndCache(5728, -1, -1);
    }

    public static string GetString5729()
    {
        return Cache[5729] ?? DecodeAndCache(5729, -1, -1);
    }

    public static string GetString5730()
    {
        return Cache[5730] ?? DecodeAndCache(5730, -1, -1);
    }

    public static string GetString5731()
    {
        return Cache[5731] ?? DecodeAndCache(5731, -1, -1);
    }

    public static string GetString5732()
    {
        return Cache[5732] ?? DecodeAndCache(5732, -1, -1);
    }

    public static string GetString5733()
    {
        return Cache[5733] ?? DecodeAndCache(5733, -1, -1);
    }

    public static string GetString5734()
    {
        return Cache[5734] ?? DecodeAndCache(5734, -1, -1);
    }

    public static string GetString5735()
    {
        return Cache[5735] ?? DecodeAndCache(5735, -1, -1);
    }

    public static string GetString5736()
    {
        return Cache[5736] ?? DecodeAndCache(5736, -1, -1);
    }

    public static string GetString5737()
    {
        return Cache[5737] ?? DecodeAndCache(5737, -1, -1);
    }

    public static string GetString5738()
    {
        return Cache[5738] ?? DecodeAndCache(5738, -1, -1);
    }

    public static string GetString5739()
    {
        return Cache[5739] ?? DecodeAndCache(5739, -1, -1);
    }

    public static string GetString5740()
    {
        return Cache[5740] ?? DecodeAndCache(5740, -1, -1);
    }

    public static string GetString5741()
    {
        return Cache[5741] ?? DecodeAndCache(5741, -1, -1);
    }

    public static string GetString5742()
    {
        return Cache[5742] ?? DecodeAndCache(5742, -1, -1);
    }

    public static string GetString5743()
    {
        return Cache[5743] ?? DecodeAndCache(5743, -1, -1);
    }

    public static string GetString5744()
    {
        return Cache[5744] ?? DecodeAndCache(5744, -1, -1);
    }

    public static string GetString5745()
    {
        return Cache[5745] ?? DecodeAndCache(5745, -1, -1);
    }

    public static string GetString5746()
    {
        return Cache[5746] ?? DecodeAndCache(5746, -1, -1);
    }

    public static string GetString5747()
    {
        return Cache[5747] ?? DecodeAndCache(5747, -1, -1);
    }

    public static string GetString5748()
    {
        return Cache[5748] ?? DecodeAndCache(5748, -1, -1);
    }

    public static string GetString5749()
    {
        return Cache[5749] ?? DecodeAndCache(5749, -1, -1);
    }

    public static string GetString5750()
    {
        return Cache[5750] ?? DecodeAndCache(5750, -1, -1);
    }

    public static string GetString5751()
    {
        return Cache[5751] ?? DecodeAndCache(5751, -1, -1);
    }

    public static string GetString5752()
    {
        return Cache[5752] ?? DecodeAndCache(5752, -1, -1);
    }

    public static string GetString5753()
    {
        return Cache[5753] ?? DecodeAndCache(5753, -1, -1);
    }

    public static string GetString5754()
    {
        return Cache[5754] ?? DecodeAndCache(5754, -1, -1);
    }

    public static string GetString5755()
    {
        return Cache[5755] ?? DecodeAndCache(5755, -1, -1);
    }

    public static string GetString5756()
    {
        return Cache[5756] ?? DecodeAndCache(5756, -1, -1);
    }

    public static string GetString5757()
    {
        return Cache[5757] ?? DecodeAndCache(5757, -1, -1);
    }

    public static string GetString5758()
    {
        return Cache[5758] ?? DecodeAndCache(5758, -1, -1);
    }

    public static string GetString5759()
    {
        return Cache[5759] ?? DecodeAndCache(5759, -1, -1);
    }

    public static string GetString5760()
    {
        return Cache[5760] ?? DecodeAndCache(5760, -1, -1);
    }

    public static string GetString5761()
    {
        return Cache[5761] ?? DecodeAndCache(5761, -1, -1);
    }

    public static string GetString5762()
    {
        return Cache[5762] ?? DecodeAndCache(5762, -1, -1);
    }

    public static string GetString5763()
    {
        return Cache[5763] ?? DecodeAndCache(5763, -1, -1);
    }

    public static string GetString5764()
    {
        return Cache[5764] ?? DecodeAndCache(5764, -1, -1);
    }

    public static string GetString5765()
    {
        return Cache[5765] ?? DecodeAndCache(5765, -1, -1);
    }

    public static string GetString5766()
    {
        return Cache[5766] ?? DecodeAndCache(5766, -1, -1);
    }

    public static string GetString5767()
    {
        return Cache[5767] ?? DecodeAndCache(5767, -1, -1);
    }

    public static string GetString5768()
    {
        return Cache[5768] ?? DecodeAndCache(5768, -1, -1);
    }

    public static string GetString5769()
    {
        return Cache[5769] ?? DecodeAndCache(5769, -1, -1);
    }

    public static string GetString5770()
    {
        return Cache[5770] ?? DecodeAndCache(5770, -1, -1);
    }

    public static string GetString5771()
    {
        return Cache[5771] ?? DecodeAndCache(5771, -1, -1);
    }

    public static string GetString5772()
    {
        return Cache[5772] ?? DecodeAndCache(5772, -1, -1);
    }

    public static string GetString5773()
    {
        return Cache[5773] ?? DecodeAndCache(5773, -1, -1);
    }

    public static string GetString5774()
    {
        return Cache[5774] ?? DecodeAndCache(5774, -1, -1);
    }

    public static string GetString5775()
    {
        return Cache[5775] ?? DecodeAndCache(5775, -1, -1);
    }

    public static string GetString5776()
    {
        return Cache[5776] ?? DecodeAndCache(5776, -1, -1);
    }

    public static string GetString5777()
    {
        return Cache[5777] ?? DecodeAndCache(5777, -1, -1);
    }

    public static string GetString5778()
    {
        return Cache[5778] ?? DecodeAndCache(5778, -1, -1);
    }

    public static string GetString5779()
    {
        return Cache[5779] ?? DecodeAndCache(5779, -1, -1);
    }

    public static string GetString5780()
    {
        return Cache[5780] ?? DecodeAndCache(5780, -1, -1);
    }

    public static string GetString5781()
    {
        return Cache[5781] ?? DecodeAndCache(5781, -1, -1);
    }

    public static string GetString5782()
    {
        return Cache[5782] ?? DecodeAndCache(5782, -1, -1);
    }

    public static string GetString5783()
    {
        return Cache[5783] ?? DecodeAndCache(5783, -1, -1);
    }

    public static string GetString5784()
    {
        return Cache[5784] ?? DecodeAndCache(5784, -1, -1);
    }

    public static string GetString5785()
    {
        return Cache[5785] ?? DecodeAndCache(5785, -1, -1);
    }

    public static string GetString5786()
    {
        return Cache[5786] ?? DecodeAndCache(5786, -1, -1);
    }

    public static string GetString5787()
    {
        return Cache[5787] ?? DecodeAndCache(5787, -1, -1);
    }

    public static string GetString5788()
    {
        return Cache[5788] ?? DecodeAndCache(5788, -1, -1);
    }

    public static string GetString5789()
    {
        return Cache[5789] ?? DecodeAndCache(5789, -1, -1);
    }

    public static string GetString5790()
    {
        return Cache[5790] ?? DecodeAndCache(5790, -1, -1);
    }

    public static string GetString5791()
    {
        return Cache[5791] ?? DecodeAndCache(5791, -1, -1);
    }

    public static string GetString5792()
    {
        return Cache[5792] ?? DecodeAndCache(5792, -1, -1);
    }

    public static string GetString5793()
    {
        return Cache[5793] ?? DecodeAndCache(5793, -1, -1);
    }

    public static string GetString5794()
    {
        return Cache[5794] ?? DecodeAndCache(5794, -1, -1);
    }

    public static string GetString5795()
    {
        return Cache[5795] ?? DecodeAndCache(5795, -1, -1);
    }

    public static string GetString5796()
    {
        return Cache[5796] ?? DecodeAndCache(5796, -1, -1);
    }

    public static string GetString5797()
    {
        return Cache[5797] ?? DecodeAndCache(5797, -1, -1);
    }

    public static string GetString5798()
    {
        return Cache[5798] ?? DecodeAndCache(5798, -1, -1);
    }

    public static string GetString5799()
    {
        return Cache[5799] ?? DecodeAndCache(5799, -1, -1);
    }

    public static string GetString5800()
    {
        return Cache[5800] ?? DecodeAndCache(5800, -1, -1);
    }

    public static string GetString5801()
    {
        return Cache[5801] ?? DecodeAndCache(5801, -1, -1);
    }

    public static string GetString5802()
    {
        return Cache[5802] ?? DecodeAndCache(5802, -1, -1);
    }

    public static string GetString5803()
    {
        return Cache[5803] ?? DecodeAndCache(5803, -1, -1);
    }

    public static string GetString5804()
    {
        return Cache[5804] ?? DecodeAndCache(5804, -1, -1);
    }

    public static string GetString5805()
    {
        return Cache[5805] ?? DecodeAndCache(5805, -1, -1);
    }

    public static string GetString5806()
    {
        return Cache[5806] ?? DecodeAndCache(5806, -1, -1);
    }

    public static string GetString5807()
    {
        return Cache[5807] ?? DecodeAndCache(5807, -1, -1);
    }

    public static string GetString5808()
    {
        return Cache[5808] ?? DecodeAndCache(5808, -1, -1);
    }

    public static string GetString5809()
    {
        return Cache[5809] ?? DecodeAndCache(5809, -1, -1);
    }

    public static string GetString5810()
    {
        return Cache[5810] ?? DecodeAndCache(5810, -1, -1);
    }

    public static string GetString5811()
    {
        return Cache[5811] ?? DecodeAndCache(5811, -1, -1);
    }

    public static string GetString5812()
    {
        return Cache[5812] ?? DecodeAndCache(5812, -1, -1);
    }

    public static string GetString5813()
    {
        return Cache[5813] ?? DecodeAndCache(5813, -1, -1);
    }

    public static string GetString5814()
    {
        return Cache[5814] ?? DecodeAndCache(5814, -1, -1);
    }

    public static string GetString5815()
    {
        return Cache[5815] ?? DecodeAndCache(5815, -1, -1);
    }

    public static string GetString5816()
    {
        return Cache[5816] ?? DecodeAndCache(5816, -1, -1);
    }

    public static string GetString5817()
    {
        return Cache[5817] ?? DecodeAndCache(5817, -1, -1);
    }

    public static string GetString5818()
    {
        return Cache[5818] ?? DecodeAndCache(5818, -1, -1);
    }

    public static string GetString5819()
    {
        return Cache[5819] ?? DecodeAndCache(5819, -1, -1);
    }

    public static string GetString5820()
    {
        return Cache[5820] ?? DecodeAndCache(5820, -1, -1);
    }

    public static string GetString5821()
    {
        return Cache[5821] ?? DecodeAndCache(5821, -1, -1);
    }

    public static string GetString5822()
    {
        return Cache[5822] ?? DecodeAndCache(5822, -1, -1);
    }

    public static string GetString5823()
    {
        return Cache[5823] ?? DecodeAndCache(5823, -1, -1);
    }

    public static string GetString5824()
    {
        return Cache[5824] ?? DecodeAndCache(5824, -1, -1);
    }

    public static string GetString5825()
    {
        return Cache[5825] ?? DecodeAndCache(5825, -1, -1);
    }

    public static string GetString5826()
    {
        return Cache[5826] ?? DecodeAndCache(5826, -1, -1);
    }

    public static string GetString5827()
    {
        return Cache[5827] ?? DecodeAndCache(5827, -1, -1);
    }

    public static string GetString5828()
    {
        return Cache[5828] ?? DecodeAndCache(5828, -1, -1);
    }

    public static string GetString5829()
    {
        return Cache[5829] ?? DecodeAndCache(5829, -1, -1);
    }

    public static string GetString5830()
    {
        return Cache[5830] ?? DecodeAndCache(5830, -1, -1);
    }

    public static string GetString5831()
    {
        return Cache[5831] ?? DecodeAndCache(5831, -1, -1);
    }

    public static string GetString5832()
    {
        return Cache[5832] ?? DecodeAndCache(5832, -1, -1);
    }

    public static string GetString5833()
    {
        return Cache[5833] ?? DecodeAndCache(5833, -1, -1);
    }

    public static string GetString5834()
    {
        return Cache[5834] ?? DecodeAndCache(5834, -1, -1);
    }

    public static string GetString5835()
    {
        return Cache[5835] ?? DecodeAndCache(5835, -1, -1);
    }

    public static string GetString5836()
    {
        return Cache[5836] ?? DecodeAndCache(5836, -1, -1);
    }

    public static string GetString5837()
    {
        return Cache[5837] ?? DecodeAndCache(5837, -1, -1);
    }

    public static string GetString5965()
    {
        return Cache[5965] ?? DecodeAndCache(5965, -1, -1);
    }

    public static string GetString5966()
    {
        return Cache[5966] ?? DecodeAndCache(5966, -1, -1);
    }

    public static string GetString5967()
    {
        return Cache[5967] ?? DecodeAndCache(5967, -1, -1);
    }

    public static string aTS()
    {
        return Cache[6318] ?? DecodeAndCache(6318, -1, -1);
    }

    public static string aTs()
    {
        return Cache[6319] ?? DecodeAndCache(6319, -1, -1);
    }

    public static string aTT()
    {
        return Cache[6320] ?? DecodeAndCache(6320, -1, -1);
    }

    public static string GB()
    {
        return Cache[6321] ?? DecodeAndCache(6321, -1, -1);
    }

    public static string aTt()
    {
        return Cache[6322] ?? DecodeAndCache(6322, -1, -1);
    }

    public static string asQ()
    {
        return Cache[6323] ?? DecodeAndCache(6323, -1, -1);
    }

    public static string asq()
    {
        return Cache[6324] ?? DecodeAndCache(6324, -1, -1);
    }

    public static string asR()
    {
        return Cache[6325] ?? DecodeAndCache(6325, -1, -1);
    }

    public static string asr()
    {
        return Cache[6326] ?? DecodeAndCache(6326, -1, -1);
    }

    public static string asS()
    {
        return Cache[6327] ?? DecodeAndCache(6327, -1, -1);
    }

    public static string fj()
    {
        return Cache[6328] ?? DecodeAndCache(6328, -1, -1);
    }

    public static string ass()
    {
        return Cache[6329] ?? DecodeAndCache(6329, -1, -1);
    }

    public static string asT()
    {
        return Cache[6330] ?? DecodeAndCache(6330, -1, -1);
    }

    public static string ast()
    {
        return Cache[6331] ?? DecodeAndCache(6331, -1, -1);
    }

    public static string asU()
    {
        return Cache[6332] ?? DecodeAndCache(6332, -1, -1);
    }

    public static string asu()
    {
        return Cache[6333] ?? DecodeAndCache(6333, -1, -1);
    }

    public static string asV()
    {
        return Cache[6334] ?? DecodeAndCache(6334, -1, -1);
    }

    public static string asv()
    {
        return Cache[6335] ?? DecodeAndCache(6335, -1, -1);
    }

    public static string asW()
    {
        return Cache[6336] ?? DecodeAndCache(6336, -1, -1);
    }

    public static string asw()
    {
        return Cache[6337] ?? DecodeAndCache(6337, -1, -1);
    }

    public static string FQ()
    {
        return Cache[6338] ?? DecodeAndCache(6338, -1, -1);
    }

    public static string EQ()
    {
        return Cache[6339] ?? DecodeAndCache(6339, -1, -1);
    }

    public static string asX()
    {
        return Cache[6340] ?? DecodeAndCache(6340, -1, -1);
    }

    public static string asx()
    {
        return Cache[6341] ?? DecodeAndCache(6341, -1, -1);
    }

    public static string asY()
    {
        return Cache[6342] ?? DecodeAndCache(6342, -1, -1);
    }

    public static string asy()
    {
        return Cache[6343] ?? DecodeAndCache(6343, -1, -1);
    }

    public static string asZ()
    {
        return Cache[6344] ?? DecodeAndCache(6344, -1, -1);
    }

    public static string asz()
    {
        return Cache[6345] ?? DecodeAndCache(6345, -1, -1);
    }

    public static string aTA()
    {
        return Cache[6346] ?? DecodeAndCache(6346, -1, -1);
    }

    public static string aTa()
    {
        return Cache[6347] ?? DecodeAndCache(6347, -1, -1);
    }

    public static string aTB()
    {
        return Cache[6348] ?? DecodeAndCache(6348, -1, -1);
    }

    public static string aTb()
    {
        return Cache[6349] ?? DecodeAndCache(6349, -1, -1);
    }

    public static string aTC()
    {
        return Cache[6350] ?? DecodeAndCache(6350, -1, -1);
    }

    public static string aTc()
    {
        return Cache[6351] ?? DecodeAndCache(6351, -1, -1);
    }

    public static string aTD()
    {
        return Cache[6352] ?? DecodeAndCache(6352, -1, -1);
    }

    public static string aTd()
    {
        return Cache[6353] ?? DecodeAndCache(6353, -1, -1);
    }

    public static string aTE()
    {
        return Cache[6354] ?? DecodeAndCache(6354, -1, -1);
    }

    public static string aTe()
    {
        return Cache[6355] ?? DecodeAndCache(6355, -1, -1);
    }

    public static string aTF()
    {
        return Cache[6356] ?? DecodeAndCache(6356, -1, -1);
    }

    public static string aTf()
    {
        return Cache[6357] ?? DecodeAndCache(6357, -1, -1);
    }

    public static string aTG()
    {
        return Cache[6358] ?? DecodeAndCache(6358, -1, -1);
    }

    public static string aTg()
    {
        return Cache[6359] ?? DecodeAndCache(6359, -1, -1);
    }

    public static string aTH()
    {
        return Cache[6360] ?? DecodeAndCache(6360, -1, -1);
    }

    public static string aTh()
    {
        return Cache[6361] ?? DecodeAndCache(6361, -1, -1);
    }

    public static string aTI()
    {
        return Cache[6362] ?? DecodeAndCache(6362, -1, -1);
    }

    public static string aTi()
    {
        return Cache[6363] ?? DecodeAndCache(6363, -1, -1);
    }

    public static string aTJ()
    {
        return Cache[6364] ?? DecodeAndCache(6364, -1, -1);
    }

    public static string aTj()
    {
        return Cache[6365] ?? DecodeAndCache(6365, -1, -1);
    }

    public static string aTK()
    {
        return Cache[6366] ?? DecodeAndCache(6366, -1, -1);
    }

    public static string aTk()
    {
        return Cache[6367] ?? DecodeAndCache(6367, -1, -1);
    }

    public static string GetAssemblyNameSeparators()
    {
        return Cache[6368] ?? DecodeAndCache(6368, -1, -1);
    }

    public static string GetResourcePrefix()
    {
        return Cache[6369] ?? DecodeAndCache(6369, -1, -1);
    }

    public static string atO()
    {
        return Cache[6370] ?? DecodeAndCache(6370, -1, -1);
    }

    public static string ato()
    {
        return Cache[6371] ?? DecodeAndCache(6371, -1, -1);
    }

    public static string EC()
    {
        return Cache[6372] ?? DecodeAndCache(6372, -1, -1);
    }

    public static string FO()
    {
        return Cache[6373] ?? DecodeAndCache(6373, -1, -1);
    }

    public static string Fn()
    {
        return Cache[6374] ?? DecodeAndCache(6374, -1, -1);
    }

    public static string Fo()
    {
        return Cache[6375] ?? DecodeAndCache(6375, -1, -1);
    }

    public static string atP()
    {
        return Cache[6376] ?? DecodeAndCache(6376, -1, -1);
    }

    public static string atp()
    {
        return Cache[6377] ?? DecodeAndCache(6377, -1, -1);
    }

    public static string aUF()
    {
        return Cache[6378] ?? DecodeAndCache(6378, -1, -1);
    }

    public static string aUf()
    {
        return Cache[6379] ?? DecodeAndCache(6379, -1, -1);
    }

    public static string WF()
    {
        return Cache[6380] ?? DecodeAndCache(6380, -1, -1);
    }

    public static string ud()
    {
        return Cache[6381] ?? DecodeAndCache(6381, -1, -1);
    }

    public static string aUG()
    {
        return Cache[6382] ?? DecodeAndCache(6382, -1, -1);
    }

    public static string un()
    {
        return Cache[6383] ?? DecodeAndCache(6383, -1, -1);
    }

    public static string eF()
    {
        return Cache[6384] ?? DecodeAndCache(6384, -1, -1);
    }

    public static string aUg()
    {
        return Cache[6385] ?? DecodeAndCache(6385, -1, -1);
    }

    public static string um()
    {
        return Cache[6386] ?? DecodeAndCache(6386, -1, -1);
    }

    public static string pY()
    {
        return Cache[6387] ?? DecodeAndCache(6387, -1, -1);
    }

    public static string wQ()
    {
        return Cache[6388] ?? DecodeAndCache(6388, -1, -1);
    }

    public static string rj()
    {
        return Cache[6389] ?? DecodeAndCache(6389, -1, -1);
    }

    public static string aUH()
    {
        return Cache[6390] ?? DecodeAndCache(6390, -1, -1);
    }

    public static string MAIN_MESSAGE_INPUT()
    {
        return Cache[6391] ?? DecodeAndCache(6391, -1, -1);
    }

    public static string RadioTopName()
    {
        return Cache[6392] ?? DecodeAndCache(6392, -1, -1);
    }

    public static string RadioTopTag()
    {
        return Cache[6393] ?? DecodeAndCache(6393, -1, -1);
    }

    public static string MAIN_SLOPESHAPE_TITLE1()
    {
        return Cache[6394] ?? DecodeAndCache(6394, -1, -1);
    }

    public static string MAIN_SSBUTTON_LEFT()
    {
        return Cache[6395] ?? DecodeAndCache(6395, -1, -1);
    }

    public static string RadioSecondName()
    {
        return Cache[6396] ?? DecodeAndCache(6396, -1, -1);
    }

    public static string RadioSecondTag()
    {
        return Cache[6397] ?? DecodeAndCache(6397, -1, -1);
    }

    public static string MAIN_SLOPESHAPE_TITLE2()
    {
        return Cache[6398] ?? DecodeAndCache(6398, -1, -1);
    }

    public static string MAIN_SSBUTTON_LEFTRIGHT()
    {
        return Cache[6399] ?? DecodeAndCache(6399, -1, -1);
    }

    public static string RadioBottomName()
    {
        return Cache[6400] ?? DecodeAndCache(6400, -1, -1);
    }

    public static string RadioBottomTag()
    {
        return Cache[6401] ?? DecodeAndCache(6401, -1, -1);
    }

    public static string MAIN_SLOPESHAPE_TITLE5()
    {
        return Cache[6402] ?? DecodeAndCache(6402, -1, -1);
    }

    public static string MAIN_SSBUTTON_FREE()
    {
        return Cache[6403] ?? DecodeAndCache(6403, -1, -1);
    }

    public static string CaptionSixName()
    {
        return Cache[6404] ?? DecodeAndCache(6404, -1, -1);
    }

    public static string MAIN_SURFALCROSS()
    {
        return Cache[6405] ?? DecodeAndCache(6405, -1, -1);
    }

    public static string CaptionSevenName()
    {
        return Cache[6406] ?? DecodeAndCache(6406, -1, -1);
    }

    public static string MAIN_SURFBLCROSS()
    {
        return Cache[6407] ?? DecodeAndCache(6407, -1, -1);
    }

    public static string CaptionEightName()
    {
        return Cache[6408] ?? DecodeAndCache(6408, -1, -1);
    }

    public static string MAIN_SURFALVERT()
    {
        return Cache[6409] ?? DecodeAndCache(6409, -1, -1);
    }

    public static string CaptionNineName()
    {
        return Cache[6410] ?? DecodeAndCache(6410, -1, -1);
    }

    public static string MAIN_SURFBLVERT()
    {
        return Cache[6411] ?? DecodeAndCache(6411, -1, -1);
    }

    public static string CaptionTenName()
    {
        return Cache[6412] ?? DecodeAndCache(6412, -1, -1);
    }

    public static string MAIN_SURFBOTTM()
    {
        return Cache[6413] ?? DecodeAndCache(6413, -1, -1);
    }

    public static string RadioFifthName()
    {
        return Cache[6414] ?? DecodeAndCache(6414, -1, -1);
    }

    public static string RadioFifthTag()
    {
        return Cache[6415] ?? DecodeAndCache(6415, -1, -1);
    }

    public static string MAIN_SLOPESHAPE_TITLE6()
    {
        return Cache[6416] ?? DecodeAndCache(6416, -1, -1);
    }

    public static string MAIN_SSBUTTON_FREE2()
    {
        return Cache[6417] ?? DecodeAndCache(6417, -1, -1);
    }

    public static string RadioThirdName()
    {
        return Cache[6418] ?? DecodeAndCache(6418, -1, -1);
    }

    public static string RadioThirdTag()
    {
        return Cache[6419] ?? DecodeAndCache(6419, -1, -1);
    }

    public static string MAIN_SLOPESHAPE_TITLE3()
    {
        return Cache[6420] ?? DecodeAndCache(6420, -1, -1);
    }

    public static string MAIN_SSBUTTON_UPLEFTRIGHT()
    {
        return Cache[6421] ?? DecodeAndCache(6421, -1, -1);
    }

    public static string RadioFourthName()
    {
        return Cache[6422] ?? DecodeAndCache(6422, -1, -1);
    }

    public static string RadioFourthTag()
    {
        return Cache[6423] ?? DecodeAndCache(6423, -1, -1);
    }

    public static string MAIN_SLOPESHAPE_TITLE4()
    {
        return Cache[6424] ?? DecodeAndCache(6424, -1, -1);
    }

    public static string MAIN_SSBUTTON_UPLEFT()
    {
        return Cache[6425] ?? DecodeAndCache(6425, -1, -1);
    }

    public static string IncreaseButtonName()
    {
        return Cache[6426] ?? DecodeAndCache(6426, -1, -1);
    }

    public static string MAIN_SSBUTTON_NEXT()
    {
        return Cache[6427] ?? DecodeAndCache(6427, -1, -1);
    }

    public static string MAIN_SSBUTTON2_NEXT()
    {
        return Cache[6428] ?? DecodeAndCache(6428, -1, -1);
    }

    public static string DecreaseButtonName()
    {
        return Cache[6429] ?? DecodeAndCache(6429, -1, -1);
    }

    public static string MAIN_SSBUTTON_PREVIOUS()
    {
        return Cache[6430] ?? DecodeAndCache(6430, -1, -1);
    }

    public static string MAIN_SSBUTTON2_PREVIOUS()
    {
        return Cache[6431] ?? DecodeAndCache(6431, -1, -1);
    }

    public static string ResetButtonName()
    {
        return Cache[6432] ?? DecodeAndCache(6432, -1, -1);
    }

    public static string MAIN_SSBUTTON_DEFAULT()
    {
        return Cache[6433] ?? DecodeAndCache(6433, -1, -1);
    }

    public static string MAIN_SSBUTTON2_DEFAULT()
    {
        return Cache[6434] ?? DecodeAndCache(6434, -1, -1);
    }

    public static string ComboFiveName()
    {
        return Cache[6435] ?? DecodeAndCache(6435, -1, -1);
    }

    public static string ComboFiveTag()
    {
        return Cache[6436] ?? DecodeAndCache(6436, -1, -1);
    }

    public static string ComboFourName()
    {
        return Cache[6437] ?? DecodeAndCache(6437, -1, -1);
    }

    public static string ComboFourTag()
    {
        return Cache[6438] ?? DecodeAndCache(6438, -1, -1);
    }

    public static string ComboThreeName()
    {
        return Cache[6439] ?? DecodeAndCache(6439, -1, -1);
    }

    public static string ComboThreeTag()
    {
        return Cache[6440] ?? DecodeAndCache(6440, -1, -1);
    }

    public static string ComboTwoName()
    {
        return Cache[6441] ?? DecodeAndCache(6441, -1, -1);
    }

    public static string ComboTwoTag()
    {
        return Cache[6442] ?? DecodeAndCache(6442, -1, -1);
    }

    public static string ComboOneName()
    {
        return Cache[6443] ?? DecodeAndCache(6443, -1, -1);
    }

    public static string ComboOneTag()
    {
        return Cache[6444] ?? DecodeAndCache(6444, -1, -1);
    }

    public static string ComboTenName()
    {
        return Cache[6445] ?? DecodeAndCache(6445, -1, -1);
    }

    public static string ComboNineName()
    {
        return Cache[6446] ?? DecodeAndCache(6446, -1, -1);
    }

    public static string ComboEightName()
    {
        return Cache[6447] ?? DecodeAndCache(6447, -1, -1);
    }

    public static string ComboSevenName()
    {
        return Cache[6448] ?? DecodeAndCache(6448, -1, -1);
    }

    public static string ComboSixName()
    {
        return Cache[6449] ?? DecodeAndCache(6449, -1, -1);
    }

    public static string CaptionOneName()
    {
        return Cache[6450] ?? DecodeAndCache(6450, -1, -1);
    }

    public static string MAIN_SSNUMBER2()
    {
        return Cache[6451] ?? DecodeAndCache(6451, -1, -1);
    }

    public static string CaptionFiveName()
    {
        return Cache[6452] ?? DecodeAndCache(6452, -1, -1);
    }

    public static string MAIN_SURFALCROSS2()
    {
        return Cache[6453] ?? DecodeAndCache(6453, -1, -1);
    }

    public static string CaptionFourName()
    {
        return Cache[6454] ?? DecodeAndCache(6454, -1, -1);
    }

    public static string MAIN_SURFBLCROSS2()
    {
        return Cache[6455] ?? DecodeAndCache(6455, -1, -1);
    }

    public static string CaptionThreeName()
    {
        return Cache[6456] ?? DecodeAndCache(6456, -1, -1);
    }

    public static string MAIN_SSNUMBER()
    {
        return Cache[6457] ?? DecodeAndCache(6457, -1, -1);
    }

    public static string CaptionTwoName()
    {
        return Cache[6458] ?? DecodeAndCache(6458, -1, -1);
    }

    public static string MAIN_SSNAME2()
    {
        return Cache[6459] ?? DecodeAndCache(6459, -1, -1);
    }

    public static string UnitOneName()
    {
        return Cache[6460] ?? DecodeAndCache(6460, -1, -1);
    }

    public static string lbl_Unit()
    {
        return Cache[6461] ?? DecodeAndCache(6461, -1, -1);
    }

    public static string UnitTwoName()
    {
        return Cache[6462] ?? DecodeAndCache(6462, -1, -1);
    }

    public static string UnitThreeName()
    {
        return Cache[6463] ?? DecodeAndCache(6463, -1, -1);
    }

    public static string UnitFourName()
    {
        return Cache[6464] ?? DecodeAndCache(6464, -1, -1);
    }

    public static string UnitFiveName()
    {
        return Cache[6465] ?? DecodeAndCache(6465, -1, -1);
    }

    public static string UnitSixName()
    {
        return Cache[6466] ?? DecodeAndCache(6466, -1, -1);
    }

    public static string UnitSevenName()
    {
        return Cache[6467] ?? DecodeAndCache(6467, -1, -1);
    }

    public static string UnitEightName()
    {
        return Cache[6468] ?? DecodeAndCache(6468, -1, -1);
    }

    public static string UnitNineName()
    {
        return Cache[6469] ?? DecodeAndCache(6469, -1, -1);
    }

    public static string UnitTenName()
    {
        return Cache[6470] ?? DecodeAndCache(6470, -1, -1);
    }

    public static string ValueDisplay1Name()
    {
        return Cache[6471] ?? DecodeAndCache(6471, -1, -1);
    }

    public static string ValueDisplay2Name()
    {
        return Cache[6472] ?? DecodeAndCache(6472, -1, -1);
    }

    public static string ValueDisplay3Name()
    {
        return Cache[6473] ?? DecodeAndCache(6473, -1, -1);
    }

    public static string ValueDisplay4Name()
    {
        return Cache[6474] ?? DecodeAndCache(6474, -1, -1);
    }

    public static string ValueDisplay5Name()
    {
        return Cache[6475] ?? DecodeAndCache(6475, -1, -1);
    }

    public static string ValueDisplay6Name()
    {
        return Cache[6476] ?? DecodeAndCache(6476, -1, -1);
    }

    public static string ValueDisplay7Name()
    {
        return Cache[6477] ?? DecodeAndCache(6477, -1, -1);
    }

    public static string ValueDisplay8Name()
    {
        return Cache[6478] ?? DecodeAndCache(6478, -1, -1);
    }

    public static string ValueDisplay9Name()
    {
        return Cache[6479] ?? DecodeAndCache(6479, -1, -1);
    }

    public static string ValueDisplay10Name()
    {
        return Cache[6480] ?? DecodeAndCache(6480, -1, -1);
    }

    public static string ValueHeaderName()
    {
        return Cache[6481] ?? DecodeAndCache(6481, -1, -1);
    }

    public static string MAIN_SSVALUE()
    {
        return Cache[6482] ?? DecodeAndCache(6482, -1, -1);
    }

    public static string InputHeaderName()
    {
        return Cache[6483] ?? DecodeAndCache(6483, -1, -1);
    }

    public static string MAIN_SSINPUT()
    {
        return Cache[6484] ?? DecodeAndCache(6484, -1, -1);
    }

    public static string TitleLabelName()
    {
        return Cache[6485] ?? DecodeAndCache(6485, -1, -1);
    }

    public static string MAIN_SSNAME()
    {
        return Cache[6486] ?? DecodeAndCache(6486, -1, -1);
    }

    public static string LevelPickerName()
    {
        return Cache[6487] ?? DecodeAndCache(6487, -1, -1);
    }

    public static string EG()
    {
        return Cache[6488] ?? DecodeAndCache(6488, -1, -1);
    }

    public static string oQ()
    {
        return Cache[6489] ?? DecodeAndCache(6489, -1, -1);
    }

    public static string atQ()
    {
        return Cache[6490] ?? DecodeAndCache(6490, -1, -1);
    }

    public static string atq()
    {
        return Cache[6491] ?? DecodeAndCache(6491, -1, -1);
    }

    public static string uE()
    {
        return Cache[6492] ?? DecodeAndCache(6492, -1, -1);
    }

    public static string atR()
    {
        return Cache[6493] ?? DecodeAndCache(6493, -1, -1);
    }

    public static string atr()
    {
        return Cache[6494] ?? DecodeAndCache(6494, -1, -1);
    }

    public static string atS()
    {
        return Cache[6495] ?? DecodeAndCache(6495, -1, -1);
    }

    public static string ats()
    {
        return Cache[6496] ?? DecodeAndCache(6496, -1, -1);
    }

    public static string atT()
    {
        return Cache[6497] ?? DecodeAndCache(6497, -1, -1);
    }

    public static string att()
    {
        return Cache[6498] ?? DecodeAndCache(6498, -1, -1);
    }

    public static string Ep()
    {
        return Cache[6499] ?? DecodeAndCache(6499, -1, -1);
    }

    public static string atU()
    {
        return Cache[6500] ?? DecodeAndCache(6500, -1, -1);
    }

    public static string atu()
    {
        return Cache[6501] ?? DecodeAndCache(6501, -1, -1);
    }

    public static string aLn()
    {
        return Cache[6502] ?? DecodeAndCache(6502, -1, -1);
    }

    public static string atV()
    {
        return Cache[6503] ?? DecodeAndCache(6503, -1, -1);
    }

    public static string dZ()
    {
        return Cache[6504] ?? DecodeAndCache(6504, -1, -1);
    }

    public static string atv()
    {
        return Cache[6505] ?? DecodeAndCache(6505, -1, -1);
    }

    public static string atW()
    {
        return Cache[6506] ?? DecodeAndCache(6506, -1, -1);
    }

    public static string atw()
    {
        return Cache[6507] ?? DecodeAndCache(6507, -1, -1);
    }

    public static string atX()
    {
        return Cache[6508] ?? DecodeAndCache(6508, -1, -1);
    }

    public static string atx()
    {
        return Cache[6509] ?? DecodeAndCache(6509, -1, -1);
    }

    public static string atY()
    {
        return Cache[6510] ?? DecodeAndCache(6510, -1, -1);
    }

    public static string aty()
    {
        return Cache[6511] ?? DecodeAndCache(6511, -1, -1);
    }

    public static string atZ()
    {
        return Cache[6512] ?? DecodeAndCache(6512, -1, -1);
    }

    public static string atz()
    {
        return Cache[6513] ?? DecodeAndCache(6513, -1, -1);
    }

    public static string aUA()
    {
        return Cache[6514] ?? DecodeAndCache(6514, -1, -1);
    }

    public static string aUa()
    {
        return Cache[6515] ?? DecodeAndCache(6515, -1, -1);
    }

    public static string aUB()
    {
        return Cache[6516] ?? DecodeAndCache(6516, -1, -1);
    }

    public static string aUb()
    {
        return Cache[6517] ?? DecodeAndCache(6517, -1, -1);
    }

    public static string aUC()
    {
        return Cache[6518] ?? DecodeAndCache(6518, -1, -1);
    }

    public static string aUc()
    {
        return Cache[6519] ?? DecodeAndCache(6519, -1, -1);
    }

    public static string aUD()
    {
        return Cache[6520] ?? DecodeAndCache(6520, -1, -1);
    }

    public static string aUd()
    {
        return Cache[6521] ?? DecodeAndCache(6521, -1, -1);
    }

    public static string aUE()
    {
        return Cache[6522] ?? DecodeAndCache(6522, -1, -1);
    }

    public static string aUe()
    {
        return Cache[6523] ?? DecodeAndCache(6523, -1, -1);
    }

    public static string aUh()
    {
        return Cache[6524] ?? DecodeAndCache(6524, -1, -1);
    }

    public static string aUI()
    {
        return Cache[6525] ?? DecodeAndCache(6525, -1, -1);
    }

    public static string aUi()
    {
        return Cache[6526] ?? DecodeAndCache(6526, -1, -1);
    }

    public static string aUJ()
    {
        return Cache[6527] ?? DecodeAndCache(6527, -1, -1);
    }

    public static string aUj()
    {
        return Cache[6528] ?? DecodeAndCache(6528, -1, -1);
    }

    public static string aUK()
    {
        return Cache[6529] ?? DecodeAndCache(6529, -1, -1);
    }

    public static string vz()
    {
        return Cache[6530] ?? DecodeAndCache(6530, -1, -1);
    }

    public static string WA()
    {
        return Cache[6531] ?? DecodeAndCache(6531, -1, -1);
    }

    public static string Wa()
    {
        return Cache[6532] ?? DecodeAndCache(6532, -1, -1);
    }

    public static string aUk()
    {
        return Cache[6533] ?? DecodeAndCache(6533, -1, -1);
    }

    public static string aUL()
    {
        return Cache[6534] ?? DecodeAndCache(6534, -1, -1);
    }

    public static string aMI()
    {
        return Cache[6535] ?? DecodeAndCache(6535, -1, -1);
    }

    public static string aUl()
    {
        return Cache[6536] ?? DecodeAndCache(6536, -1, -1);
    }

    public static string aUM()
    {
        return Cache[6537] ?? DecodeAndCache(6537, -1, -1);
    }

    public static string aLm()
    {
        return Cache[6538] ?? DecodeAndCache(6538, -1, -1);
    }

    public static string aUm()
    {
        return Cache[6539] ?? DecodeAndCache(6539, -1, -1);
    }

    public static string aMM()
    {
        return Cache[6540] ?? DecodeAndCache(6540, -1, -1);
    }

    public static string aUN()
    {
        return Cache[6541] ?? DecodeAndCache(6541, -1, -1);
    }

    public static string aUn()
    {
        return Cache[6542] ?? DecodeAndCache(6542, -1, -1);
    }

    public static string aUO()
    {
        return Cache[6543] ?? DecodeAndCache(6543, -1, -1);
    }

    public static string aUo()
    {
        return Cache[6544] ?? DecodeAndCache(6544, -1, -1);
    }

    public static string aUP()
    {
        return Cache[6545] ?? DecodeAndCache(6545, -1, -1);
    }

    public static string aUp()
    {
        return Cache[6546] ?? DecodeAndCache(6546, -1, -1);
    }

    public static string aUQ()
    {
        return Cache[6547] ?? DecodeAndCache(6547, -1, -1);
    }

    public static string aUq()
    {
        return Cache[6548] ?? DecodeAndCache(6548, -1, -1);
    }

    public static string aUR()
    {
        return Cache[6549] ?? DecodeAndCache(6549, -1, -1);
    }

    public static string aUr()
    {
        return Cache[6550] ?? DecodeAndCache(6550, -1, -1);
    }

    public static string ListSeparator()
    {
        return Cache[6551] ?? DecodeAndCache(6551, -1, -1);
    }

    public static string BrowseFolderDescription()
    {
        return Cache[6552] ?? DecodeAndCache(6552, -1, -1);
    }

    public static string ResetConfirmMessage()
    {
        return Cache[6553] ?? DecodeAndCache(6553, -1, -1);
    }

    public static string ResetConfirmTitle()
    {
        return Cache[6554] ?? DecodeAndCache(6554, -1, -1);
    }

    public static string ResetConfirmDetail()
    {
        return Cache[6555] ?? DecodeAndCache(6555, -1, -1);
    }

    public static string SettingsGroupName()
    {
        return Cache[6556] ?? DecodeAndCache(6556, -1, -1);
    }

    public static string FlagBit22CheckBoxName()
    {
        return Cache[6557] ?? DecodeAndCache(6557, -1, -1);
    }

    public static string FlagBit22CheckBoxText()
    {
        return Cache[6558] ?? DecodeAndCache(6558, -1, -1);
    }

    public static string FlagBit22CheckBoxToolTip()
    {
        return Cache[6559] ?? DecodeAndCache(6559, -1, -1);
    }

    public static string ListOneRemoveButtonName()
    {
        return Cache[6560] ?? DecodeAndCache(6560, -1, -1);
    }

    public static string RemoveButtonText()
    {
        return Cache[6561] ?? DecodeAndCache(6561, -1, -1);
    }

    public static string ListOneRemoveButtonToolTip()
    {
        return Cache[6562] ?? DecodeAndCache(6562, -1, -1);
    }

    public static string ListOneUpButtonName()
    {
        return Cache[6563] ?? DecodeAndCache(6563, -1, -1);
    }

    public static string UpButtonText()
    {
        return Cache[6564] ?? DecodeAndCache(6564, -1, -1);
    }

    public static string UpButtonToolTip()
    {
        return Cache[6565] ?? DecodeAndCache(6565, -1, -1);
    }

    public static string ListOneComboName()
    {
        return Cache[6566] ?? DecodeAndCache(6566, -1, -1);
    }

    public static string ListComboToolTip()
    {
        return Cache[6567] ?? DecodeAndCache(6567, -1, -1);
    }

    public static string ListOneDownButtonName()
    {
        return Cache[6568] ?? DecodeAndCache(6568, -1, -1);
    }

    public static string DownButtonText()
    {
        return Cache[6569] ?? DecodeAndCache(6569, -1, -1);
    }

    public static string DownButtonToolTip()
    {
        return Cache[6570] ?? DecodeAndCache(6570, -1, -1);
    }

    public static string ListOneAddButtonName()
    {
        return Cache[6571] ?? DecodeAndCache(6571, -1, -1);
    }

    public static string AddButtonText()
    {
        return Cache[6572] ?? DecodeAndCache(6572, -1, -1);
    }

    public static string ListOneAddButtonToolTip()
    {
        return Cache[6573] ?? DecodeAndCache(6573, -1, -1);
    }

    public static string ListOneTextName()
    {
        return Cache[6574] ?? DecodeAndCache(6574, -1, -1);
    }

    public static string ListOneTextDefault()
    {
        return Cache[6575] ?? DecodeAndCache(6575, -1, -1);
    }

    public static string ListFourRemoveButtonName()
    {
        return Cache[6576] ?? DecodeAndCache(6576, -1, -1);
    }

    public static string ListFourRemoveButtonToolTip()
    {
        return Cache[6577] ?? DecodeAndCache(6577, -1, -1);
    }

    public static string ListFourUpButtonName()
    {
        return Cache[6578] ?? DecodeAndCache(6578, -1, -1);
    }

    public static string ListFourComboName()
    {
        return Cache[6579] ?? DecodeAndCache(6579, -1, -1);
    }

    public static string ListFourDownButtonName()
    {
        return Cache[6580] ?? DecodeAndCache(6580, -1, -1);
    }

    public static string ListFourAddButtonName()
    {
        return Cache[6581] ?? DecodeAndCache(6581, -1, -1);
    }

    public static string ListFourAddButtonToolTip()
    {
        return Cache[6582] ?? DecodeAndCache(6582, -1, -1);
    }

    public static string ListFourTextName()
    {
        return Cache[6583] ?? DecodeAndCache(6583, -1, -1);
    }

    public static string ListFourTextDefault()
    {
        return Cache[6584] ?? DecodeAndCache(6584, -1, -1);
    }

    public static string ListThreeRemoveButtonName()
    {
        return Cache[6585] ?? DecodeAndCache(6585, -1, -1);
    }

    public static string ListThreeRemoveButtonToolTip()
    {
        return Cache[6586] ?? DecodeAndCache(6586, -1, -1);
    }

    public static string ListThreeUpButtonName()
    {
        return Cache[6587] ?? DecodeAndCache(6587, -1, -1);
    }

    public static string ListThreeComboName()
    {
        return Cache[6588] ?? DecodeAndCache(6588, -1, -1);
    }

    public static string ListThreeDownButtonName()
    {
        return Cache[6589] ?? DecodeAndCache(6589, -1, -1);
    }

    public static string ListThreeAddButtonName()
    {
        return Cache[6590] ?? DecodeAndCache(6590, -1, -1);
    }

    public static string ListThreeAddButtonToolTip()
    {
        return Cache[6591] ?? DecodeAndCache(6591, -1, -1);
    }

    public static string ListThreeTextName()
    {
        return Cache[6592] ?? DecodeAndCache(6592, -1, -1);
    }

    public static string ListThreeTextDefault()
    {
        return Cache[6593] ?? DecodeAndCache(6593, -1, -1);
    }

    public static string FlagBit12CheckBoxName()
    {
        return Cache[6594] ?? DecodeAndCache(6594, -1, -1);
    }

    public static string FlagBit12CheckBoxText()
    {
        return Cache[6595] ?? DecodeAndCache(6595, -1, -1);
    }

    public static string FlagBit12CheckBoxToolTip()
    {
        return Cache[6596] ?? DecodeAndCache(6596, -1, -1);
    }

    public static string FlagBit13CheckBoxName()
    {
        return Cache[6597] ?? DecodeAndCache(6597, -1, -1);
    }

    public static string FlagBit13CheckBoxText()
    {
        return Cache[6598] ?? DecodeAndCache(6598, -1, -1);
    }

    public static string FlagBit13CheckBoxToolTip()
    {
        return Cache[6599] ?? DecodeAndCache(6599, -1, -1);
    }

    public static string FlagBit14CheckBoxName()
    {
        return Cache[6600] ?? DecodeAndCache(6600, -1, -1);
    }

    public static string FlagBit14CheckBoxText()
    {
        return Cache[6601] ?? DecodeAndCache(6601, -1, -1);
    }

    public static string FlagBit21CheckBoxName()
    {
        return Cache[6602] ?? DecodeAndCache(6602, -1, -1);
    }

    public static string FlagBit21CheckBoxText()
    {
        return Cache[6603] ?? DecodeAndCache(6603, -1, -1);
    }

    public static string FlagBit21CheckBoxToolTip()
    {
        return Cache[6604] ?? DecodeAndCache(6604, -1, -1);
    }

    public static string FlagBit20CheckBoxName()
    {
        return Cache[6605] ?? DecodeAndCache(6605, -1, -1);
    }

    public static string FlagBit20CheckBoxText()
    {
        return Cache[6606] ?? DecodeAndCache(6606, -1, -1);
    }

    public static string ListTwoRemoveButtonName()
    {
        return Cache[6607] ?? DecodeAndCache(6607, -1, -1);
    }

    public static string ListTwoRemoveButtonToolTip()
    {
        return Cache[6608] ?? DecodeAndCache(6608, -1, -1);
    }

    public static string ListTwoAddButtonName()
    {
        return Cache[6609] ?? DecodeAndCache(6609, -1, -1);
    }

    public static string ListTwoAddButtonToolTip()
    {
        return Cache[6610] ?? DecodeAndCache(6610, -1, -1);
    }

    public static string ListTwoComboName()
    {
        return Cache[6611] ?? DecodeAndCache(6611, -1, -1);
    }

    public static string ListTwoDownButtonName()
    {
        return Cache[6612] ?? DecodeAndCache(6612, -1, -1);
    }

    public static string ListTwoUpButtonName()
    {
        return Cache[6613] ?? DecodeAndCache(6613, -1, -1);
    }

    public static string ModeGroupName()
    {
        return Cache[6614] ?? DecodeAndCache(6614, -1, -1);
    }

    public static string ModeGroupText()
    {
        return Cache[6615] ?? DecodeAndCache(6615, -1, -1);
    }

    public static string ModeGroupToolTip()
    {
        return Cache[6616] ?? DecodeAndCache(6616, -1, -1);
    }

    public static string SecondChoiceRadioName()
    {
        return Cache[6617] ?? DecodeAndCache(6617, -1, -1);
    }

    public static string SecondChoiceRadioText()
    {
        return Cache[6618] ?? DecodeAndCache(6618, -1, -1);
    }

    public static string SecondChoiceRadioToolTip()
    {
        return Cache[6619] ?? DecodeAndCache(6619, -1, -1);
    }

    public static string FirstChoiceRadioName()
    {
        return Cache[6620] ?? DecodeAndCache(6620, -1, -1);
    }

    public static string FirstChoiceRadioText()
    {
        return Cache[6621] ?? DecodeAndCache(6621, -1, -1);
    }

    public static string FirstChoiceRadioToolTip()
    {
        return Cache[6622] ?? DecodeAndCache(6622, -1, -1);
    }

    public static string NoneChoiceRadioName()
    {
        return Cache[6623] ?? DecodeAndCache(6623, -1, -1);
    }

    public static string NoneChoiceRadioText()
    {
        return Cache[6624] ?? DecodeAndCache(6624, -1, -1);
    }

    public static string NoneChoiceRadioToolTip()
    {
        return Cache[6625] ?? DecodeAndCache(6625, -1, -1);
    }

    public static string OptionsGroupName()
    {
        return Cache[6626] ?? DecodeAndCache(6626, -1, -1);
    }

    public static string OptionsGroupText()
    {
        return Cache[6627] ?? DecodeAndCache(6627, -1, -1);
    }

    public static string OptionsGroupToolTip()
    {
        return Cache[6628] ?? DecodeAndCache(6628, -1, -1);
    }

    public static string FlagBit6CheckBoxName()
    {
        return Cache[6629] ?? DecodeAndCache(6629, -1, -1);
    }

    public static string FlagBit6CheckBoxText()
    {
        return Cache[6630] ?? DecodeAndCache(6630, -1, -1);
    }

    public static string FlagBit6CheckBoxToolTip()
    {
        return Cache[6631] ?? DecodeAndCache(6631, -1, -1);
    }

    public static string FlagBit2CheckBoxName()
    {
        return Cache[6632] ?? DecodeAndCache(6632, -1, -1);
    }

    public static string FlagBit2CheckBoxText()
    {
        return Cache[6633] ?? DecodeAndCache(6633, -1, -1);
    }

    public static string FlagBit2CheckBoxToolTip()
    {
        return Cache[6634] ?? DecodeAndCache(6634, -1, -1);
    }

    public static string ComboFlagCheckBoxName()
    {
        return Cache[6635] ?? DecodeAndCache(6635, -1, -1);
    }

    public static string ComboFlagCheckBoxText()
    {
        return Cache[6636] ?? DecodeAndCache(6636, -1, -1);
    }

    public static string ComboFlagCheckBoxToolTip()
    {
        return Cache[6637] ?? DecodeAndCache(6637, -1, -1);
    }

    public static string FlagBit4CheckBoxName()
    {
        return Cache[6638] ?? DecodeAndCache(6638, -1, -1);
    }

    public static string FlagBit4CheckBoxText()
    {
        return Cache[6639] ?? DecodeAndCache(6639, -1, -1);
    }

    public static string FlagBit4CheckBoxToolTip()
    {
        return Cache[6640] ?? DecodeAndCache(6640, -1, -1);
    }

    public static string FlagBit0CheckBoxName()
    {
        return Cache[6641] ?? DecodeAndCache(6641, -1, -1);
    }

    public static string FlagBit0CheckBoxText()
    {
        return Cache[6642] ?? DecodeAndCache(6642, -1, -1);
    }

    public static string FlagBit0CheckBoxToolTip()
    {
        return Cache[6643] ?? DecodeAndCache(6643, -1, -1);
    }

    public static string ResetButtonText()
    {
        return Cache[6644] ?? DecodeAndCache(6644, -1, -1);
    }

    public static string ResetButtonToolTip()
    {
        return Cache[6645] ?? DecodeAndCache(6645, -1, -1);
    }

    public static string FlagBit7CheckBoxName()
    {
        return Cache[6646] ?? DecodeAndCache(6646, -1, -1);
    }

    public static string FlagBit7CheckBoxText()
    {
        return Cache[6647] ?? DecodeAndCache(6647, -1, -1);
    }

    public static string FlagBit7CheckBoxToolTip()
    {
        return Cache[6648] ?? DecodeAndCache(6648, -1, -1);
    }

    public static string BrowseButtonName()
    {
        return Cache[6649] ?? DecodeAndCache(6649, -1, -1);
    }

    public static string BrowseButtonText()
    {
        return Cache[6650] ?? DecodeAndCache(6650, -1, -1);
    }

    public static string FlagBit17CheckBoxName()
    {
        return Cache[6651] ?? DecodeAndCache(6651, -1, -1);
    }

    public static string FlagBit17CheckBoxText()
    {
        return Cache[6652] ?? DecodeAndCache(6652, -1, -1);
    }

    public static string FlagBit17CheckBoxToolTip()
    {
        return Cache[6653] ?? DecodeAndCache(6653, -1, -1);
    }

    public static string FlagBit16CheckBoxName()
    {
        return Cache[6654] ?? DecodeAndCache(6654, -1, -1);
    }

    public static string FlagBit16CheckBoxText()
    {
        return Cache[6655] ?? DecodeAndCache(6655, -1, -1);
    }

    public static string FlagBit16CheckBoxToolTip()
    {
        return Cache[6656] ?? DecodeAndCache(6656, -1, -1);
    }

    public static string ListTwoLabelName()
    {
        return Cache[6657] ?? DecodeAndCache(6657, -1, -1);
    }

    public static string ListTwoLabelText()
    {
        return Cache[6658] ?? DecodeAndCache(6658, -1, -1);
    }

    public static string ListTwoLabelToolTip()
    {
        return Cache[6659] ?? DecodeAndCache(6659, -1, -1);
    }

    public static string ListTwoTextName()
    {
        return Cache[6660] ?? DecodeAndCache(6660, -1, -1);
    }

    public static string ListTwoTextDefault()
    {
        return Cache[6661] ?? DecodeAndCache(6661, -1, -1);
    }

    public static string DetailOneLabelName()
    {
        return Cache[6662] ?? DecodeAndCache(6662, -1, -1);
    }

    public static string DetailOneLabelText()
    {
        return Cache[6663] ?? DecodeAndCache(6663, -1, -1);
    }

    public static string DetailTextBoxOneName()
    {
        return Cache[6664] ?? DecodeAndCache(6664, -1, -1);
    }

    public static string DetailTextBoxOneDefault()
    {
        return Cache[6665] ?? DecodeAndCache(6665, -1, -1);
    }

    public static string PathLabelName()
    {
        return Cache[6666] ?? DecodeAndCache(6666, -1, -1);
    }

    public static string PathLabelText()
    {
        return Cache[6667] ?? DecodeAndCache(6667, -1, -1);
    }

    public static string PathLabelToolTip()
    {
        return Cache[6668] ?? DecodeAndCache(6668, -1, -1);
    }

    public static string PathTextBoxName()
    {
        return Cache[6669] ?? DecodeAndCache(6669, -1, -1);
    }

    public static string DetailTwoLabelName()
    {
        return Cache[6670] ?? DecodeAndCache(6670, -1, -1);
    }

    public static string DetailTwoLabelText()
    {
        return Cache[6671] ?? DecodeAndCache(6671, -1, -1);
    }

    public static string DetailTextBoxTwoName()
    {
        return Cache[6672] ?? DecodeAndCache(6672, -1, -1);
    }

    public static string DetailTextBoxTwoDefault()
    {
        return Cache[6673] ?? DecodeAndCache(6673, -1, -1);
    }

    public static string ListOneLabelName()
    {
        return Cache[6674] ?? DecodeAndCache(6674, -1, -1);
    }

    public static string ListOneLabelText()
    {
        return Cache[6675] ?? DecodeAndCache(6675, -1, -1);
    }

    public static string ListOneLabelToolTip()
    {
        return Cache[6676] ?? DecodeAndCache(6676, -1, -1);
    }

    public static string ListThreeLabelName()
    {
        return Cache[6677] ?? DecodeAndCache(6677, -1, -1);
    }

    public static string ListThreeLabelText()
    {
        return Cache[6678] ?? DecodeAndCache(6678, -1, -1);
    }

    public static string ListThreeLabelToolTip()
    {
        return Cache[6679] ?? DecodeAndCache(6679, -1, -1);
    }

    public static string ListFourLabelName()
    {
        return Cache[6680] ?? DecodeAndCache(6680, -1, -1);
    }

    public static string ListFourLabelText()
    {
        return Cache[6681] ?? DecodeAndCache(6681, -1, -1);
    }

    public static string ListFourLabelToolTip()
    {
        return Cache[6682] ?? DecodeAndCache(6682, -1, -1);
    }

    public static string EnableCheckBoxName()
    {
        return Cache[6683] ?? DecodeAndCache(6683, -1, -1);
    }

    public static string EnableCheckBoxText()
    {
        return Cache[6684] ?? DecodeAndCache(6684, -1, -1);
    }

    public static string EnableCheckBoxToolTip()
    {
        return Cache[6685] ?? DecodeAndCache(6685, -1, -1);
    }

    public static string ControlName()
    {
        return Cache[6686] ?? DecodeAndCache(6686, -1, -1);
    }

    public static string GetFileNamePrefix()
    {
        return Cache[6687] ?? DecodeAndCache(6687, -1, -1);
    }

    public static string ayR()
    {
        return Cache[6688] ?? DecodeAndCache(6688, -1, -1);
    }

    public static string yV()
    {
        return Cache[6689] ?? DecodeAndCache(6689, -1, -1);
    }

    public static string yX()
    {
        return Cache[6690] ?? DecodeAndCache(6690, -1, -1);
    }

    public static string RC()
    {
        return Cache[6691] ?? DecodeAndCache(6691, -1, -1);
    }

    public static string LX()
    {
        return Cache[6692] ?? DecodeAndCache(6692, -1, -1);
    }

    public static string BIT()
    {
        return Cache[6693] ?? DecodeAndCache(6693, -1, -1);
    }

    public static string aTU()
    {
        return Cache[6694] ?? DecodeAndCache(6694, -1, -1);
    }

    public static string aTu()
    {
        return Cache[6695] ?? DecodeAndCache(6695, -1, -1);
    }

    public static string aTV()
    {
        return Cache[6696] ?? DecodeAndCache(6696, -1, -1);
    }

    public static string aTv()
    {
        return Cache[6697] ?? DecodeAndCache(6697, -1, -1);
    }

    public static string fg()
    {
        return Cache[6698] ?? DecodeAndCache(6698, -1, -1);
    }

    public static string fH()
    {
        return Cache[6699] ?? DecodeAndCache(6699, -1, -1);
    }

    public static string fh()
    {
        return Cache[6700] ?? DecodeAndCache(6700, -1, -1);
    }

    public static string fI()
    {
        return Cache[6701] ?? DecodeAndCache(6701, -1, -1);
    }

    public static string fi()
    {
        return Cache[6702] ?? DecodeAndCache(6702, -1, -1);
    }

    public static string fJ()
    {
        return Cache[6703] ?? DecodeAndCache(6703, -1, -1);
    }

    public static string fK()
    {
        return Cache[6704] ?? DecodeAndCache(6704, -1, -1);
    }

    public static string aTW()
    {
        return Cache[6705] ?? DecodeAndCache(6705, -1, -1);
    }

    public static string fS()
    {
        return Cache[6706] ?? DecodeAndCache(6706, -1, -1);
    }

    public static string Ft()
    {
        return Cache[6707] ?? DecodeAndCache(6707, -1, -1);
    }

    public static string aTw()
    {
        return Cache[6708] ?? DecodeAndCache(6708, -1, -1);
    }

    public static string aTX()
    {
        return Cache[6709] ?? DecodeAndCache(6709, -1, -1);
    }

    public static string aTx()
    {
        return Cache[6710] ?? DecodeAndCache(6710, -1, -1);
    }

    public static string aTY()
    {
        return Cache[6711] ?? DecodeAndCache(6711, -1, -1);
    }

    public static string atd()
    {
        return Cache[6712] ?? DecodeAndCache(6712, -1, -1);
    }

    public static string aTy()
    {
        return Cache[6713] ?? DecodeAndCache(6713, -1, -1);
    }

    public static string aTZ()
    {
        return Cache[6714] ?? DecodeAndCache(6714, -1, -1);
    }

    public static string aTz()
    {
        return Cache[6715] ?? DecodeAndCache(6715, -1, -1);
    }

    public static string eZ()
    {
        return Cache[6716] ?? DecodeAndCache(6716, -1, -1);
    }

    public static string atA()
    {
        return Cache[6717] ?? DecodeAndCache(6717, -1, -1);
    }

    public static string ata()
    {
        return Cache[6718] ?? DecodeAndCache(6718, -1, -1);
    }

    public static string atB()
    {
        return Cache[6719] ?? DecodeAndCache(6719, -1, -1);
    }

    public static string atb()
    {
        return Cache[6720] ?? DecodeAndCache(6720, -1, -1);
    }

    public static string atC()
    {
        return Cache[6721] ?? DecodeAndCache(6721, -1, -1);
    }

    public static string atc()
    {
        return Cache[6722] ?? DecodeAndCache(6722, -1, -1);
    }

    public static string atD()
    {
        return Cache[6723] ?? DecodeAndCache(6723, -1, -1);
    }

    public static string kQ()
    {
        return Cache[6724] ?? DecodeAndCache(6724, -1, -1);
    }

    public static string atE()
    {
        return Cache[6725] ?? DecodeAndCache(6725, -1, -1);
    }

    public static string ate()
    {
        return Cache[6726] ?? DecodeAndCache(6726, -1, -1);
    }

    public static string kx()
    {
        return Cache[6727] ?? DecodeAndCache(6727, -1, -1);
    }

    public static string FU()
    {
        return Cache[6728] ?? DecodeAndCache(6728, -1, -1);
    }

    public static string ko()
    {
        return Cache[6729] ?? DecodeAndCache(6729, -1, -1);
    }

    public static string atF()
    {
        return Cache[6730] ?? DecodeAndCache(6730, -1, -1);
    }

    public static string atf()
    {
        return Cache[6731] ?? DecodeAndCache(6731, -1, -1);
    }

    public static string atG()
    {
        return Cache[6732] ?? DecodeAndCache(6732, -1, -1);
    }

    public static string atg()
    {
        return Cache[6733] ?? DecodeAndCache(6733, -1, -1);
    }

    public static string atH()
    {
        return Cache[6734] ?? DecodeAndCache(6734, -1, -1);
    }

    public static string ath()
    {
        return Cache[6735] ?? DecodeAndCache(6735, -1, -1);
    }

    public static string atI()
    {
        return Cache[6736] ?? DecodeAndCache(6736, -1, -1);
    }

    public static string ati()
    {
        return Cache[6737] ?? DecodeAndCache(6737, -1, -1);
    }

    public static string atJ()
    {
        return Cache[6738] ?? DecodeAndCache(6738, -1, -1);
    }

    public static string atj()
    {
        return Cache[6739] ?? DecodeAndCache(6739, -1, -1);
    }

    public static string atK()
    {
        return Cache[6740] ?? DecodeAndCache(6740, -1, -1);
    }

    public static string atk()
    {
        return Cache[6741] ?? DecodeAndCache(6741, -1, -1);
    }

    public static string aPY()
    {
        return Cache[6742] ?? DecodeAndCache(6742, -1, -1);
    }

    public static string Fx()
    {
        return Cache[6743] ?? DecodeAndCache(6743, -1, -1);
    }

    public static string gb()
    {
        return Cache[6744] ?? DecodeAndCache(6744, -1, -1);
    }

    public static string atL()
    {
        return Cache[6745] ?? DecodeAndCache(6745, -1, -1);
    }

    public static string atl()
    {
        return Cache[6746] ?? DecodeAndCache(6746, -1, -1);
    }

    public static string atM()
    {
        return Cache[6747] ?? DecodeAndCache(6747, -1, -1);
    }

    public static string atm()
    {
        return Cache[6748] ?? DecodeAndCache(6748, -1, -1);
    }

    public static string atN()
    {
        return Cache[6749] ?? DecodeAndCache(6749, -1, -1);
    }

    public static string atn()
    {
        return Cache[6750] ?? DecodeAndCache(6750, -1, -1);
    }

    public static string amb()
    {
        return Cache[6751] ?? DecodeAndCache(6751, -1, -1);
    }

    public static string aMy()
    {
        return Cache[6752] ?? DecodeAndCache(6752, -1, -1);
    }

    public static string aMZ()
    {
        return Cache[6753] ?? DecodeAndCache(6753, -1, -1);
    }

    public static string aMz()
    {
        return Cache[6754] ?? DecodeAndCache(6754, -1, -1);
    }

    public static string amA()
    {
        return Cache[6755] ?? DecodeAndCache(6755, -1, -1);
    }

    public static string ama()
    {
        return Cache[6756] ?? DecodeAndCache(6756, -1, -1);
    }

    public static string amB()
    {
        return Cache[6757] ?? DecodeAndCache(6757, -1, -1);
    }

    public static string ajX()
    {
        return Cache[6758] ?? DecodeAndCache(6758, -1, -1);
    }

    public static string fv()
    {
        return Cache[6759] ?? DecodeAndCache(6759, -1, -1);
    }

    public static string UX()
    {
        return Cache[6760] ?? DecodeAndCache(6760, -1, -1);
    }

    public static string wM()
    {
        return Cache[6761] ?? DecodeAndCache(6761, -1, -1);
    }

    public static string aQO()
    {
        return Cache[6762] ?? DecodeAndCache(6762, -1, -1);
    }

    public static string aQo()
    {
        return Cache[6763] ?? DecodeAndCache(6763, -1, -1);
    }

    public static string yH()
    {
        return Cache[6764] ?? DecodeAndCache(6764, -1, -1);
    }

    public static string aQp()
    {
        return Cache[6765] ?? DecodeAndCache(6765, -1, -1);
    }

    public static string aQP()
    {
        return Cache[6766] ?? DecodeAndCache(6766, -1, -1);
    }

    public static string aQQ()
    {
        return Cache[6767] ?? DecodeAndCache(6767, -1, -1);
    }

    public static string aQq()
    {
        return Cache[6768] ?? DecodeAndCache(6768, -1, -1);
    }

    public static string fE()
    {
        return Cache[6769] ?? DecodeAndCache(6769, -1, -1);
    }

    public static string Fj()
    {
        return Cache[6770] ?? DecodeAndCache(6770, -1, -1);
    }

    public static string FK()
    {
        return Cache[6771] ?? DecodeAndCache(6771, -1, -1);
    }

    public static string aQR()
    {
        return Cache[6772] ?? DecodeAndCache(6772, -1, -1);
    }

    public static string aQr()
    {
        return Cache[6773] ?? DecodeAndCache(6773, -1, -1);
    }

    public static string aQS()
    {
        return Cache[6774] ?? DecodeAndCache(6774, -1, -1);
    }

    public static string aQs()
    {
        return Cache[6775] ?? DecodeAndCache(6775, -1, -1);
    }

    public static string aQt()
    {
        return Cache[6776] ?? DecodeAndCache(6776, -1, -1);
    }

    public static string aQU()
    {
        return Cache[6777] ?? DecodeAndCache(6777, -1, -1);
    }

    public static string aQT()
    {
        return Cache[6778] ?? DecodeAndCache(6778, -1, -1);
    }

    public static string aQu()
    {
        return Cache[6779] ?? DecodeAndCache(6779, -1, -1);
    }

    public static string aQV()
    {
        return Cache[6780] ?? DecodeAndCache(6780, -1, -1);
    }

    public static string aQW()
    {
        return Cache[6781] ?? DecodeAndCache(6781, -1, -1);
    }

    public static string aQv()
    {
        return Cache[6782] ?? DecodeAndCache(6782, -1, -1);
    }

    public static string aQw()
    {
        return Cache[6783] ?? DecodeAndCache(6783, -1, -1);
    }

    public static string aQX()
    {
        return Cache[6784] ?? DecodeAndCache(6784, -1, -1);
    }

    public static string aQx()
    {
        return Cache[6785] ?? DecodeAndCache(6785, -1, -1);
    }

    public static string wk()
    {
        return Cache[6786] ?? DecodeAndCache(6786, -1, -1);
    }

    public static string wK()
    {
        return Cache[6787] ?? DecodeAndCache(6787, -1, -1);
    }

    public static string aQY()
    {
        return Cache[6788] ?? DecodeAndCache(6788, -1, -1);
    }

    public static string aQy()
    {
        return Cache[6789] ?? DecodeAndCache(6789, -1, -1);
    }

    public static string aQZ()
    {
        return Cache[6790] ?? DecodeAndCache(6790, -1, -1);
    }

    public static string aQz()
    {
        return Cache[6791] ?? DecodeAndCache(6791, -1, -1);
    }

    public static string aqA()
    {
        return Cache[6792] ?? DecodeAndCache(6792, -1, -1);
    }

    public static string aqa()
    {
        return Cache[6793] ?? DecodeAndCache(6793, -1, -1);
    }

    public static string aqB()
    {
        return Cache[6794] ?? DecodeAndCache(6794, -1, -1);
    }

    public static string aqb()
    {
        return Cache[6795] ?? DecodeAndCache(6795, -1, -1);
    }

    public static string aqC()
    {
        return Cache[6796] ?? DecodeAndCache(6796, -1, -1);
    }

    public static string aqc()
    {
        return Cache[6797] ?? DecodeAndCache(6797, -1, -1);
    }

    public static string aqD()
    {
        return Cache[6798] ?? DecodeAndCache(6798, -1, -1);
    }

    public static string aqd()
    {
        return Cache[6799] ?? DecodeAndCache(6799, -1, -1);
    }

    public static string aqE()
    {
        return Cache[6800] ?? DecodeAndCache(6800, -1, -1);
    }

    public static string aqe()
    {
        return Cache[6801] ?? DecodeAndCache(6801, -1, -1);
    }

    public static string aqF()
    {
        return Cache[6802] ?? DecodeAndCache(6802, -1, -1);
    }

    public static string aqf()
    {
        return Cache[6803] ?? DecodeAndCache(6803, -1, -1);
    }

    public static string aqG()
    {
        return Cache[6804] ?? DecodeAndCache(6804, -1, -1);
    }

    public static string aqg()
    {
        return Cache[6805] ?? DecodeAndCache(6805, -1, -1);
    }

    public static string aqh()
    {
        return Cache[6806] ?? DecodeAndCache(6806, -1, -1);
    }

    public static string aqH()
    {
        return Cache[6807] ?? DecodeAndCache(6807, -1, -1);
    }

    public static string aqI()
    {
        return Cache[6808] ?? DecodeAndCache(6808, -1, -1);
    }

    public static string aqi()
    {
        return Cache[6809] ?? DecodeAndCache(6809, -1, -1);
    }

    public static string aqJ()
    {
        return Cache[6810] ?? DecodeAndCache(6810, -1, -1);
    }

    public static string aqj()
    {
        return Cache[6811] ?? DecodeAndCache(6811, -1, -1);
    }

    public static string aqK()
    {
        return Cache[6812] ?? DecodeAndCache(6812, -1, -1);
    }

    public static string aqk()
    {
        return Cache[6813] ?? DecodeAndCache(6813, -1, -1);
    }

    public static string aqL()
    {
        return Cache[6814] ?? DecodeAndCache(6814, -1, -1);
    }

    public static string aql()
    {
        return Cache[6815] ?? DecodeAndCache(6815, -1, -1);
    }

    public static string aqM()
    {
        return Cache[6816] ?? DecodeAndCache(6816, -1, -1);
    }

    public static string aqm()
    {
        return Cache[6817] ?? DecodeAndCache(6817, -1, -1);
    }

    public static string aqN()
    {
        return Cache[6818] ?? DecodeAndCache(6818, -1, -1);
    }

    public static string aqn()
    {
        return Cache[6819] ?? DecodeAndCache(6819, -1, -1);
    }

    public static string aqO()
    {
        return Cache[6820] ?? DecodeAndCache(6820, -1, -1);
    }

    public static string aqo()
    {
        return Cache[6821] ?? DecodeAndCache(6821, -1, -1);
    }

    public static string aqP()
    {
        return Cache[6822] ?? DecodeAndCache(6822, -1, -1);
    }

    public static string FP()
    {
        return Cache[6823] ?? DecodeAndCache(6823, -1, -1);
    }

    public static string aqp()
    {
        return Cache[6824] ?? DecodeAndCache(6824, -1, -1);
    }

    public static string aqQ()
    {
        return Cache[6825] ?? DecodeAndCache(6825, -1, -1);
    }

    public static string aqq()
    {
        return Cache[6826] ?? DecodeAndCache(6826, -1, -1);
    }

    public static string aqR()
    {
        return Cache[6827] ?? DecodeAndCache(6827, -1, -1);
    }

    public static string alD()
    {
        return Cache[6828] ?? DecodeAndCache(6828, -1, -1);
    }

    public static string aqr()
    {
        return Cache[6829] ?? DecodeAndCache(6829, -1, -1);
    }

    public static string aqS()
    {
        return Cache[6830] ?? DecodeAndCache(6830, -1, -1);
    }

    public static string ajr()
    {
        return Cache[6831] ?? DecodeAndCache(6831, -1, -1);
    }

    public static string aqs()
    {
        return Cache[6832] ?? DecodeAndCache(6832, -1, -1);
    }

    public static string aqT()
    {
        return Cache[6833] ?? DecodeAndCache(6833, -1, -1);
    }

    public static string aqt()
    {
        return Cache[6834] ?? DecodeAndCache(6834, -1, -1);
    }

    public static string aqU()
    {
        return Cache[6835] ?? DecodeAndCache(6835, -1, -1);
    }

    public static string aqu()
    {
        return Cache[6836] ?? DecodeAndCache(6836, -1, -1);
    }

    public static string aqV()
    {
        return Cache[6837] ?? DecodeAndCache(6837, -1, -1);
    }

    public static string aqv()
    {
        return Cache[6838] ?? DecodeAndCache(6838, -1, -1);
    }

    public static string aqW()
    {
        return Cache[6839] ?? DecodeAndCache(6839, -1, -1);
    }

    public static string aqw()
    {
        return Cache[6840] ?? DecodeAndCache(6840, -1, -1);
    }

    public static string aqX()
    {
        return Cache[6841] ?? DecodeAndCache(6841, -1, -1);
    }

    public static string aqx()
    {
        return Cache[6842] ?? DecodeAndCache(6842, -1, -1);
    }

    public static string aqY()
    {
        return Cache[6843] ?? DecodeAndCache(6843, -1, -1);
    }

    public static string aqy()
    {
        return Cache[6844] ?? DecodeAndCache(6844, -1, -1);
    }

    public static string aqZ()
    {
        return Cache[6845] ?? DecodeAndCache(6845, -1, -1);
    }

    public static string aqz()
    {
        return Cache[6846] ?? DecodeAndCache(6846, -1, -1);
    }

    public static string aRA()
    {
        return Cache[6847] ?? DecodeAndCache(6847, -1, -1);
    }

    public static string aRa()
    {
        return Cache[6848] ?? DecodeAndCache(6848, -1, -1);
    }

    public static string aRB()
    {
        return Cache[6849] ?? DecodeAndCache(6849, -1, -1);
    }

    public static string aRb()
    {
        return Cache[6850] ?? DecodeAndCache(6850, -1, -1);
    }

    public static string aRC()
    {
        return Cache[6851] ?? DecodeAndCache(6851, -1, -1);
    }

    public static string aRc()
    {
        return Cache[6852] ?? DecodeAndCache(6852, -1, -1);
    }

    public static string aRD()
    {
        return Cache[6853] ?? DecodeAndCache(6853, -1, -1);
    }

    public static string aRd()
    {
        return Cache[6854] ?? DecodeAndCache(6854, -1, -1);
    }

    public static string aRE()
    {
        return Cache[6855] ?? DecodeAndCache(6855, -1, -1);
    }

    public static string aRe()
    {
        return Cache[6856] ?? DecodeAndCache(6856, -1, -1);
    }

    public static string aRF()
    {
        return Cache[6857] ?? DecodeAndCache(6857, -1, -1);
    }

    public static string aJj()
    {
        return Cache[6858] ?? DecodeAndCache(6858, -1, -1);
    }

    public static string aRf()
    {
        return Cache[6859] ?? DecodeAndCache(6859, -1, -1);
    }

    public static string aRG()
    {
        return Cache[6860] ?? DecodeAndCache(6860, -1, -1);
    }

    public static string aRg()
    {
        return Cache[6861] ?? DecodeAndCache(6861, -1, -1);
    }

    public static string aRH()
    {
        return Cache[6862] ?? DecodeAndCache(6862, -1, -1);
    }

    public static string MV()
    {
        return Cache[6863] ?? DecodeAndCache(6863, -1, -1);
    }

    public static string aRh()
    {
        return Cache[6864] ?? DecodeAndCache(6864, -1, -1);
    }

    public static string aRI()
    {
        return Cache[6865] ?? DecodeAndCache(6865, -1, -1);
    }

    public static string aRi()
    {
        return Cache[6866] ?? DecodeAndCache(6866, -1, -1);
    }

    public static string aRJ()
    {
        return Cache[6867] ?? DecodeAndCache(6867, -1, -1);
    }

    public static string aRj()
    {
        return Cache[6868] ?? DecodeAndCache(6868, -1, -1);
    }

    public static string aRK()
    {
        return Cache[6869] ?? DecodeAndCache(6869, -1, -1);
    }

    public static string aRk()
    {
        return Cache[6870] ?? DecodeAndCache(6870, -1, -1);
    }

    public static string aRL()
    {
        return Cache[6871] ?? DecodeAndCache(6871, -1, -1);
    }

    public static string aRl()
    {
        return Cache[6872] ?? DecodeAndCache(6872, -1, -1);
    }

    public static string aRM()
    {
        return Cache[6873] ?? DecodeAndCache(6873, -1, -1);
    }

    public static string aRm()
    {
        return Cache[6874] ?? DecodeAndCache(6874, -1, -1);
    }

    public static string aRN()
    {
        return Cache[6875] ?? DecodeAndCache(6875, -1, -1);
    }

    public static string aRn()
    {
        return Cache[6876] ?? DecodeAndCache(6876, -1, -1);
    }

    public static string aRO()
    {
        return Cache[6877] ?? DecodeAndCache(6877, -1, -1);
    }

    public static string afD()
    {
        return Cache[6878] ?? DecodeAndCache(6878, -1, -1);
    }

    public static string aRo()
    {
        return Cache[6879] ?? DecodeAndCache(6879, -1, -1);
    }

    public static string aRP()
    {
        return Cache[6880] ?? DecodeAndCache(6880, -1, -1);
    }

    public static string aRp()
    {
        return Cache[6881] ?? DecodeAndCache(6881, -1, -1);
    }

    public static string aRQ()
    {
        return Cache[6882] ?? DecodeAndCache(6882, -1, -1);
    }

    public static string aRq()
    {
        return Cache[6883] ?? DecodeAndCache(6883, -1, -1);
    }

    public static string aRR()
    {
        return Cache[6884] ?? DecodeAndCache(6884, -1, -1);
    }

    public static string ajQ()
    {
        return Cache[6885] ?? DecodeAndCache(6885, -1, -1);
    }

    public static string aRr()
    {
        return Cache[6886] ?? DecodeAndCache(6886, -1, -1);
    }

    public static string aRS()
    {
        return Cache[6887] ?? DecodeAndCache(6887, -1, -1);
    }

    public static string aRs()
    {
        return Cache[6888] ?? DecodeAndCache(6888, -1, -1);
    }

    public static string aRT()
    {
        return Cache[6889] ?? DecodeAndCache(6889, -1, -1);
    }

    public static string aRt()
    {
        return Cache[6890] ?? DecodeAndCache(6890, -1, -1);
    }

    public static string aRU()
    {
        return Cache[6891] ?? DecodeAndCache(6891, -1, -1);
    }

    public static string aRu()
    {
        return Cache[6892] ?? DecodeAndCache(6892, -1, -1);
    }

    public static string aRV()
    {
        return Cache[6893] ?? DecodeAndCache(6893, -1, -1);
    }

    public static string aRv()
    {
        return Cache[6894] ?? DecodeAndCache(6894, -1, -1);
    }

    public static string aRW()
    {
        return Cache[6895] ?? DecodeAndCache(6895, -1, -1);
    }

    public static string aRw()
    {
        return Cache[6896] ?? DecodeAndCache(6896, -1, -1);
    }

    public static string aRX()
    {
        return Cache[6897] ?? DecodeAndCache(6897, -1, -1);
    }

    public static string aRx()
    {
        return Cache[6898] ?? DecodeAndCache(6898, -1, -1);
    }

    public static string ET()
    {
        return Cache[6899] ?? DecodeAndCache(6899, -1, -1);
    }

    public static string aMX()
    {
        return Cache[6900] ?? DecodeAndCache(6900, -1, -1);
    }

    public static string aMx()
    {
        return Cache[6901] ?? DecodeAndCache(6901, -1, -1);
    }

    public static string aMY()
    {
        return Cache[6902] ?? DecodeAndCache(6902, -1, -1);
    }

    public static string aKA()
    {
        return Cache[6903] ?? DecodeAndCache(6903, -1, -1);
    }

    public static string aKa()
    {
        return Cache[6904] ?? DecodeAndCache(6904, -1, -1);
    }

    public static string aKB()
    {
        return Cache[6905] ?? DecodeAndCache(6905, -1, -1);
    }

    public static string gh()
    {
        return Cache[6906] ?? DecodeAndCache(6906, -1, -1);
    }

    public static string aKb()
    {
        return Cache[6907] ?? DecodeAndCache(6907, -1, -1);
    }

    public static string aKC()
    {
        return Cache[6908] ?? DecodeAndCache(6908, -1, -1);
    }

    public static string aKc()
    {
        return Cache[6909] ?? DecodeAndCache(6909, -1, -1);
    }

    public static string Ve()
    {
        return Cache[6910] ?? DecodeAndCache(6910, -1, -1);
    }

    public static string aKD()
    {
        return Cache[6911] ?? DecodeAndCache(6911, -1, -1);
    }

    public static string vM()
    {
        return Cache[6912] ?? DecodeAndCache(6912, -1, -1);
    }

    public static string aKd()
    {
        return Cache[6913] ?? DecodeAndCache(6913, -1, -1);
    }

    public static string aKE()
    {
        return Cache[6914] ?? DecodeAndCache(6914, -1, -1);
    }

    public static string aKe()
    {
        return Cache[6915] ?? DecodeAndCache(6915, -1, -1);
    }

    public static string aKF()
    {
        return Cache[6916] ?? DecodeAndCache(6916, -1, -1);
    }

    public static string xC()
    {
        return Cache[6917] ?? DecodeAndCache(6917, -1, -1);
    }

    public static string Xs()
    {
        return Cache[6918] ?? DecodeAndCache(6918, -1, -1);
    }

    public static string aKf()
    {
        return Cache[6919] ?? DecodeAndCache(6919, -1, -1);
    }

    public static string aKG()
    {
        return Cache[6920] ?? DecodeAndCache(6920, -1, -1);
    }

    public static string WB()
    {
        return Cache[6921] ?? DecodeAndCache(6921, -1, -1);
    }

    public static string uU()
    {
        return Cache[6922] ?? DecodeAndCache(6922, -1, -1);
    }

    public static string XW()
    {
        return Cache[6923] ?? DecodeAndCache(6923, -1, -1);
    }

    public static string aKg()
    {
        return Cache[6924] ?? DecodeAndCache(6924, -1, -1);
    }

    public static string Xq()
    {
        return Cache[6925] ?? DecodeAndCache(6925, -1, -1);
    }

    public static string XR()
    {
        return Cache[6926] ?? DecodeAndCache(6926, -1, -1);
    }

    public static string aKH()
    {
        return Cache[6927] ?? DecodeAndCache(6927, -1, -1);
    }

    public static string Uz()
    {
        return Cache[6928] ?? DecodeAndCache(6928, -1, -1);
    }

    public static string aKh()
    {
        return Cache[6929] ?? DecodeAndCache(6929, -1, -1);
    }

    public static string EF()
    {
        return Cache[6930] ?? DecodeAndCache(6930, -1, -1);
    }

    public static string aKI()
    {
        return Cache[6931] ?? DecodeAndCache(6931, -1, -1);
    }

    public static string aKi()
    {
        return Cache[6932] ?? DecodeAndCache(6932, -1, -1);
    }

    public static string aKJ()
    {
        return Cache[6933] ?? DecodeAndCache(6933, -1, -1);
    }

    public static string aKj()
    {
        return Cache[6934] ?? DecodeAndCache(6934, -1, -1);
    }

    public static string eC()
    {
        return Cache[6935] ?? DecodeAndCache(6935, -1, -1);
    }

    public static string wJ()
    {
        return Cache[6936] ?? DecodeAndCache(6936, -1, -1);
    }

    public static string wj()
    {
        return Cache[6937] ?? DecodeAndCache(6937, -1, -1);
    }

    public static string Fy()
    {
        return Cache[6938] ?? DecodeAndCache(6938, -1, -1);
    }

    public static string Fz()
    {
        return Cache[6939] ?? DecodeAndCache(6939, -1, -1);
    }

    public static string wL()
    {
        return Cache[6940] ?? DecodeAndCache(6940, -1, -1);
    }

    public static string wl()
    {
        return Cache[6941] ?? DecodeAndCache(6941, -1, -1);
    }

    public static string wm()
    {
        return Cache[6942] ?? DecodeAndCache(6942, -1, -1);
    }

    public static string wN()
    {
        return Cache[6943] ?? DecodeAndCache(6943, -1, -1);
    }

    public static string wn()
    {
        return Cache[6944] ?? DecodeAndCache(6944, -1, -1);
    }

    public static string wO()
    {
        return Cache[6945] ?? DecodeAndCache(6945, -1, -1);
    }

    public static string wo()
    {
        return Cache[6946] ?? DecodeAndCache(6946, -1, -1);
    }

    public static string wP()
    {
        return Cache[6947] ?? DecodeAndCache(6947, -1, -1);
    }

    public static string wp()
    {
        return Cache[6948] ?? DecodeAndCache(6948, -1, -1);
    }

    public static string wq()
    {
        return Cache[6949] ?? DecodeAndCache(6949, -1, -1);
    }

    public static string wR()
    {
        return Cache[6950] ?? DecodeAndCache(6950, -1, -1);
    }

    public static string wr()
    {
        return Cache[6951] ?? DecodeAndCache(6951, -1, -1);
    }

    public static string wS()
    {
        return Cache[6952] ?? DecodeAndCache(6952, -1, -1);
    }

    public static string ws()
    {
        return Cache[6953] ?? DecodeAndCache(6953, -1, -1);
    }

    public static string wT()
    {
        return Cache[6954] ?? DecodeAndCache(6954, -1, -1);
    }

    public static string wt()
    {
        return Cache[6955] ?? DecodeAndCache(6955, -1, -1);
    }

    public static string wU()
    {
        return Cache[6956] ?? DecodeAndCache(6956, -1, -1);
    }

    public static string wu()
    {
        return Cache[6957] ?? DecodeAndCache(6957, -1, -1);
    }

    public static string wV()
    {
        return Cache[6958] ?? DecodeAndCache(6958, -1, -1);
    }

    public static string wv()
    {
        return Cache[6959] ?? DecodeAndCache(6959, -1, -1);
    }

    public static string wW()
    {
        return Cache[6960] ?? DecodeAndCache(6960, -1, -1);
    }

    public static string ww()
    {
        return Cache[6961] ?? DecodeAndCache(6961, -1, -1);
    }

    public static string wX()
    {
        return Cache[6962] ?? DecodeAndCache(6962, -1, -1);
    }

    public static string wx()
    {
        return Cache[6963] ?? DecodeAndCache(6963, -1, -1);
    }

    public static string dz()
    {
        return Cache[6964] ?? DecodeAndCache(6964, -1, -1);
    }

    public static string wY()
    {
        return Cache[6965] ?? DecodeAndCache(6965, -1, -1);
    }

    public static string wy()
    {
        return Cache[6966] ?? DecodeAndCache(6966, -1, -1);
    }

    public static string Yd()
    {
        return Cache[6967] ?? DecodeAndCache(6967, -1, -1);
    }

    public static string YE()
    {
        return Cache[6968] ?? DecodeAndCache(6968, -1, -1);
    }

    public static string Ye()
    {
        return Cache[6969] ?? DecodeAndCache(6969, -1, -1);
    }

    public static string YF()
    {
        return Cache[6970] ?? DecodeAndCache(6970, -1, -1);
    }

    public static string Yf()
    {
        return Cache[6971] ?? DecodeAndCache(6971, -1, -1);
    }

    public static string YG()
    {
        return Cache[6972] ?? DecodeAndCache(6972, -1, -1);
    }

    public static string Yg()
    {
        return Cache[6973] ?? DecodeAndCache(6973, -1, -1);
    }

    public static string FN()
    {
        return Cache[6974] ?? DecodeAndCache(6974, -1, -1);
    }

    public static string EJ()
    {
        return Cache[6975] ?? DecodeAndCache(6975, -1, -1);
    }

    public static string YH()
    {
        return Cache[6976] ?? DecodeAndCache(6976, -1, -1);
    }

    public static string Yh()
    {
        return Cache[6977] ?? DecodeAndCache(6977, -1, -1);
    }

    public static string YI()
    {
        return Cache[6978] ?? DecodeAndCache(6978, -1, -1);
    }

    public static string Yi()
    {
        return Cache[6979] ?? DecodeAndCache(6979, -1, -1);
    }

    public static string YJ()
    {
        return Cache[6980] ?? DecodeAndCache(6980, -1, -1);
    }

    public static string Yj()
    {
        return Cache[6981] ?? DecodeAndCache(6981, -1, -1);
    }

    public static string YK()
    {
        return Cache[6982] ?? DecodeAndCache(6982, -1, -1);
    }

    public static string Yk()
    {
        return Cache[6983] ?? DecodeAndCache(6983, -1, -1);
    }

    public static string mC()
    {
        return Cache[6984] ?? DecodeAndCache(6984, -1, -1);
    }

    public static string mc()
    {
        return Cache[6985] ?? DecodeAndCache(6985, -1, -1);
    }

    public static string YL()
    {
        return Cache[6986] ?? DecodeAndCache(6986, -1, -1);
    }

    public static string md()
    {
        return Cache[6987] ?? DecodeAndCache(6987, -1, -1);
    }

    public static string mE()
    {
        return Cache[6988] ?? DecodeAndCache(6988, -1, -1);
    }

    public static string Qq()
    {
        return Cache[6989] ?? DecodeAndCache(6989, -1, -1);
    }

    public static string Yl()
    {
        return Cache[6990] ?? DecodeAndCache(6990, -1, -1);
    }

    public static string YM()
    {
        return Cache[6991] ?? DecodeAndCache(6991, -1, -1);
    }

    public static string Mo()
    {
        return Cache[6992] ?? DecodeAndCache(6992, -1, -1);
    }

    public static string Ym()
    {
        return Cache[6993] ?? DecodeAndCache(6993, -1, -1);
    }

    public static string YN()
    {
        return Cache[6994] ?? DecodeAndCache(6994, -1, -1);
    }

    public static string Yn()
    {
        return Cache[6995] ?? DecodeAndCache(6995, -1, -1);
    }

    public static string YO()
    {
        return Cache[6996] ?? DecodeAndCache(6996, -1, -1);
    }

    public static string Yo()
    {
        return Cache[6997] ?? DecodeAndCache(6997, -1, -1);
    }

    public static string YP()
    {
        return Cache[6998] ?? DecodeAndCache(6998, -1, -1);
    }

    public static string Yp()
    {
        return Cache[6999] ?? DecodeAndCache(6999, -1, -1);
    }

    public static string YQ()
    {
        return Cache[7000] ?? DecodeAndCache(7000, -1, -1);
    }

    public static string Yq()
    {
        return Cache[7001] ?? DecodeAndCache(7001, -1, -1);
    }

    public static string YR()
    {
        return Cache[7002] ?? DecodeAndCache(7002, -1, -1);
    }

    public static string Yr()
    {
        return Cache[7003] ?? DecodeAndCache(7003, -1, -1);
    }

    public static string YS()
    {
        return Cache[7004] ?? DecodeAndCache(7004, -1, -1);
    }

    public static string Ys()
    {
        return Cache[7005] ?? DecodeAndCache(7005, -1, -1);
    }

    public static string YT()
    {
        return Cache[7006] ?? DecodeAndCache(7006, -1, -1);
    }

    public static string Yt()
    {
        return Cache[7007] ?? DecodeAndCache(7007, -1, -1);
    }

    public static string YU()
    {
        return Cache[7008] ?? DecodeAndCache(7008, -1, -1);
    }

    public static string Yu()
    {
        return Cache[7009] ?? DecodeAndCache(7009, -1, -1);
    }

    public static string YV()
    {
        return Cache[7010] ?? DecodeAndCache(7010, -1, -1);
    }

    public static string Yv()
    {
        return Cache[7011] ?? DecodeAndCache(7011, -1, -1);
    }

    public static string We()
    {
        return Cache[7012] ?? DecodeAndCache(7012, -1, -1);
    }

    public static string YW()
    {
        return Cache[7013] ?? DecodeAndCache(7013, -1, -1);
    }

    public static string Yw()
    {
        return Cache[7014] ?? DecodeAndCache(7014, -1, -1);
    }

    public static string YX()
    {
        return Cache[7015] ?? DecodeAndCache(7015, -1, -1);
    }

    public static string Yx()
    {
        return Cache[7016] ?? DecodeAndCache(7016, -1, -1);
    }

    public static string si()
    {
        return Cache[7017] ?? DecodeAndCache(7017, -1, -1);
    }

    public static string aLP()
    {
        return Cache[7018] ?? DecodeAndCache(7018, -1, -1);
    }

    public static string aLp()
    {
        return Cache[7019] ?? DecodeAndCache(7019, -1, -1);
    }

    public static string aLQ()
    {
        return Cache[7020] ?? DecodeAndCache(7020, -1, -1);
    }

    public static string aLq()
    {
        return Cache[7021] ?? DecodeAndCache(7021, -1, -1);
    }

    public static string aLR()
    {
        return Cache[7022] ?? DecodeAndCache(7022, -1, -1);
    }

    public static string gH()
    {
        return Cache[7023] ?? DecodeAndCache(7023, -1, -1);
    }

    public static string aLr()
    {
        return Cache[7024] ?? DecodeAndCache(7024, -1, -1);
    }

    public static string aLS()
    {
        return Cache[7025] ?? DecodeAndCache(7025, -1, -1);
    }

    public static string aLs()
    {
        return Cache[7026] ?? DecodeAndCache(7026, -1, -1);
    }

    public static string aLT()
    {
        return Cache[7027] ?? DecodeAndCache(7027, -1, -1);
    }

    public static string aLt()
    {
        return Cache[7028] ?? DecodeAndCache(7028, -1, -1);
    }

    public static string aLU()
    {
        return Cache[7029] ?? DecodeAndCache(7029, -1, -1);
    }

    public static string aLu()
    {
        return Cache[7030] ?? DecodeAndCache(7030, -1, -1);
    }

    public static string aLV()
    {
        return Cache[7031] ?? DecodeAndCache(7031, -1, -1);
    }

    public static string aLv()
    {
        return Cache[7032] ?? DecodeAndCache(7032, -1, -1);
    }

    public static string aLW()
    {
        return Cache[7033] ?? DecodeAndCache(7033, -1, -1);
    }

    public static string aLw()
    {
        return Cache[7034] ?? DecodeAndCache(7034, -1, -1);
    }

    public static string aLX()
    {
        return Cache[7035] ?? DecodeAndCache(7035, -1, -1);
    }

    public static string aLx()
    {
        return Cache[7036] ?? DecodeAndCache(7036, -1, -1);
    }

    public static string aLY()
    {
        return Cache[7037] ?? DecodeAndCache(7037, -1, -1);
    }

    public static string aLy()
    {
        return Cache[7038] ?? DecodeAndCache(7038, -1, -1);
    }

    public static string aLZ()
    {
        return Cache[7039] ?? DecodeAndCache(7039, -1, -1);
    }

    public static string aLz()
    {
        return Cache[7040] ?? DecodeAndCache(7040, -1, -1);
    }

    public static string alA()
    {
        return Cache[7041] ?? DecodeAndCache(7041, -1, -1);
    }

    public static string ala()
    {
        return Cache[7042] ?? DecodeAndCache(7042, -1, -1);
    }

    public static string alB()
    {
        return Cache[7043] ?? DecodeAndCache(7043, -1, -1);
    }

    public static string alb()
    {
        return Cache[7044] ?? DecodeAndCache(7044, -1, -1);
    }

    public static string NG()
    {
        return Cache[7045] ?? DecodeAndCache(7045, -1, -1);
    }

    public static string alC()
    {
        return Cache[7046] ?? DecodeAndCache(7046, -1, -1);
    }

    public static string alc()
    {
        return Cache[7047] ?? DecodeAndCache(7047, -1, -1);
    }

    public static string ald()
    {
        return Cache[7048] ?? DecodeAndCache(7048, -1, -1);
    }

    public static string alE()
    {
        return Cache[7049] ?? DecodeAndCache(7049, -1, -1);
    }

    public static string ale()
    {
        return Cache[7050] ?? DecodeAndCache(7050, -1, -1);
    }

    public static string alF()
    {
        return Cache[7051] ?? DecodeAndCache(7051, -1, -1);
    }

    public static string alf()
    {
        return Cache[7052] ?? DecodeAndCache(7052, -1, -1);
    }

    public static string alG()
    {
        return Cache[7053] ?? DecodeAndCache(7053, -1, -1);
    }

    public static string alg()
    {
        return Cache[7054] ?? DecodeAndCache(7054, -1, -1);
    }

    public static string alH()
    {
        return Cache[7055] ?? DecodeAndCache(7055, -1, -1);
    }

    public static string alh()
    {
        return Cache[7056] ?? DecodeAndCache(7056, -1, -1);
    }

    public static string alI()
    {
        return Cache[7057] ?? DecodeAndCache(7057, -1, -1);
    }

    public static string ali()
    {
        return Cache[7058] ?? DecodeAndCache(7058, -1, -1);
    }

    public static string Qx()
    {
        return Cache[7059] ?? DecodeAndCache(7059, -1, -1);
    }

    public static string alJ()
    {
        return Cache[7060] ?? DecodeAndCache(7060, -1, -1);
    }

    public static string alj()
    {
        return Cache[7061] ?? DecodeAndCache(7061, -1, -1);
    }

    public static string alK()
    {
        return Cache[7062] ?? DecodeAndCache(7062, -1, -1);
    }

    public static string alk()
    {
        return Cache[7063] ?? DecodeAndCache(7063, -1, -1);
    }

    public static string alL()
    {
        return Cache[7064] ?? DecodeAndCache(7064, -1, -1);
    }

    public static string all()
    {
        return Cache[7065] ?? DecodeAndCache(7065, -1, -1);
    }

    public static string alM()
    {
        return Cache[7066] ?? DecodeAndCache(7066, -1, -1);
    }

    public static string alm()
    {
        return Cache[7067] ?? DecodeAndCache(7067, -1, -1);
    }

    public static string alN()
    {
        return Cache[7068] ?? DecodeAndCache(7068, -1, -1);
    }

    public static string aln()
    {
        return Cache[7069] ?? DecodeAndCache(7069, -1, -1);
    }

    public static string alO()
    {
        return Cache[7070] ?? DecodeAndCache(7070, -1, -1);
    }

    public static string alo()
    {
        return Cache[7071] ?? DecodeAndCache(7071, -1, -1);
    }

    public static string alP()
    {
        return Cache[7072] ?? DecodeAndCache(7072, -1, -1);
    }

    public static string alp()
    {
        return Cache[7073] ?? DecodeAndCache(7073, -1, -1);
    }

    public static string alQ()
    {
        return Cache[7074] ?? DecodeAndCache(7074, -1, -1);
    }

    public static string Xk()
    {
        return Cache[7075] ?? DecodeAndCache(7075, -1, -1);
    }

    public static string alq()
    {
        return Cache[7076] ?? DecodeAndCache(7076, -1, -1);
    }

    public static string alR()
    {
        return Cache[7077] ?? DecodeAndCache(7077, -1, -1);
    }

    public static string alr()
    {
        return Cache[7078] ?? DecodeAndCache(7078, -1, -1);
    }

    public static string alS()
    {
        return Cache[7079] ?? DecodeAndCache(7079, -1, -1);
    }

    public static string als()
    {
        return Cache[7080] ?? DecodeAndCache(7080, -1, -1);
    }

    public static string akj()
    {
        return Cache[7081] ?? DecodeAndCache(7081, -1, -1);
    }

    public static string alT()
    {
        return Cache[7082] ?? DecodeAndCache(7082, -1, -1);
    }

    public static string alt()
    {
        return Cache[7083] ?? DecodeAndCache(7083, -1, -1);
    }

    public static string alU()
    {
        return Cache[7084] ?? DecodeAndCache(7084, -1, -1);
    }

    public static string FolderErrorText()
    {
        return Cache[7085] ?? DecodeAndCache(7085, -1, -1);
    }

    public static string FolderErrorCaption()
    {
        return Cache[7086] ?? DecodeAndCache(7086, -1, -1);
    }

    public static string ResetDefaultsText()
    {
        return Cache[7087] ?? DecodeAndCache(7087, -1, -1);
    }

    public static string ResetDefaultsDetail()
    {
        return Cache[7088] ?? DecodeAndCache(7088, -1, -1);
    }

    public static string ResetDefaultsCaption()
    {
        return Cache[7089] ?? DecodeAndCache(7089, -1, -1);
    }

    public static string HelpButtonName()
    {
        return Cache[7090] ?? DecodeAndCache(7090, -1, -1);
    }

    public static string HelpButtonText()
    {
        return Cache[7091] ?? DecodeAndCache(7091, -1, -1);
    }

    public static string HelpButtonTip()
    {
        return Cache[7092] ?? DecodeAndCache(7092, -1, -1);
    }

    public static string CancelButtonName()
    {
        return Cache[7093] ?? DecodeAndCache(7093, -1, -1);
    }

    public static string CancelButtonTip()
    {
        return Cache[7094] ?? DecodeAndCache(7094, -1, -1);
    }

    public static string OkButtonName()
    {
        return Cache[7095] ?? DecodeAndCache(7095, -1, -1);
    }

    public static string OkButtonTip()
    {
        return Cache[7096] ?? DecodeAndCache(7096, -1, -1);
    }

    public static string DefaultsButtonName()
    {
        return Cache[7097] ?? DecodeAndCache(7097, -1, -1);
    }

    public static string DefaultsButtonText()
    {
        return Cache[7098] ?? DecodeAndCache(7098, -1, -1);
    }

    public static string DefaultsButtonTip()
    {
        return Cache[7099] ?? DecodeAndCache(7099, -1, -1);
    }

    public static string SettingsControlName()
    {
        return Cache[7100] ?? DecodeAndCache(7100, -1, -1);
    }

    public static string IconResourceKey()
    {
        return Cache[7101] ?? DecodeAndCache(7101, -1, -1);
    }

    public static string FolderSettingsFormName()
    {
        return Cache[7102] ?? DecodeAndCache(7102, -1, -1);
    }

    public static string RescanGroupName()
    {
        return Cache[7103] ?? DecodeAndCache(7103, -1, -1);
    }

    public static string RescanGroupText()
    {
        return Cache[7104] ?? DecodeAndCache(7104, -1, -1);
    }

    public static string RescanGroupTip()
    {
        return Cache[7105] ?? DecodeAndCache(7105, -1, -1);
    }

    public static string LevelRadio3Name()
    {
        return Cache[7106] ?? DecodeAndCache(7106, -1, -1);
    }

    public static string LevelRadio3Text()
    {
        return Cache[7107] ?? DecodeAndCache(7107, -1, -1);
    }

    public static string LevelRadio3Tip()
    {
        return Cache[7108] ?? DecodeAndCache(7108, -1, -1);
    }

    public static string LevelSuffixLabelName()
    {
        return Cache[7109] ?? DecodeAndCache(7109, -1, -1);
    }

    public static string LevelSuffixLabelText()
    {
        return Cache[7110] ?? DecodeAndCache(7110, -1, -1);
    }

    public static string LevelRadio2Name()
    {
        return Cache[7111] ?? DecodeAndCache(7111, -1, -1);
    }

    public static string LevelRadio2Text()
    {
        return Cache[7112] ?? DecodeAndCache(7112, -1, -1);
    }

    public static string LevelRadio2Tip()
    {
        return Cache[7113] ?? DecodeAndCache(7113, -1, -1);
    }

    public static string LevelRadio1Name()
    {
        return Cache[7114] ?? DecodeAndCache(7114, -1, -1);
    }

    public static string LevelRadio1Text()
    {
        return Cache[7115] ?? DecodeAndCache(7115, -1, -1);
    }

    public static string LevelRadio1Tip()
    {
        return Cache[7116] ?? DecodeAndCache(7116, -1, -1);
    }

    public static string LevelLabelName()
    {
        return Cache[7117] ?? DecodeAndCache(7117, -1, -1);
    }

    public static string LevelLabelText()
    {
        return Cache[7118] ?? DecodeAndCache(7118, -1, -1);
    }

    public static string LevelCheckName()
    {
        return Cache[7119] ?? DecodeAndCache(7119, -1, -1);
    }

    public static string LevelCheckText()
    {
        return Cache[7120] ?? DecodeAndCache(7120, -1, -1);
    }

    public static string LevelCheckTip()
    {
        return Cache[7121] ?? DecodeAndCache(7121, -1, -1);
    }

    public static string RescanOption2CheckName()
    {
        return Cache[7122] ?? DecodeAndCache(7122, -1, -1);
    }

    public static string RescanOption2CheckText()
    {
        return Cache[7123] ?? DecodeAndCache(7123, -1, -1);
    }

    public static string RescanOption2CheckTip()
    {
        return Cache[7124] ?? DecodeAndCache(7124, -1, -1);
    }

    public static string RescanOption1CheckName()
    {
        return Cache[7125] ?? DecodeAndCache(7125, -1, -1);
    }

    public static string RescanOption1CheckText()
    {
        return Cache[7126] ?? DecodeAndCache(7126, -1, -1);
    }

    public static string RescanOption1CheckTip()
    {
        return Cache[7127] ?? DecodeAndCache(7127, -1, -1);
    }

    public static string CloseWhenDoneCheckName()
    {
        return Cache[7128] ?? DecodeAndCache(7128, -1, -1);
    }

    public static string CloseWhenDoneCheckText()
    {
        return Cache[7129] ?? DecodeAndCache(7129, -1, -1);
    }

    public static string CloseWhenDoneCheckTip()
    {
        return Cache[7130] ?? DecodeAndCache(7130, -1, -1);
    }

    public static string OptionsGroupTip()
    {
        return Cache[7131] ?? DecodeAndCache(7131, -1, -1);
    }

    public static string OptionCheck6Name()
    {
        return Cache[7132] ?? DecodeAndCache(7132, -1, -1);
    }

    public static string OptionCheck6Text()
    {
        return Cache[7133] ?? DecodeAndCache(7133, -1, -1);
    }

    public static string OptionCheck6Tip()
    {
        return Cache[7134] ?? DecodeAndCache(7134, -1, -1);
    }

    public static string FilterButtonName()
    {
        return Cache[7135] ?? DecodeAndCache(7135, -1, -1);
    }

    public static string FilterButtonText()
    {
        return Cache[7136] ?? DecodeAndCache(7136, -1, -1);
    }

    public static string FilterButtonTip()
    {
        return Cache[7137] ?? DecodeAndCache(7137, -1, -1);
    }

    public static string OptionCheck3Name()
    {
        return Cache[7138] ?? DecodeAndCache(7138, -1, -1);
    }

    public static string OptionCheck3Text()
    {
        return Cache[7139] ?? DecodeAndCache(7139, -1, -1);
    }

    public static string OptionCheck3Tip()
    {
        return Cache[7140] ?? DecodeAndCache(7140, -1, -1);
    }

    public static string OptionCheck5Name()
    {
        return Cache[7141] ?? DecodeAndCache(7141, -1, -1);
    }

    public static string OptionCheck5Text()
    {
        return Cache[7142] ?? DecodeAndCache(7142, -1, -1);
    }

    public static string OptionCheck5Tip()
    {
        return Cache[7143] ?? DecodeAndCache(7143, -1, -1);
    }

    public static string OptionCheck1Name()
    {
        return Cache[7144] ?? DecodeAndCache(7144, -1, -1);
    }

    public static string OptionCheck1Text()
    {
        return Cache[7145] ?? DecodeAndCache(7145, -1, -1);
    }

    public static string OptionCheck1Tip()
    {
        return Cache[7146] ?? DecodeAndCache(7146, -1, -1);
    }

    public static string OptionCheck4Name()
    {
        return Cache[7147] ?? DecodeAndCache(7147, -1, -1);
    }

    public static string OptionCheck4Text()
    {
        return Cache[7148] ?? DecodeAndCache(7148, -1, -1);
    }

    public static string OptionCheck4Tip()
    {
        return Cache[7149] ?? DecodeAndCache(7149, -1, -1);
    }

    public static string OptionCheck2Name()
    {
        return Cache[7150] ?? DecodeAndCache(7150, -1, -1);
    }

    public static string OptionCheck2Text()
    {
        return Cache[7151] ?? DecodeAndCache(7151, -1, -1);
    }

    public static string OptionCheck2Tip()
    {
        return Cache[7152] ?? DecodeAndCache(7152, -1, -1);
    }

    public static string ModeGroupTip()
    {
        return Cache[7153] ?? DecodeAndCache(7153, -1, -1);
    }

    public static string ExtraCheckName()
    {
        return Cache[7154] ?? DecodeAndCache(7154, -1, -1);
    }

    public static string ExtraCheckText()
    {
        return Cache[7155] ?? DecodeAndCache(7155, -1, -1);
    }

    public static string FlattenCheckName()
    {
        return Cache[7156] ?? DecodeAndCache(7156, -1, -1);
    }

    public static string FlattenCheckText()
    {
        return Cache[7157] ?? DecodeAndCache(7157, -1, -1);
    }

    public static string FlattenCheckTip()
    {
        return Cache[7158] ?? DecodeAndCache(7158, -1, -1);
    }

    public static string TypeComboItem1()
    {
        return Cache[7159] ?? DecodeAndCache(7159, -1, -1);
    }

    public static string TypeComboItem2()
    {
        return Cache[7160] ?? DecodeAndCache(7160, -1, -1);
    }

    public static string TypeComboItem3()
    {
        return Cache[7161] ?? DecodeAndCache(7161, -1, -1);
    }

    public static string TypeComboItem4()
    {
        return Cache[7162] ?? DecodeAndCache(7162, -1, -1);
    }

    public static string TypeComboItem5()
    {
        return Cache[7163] ?? DecodeAndCache(7163, -1, -1);
    }

    public static string TypeComboName()
    {
        return Cache[7164] ?? DecodeAndCache(7164, -1, -1);
    }

    public static string TypeComboTip()
    {
        return Cache[7165] ?? DecodeAndCache(7165, -1, -1);
    }

    public static string SubOptionCheckName()
    {
        return Cache[7166] ?? DecodeAndCache(7166, -1, -1);
    }

    public static string SubOptionCheckText()
    {
        return Cache[7167] ?? DecodeAndCache(7167, -1, -1);
    }

    public static string SubOptionCheckTip()
    {
        return Cache[7168] ?? DecodeAndCache(7168, -1, -1);
    }

    public static string ModeRadio1Name()
    {
        return Cache[7169] ?? DecodeAndCache(7169, -1, -1);
    }

    public static string ModeRadio1Text()
    {
        return Cache[7170] ?? DecodeAndCache(7170, -1, -1);
    }

    public static string ModeRadio1Tip()
    {
        return Cache[7171] ?? DecodeAndCache(7171, -1, -1);
    }

    public static string ModeRadio2Name()
    {
        return Cache[7172] ?? DecodeAndCache(7172, -1, -1);
    }

    public static string ModeRadio2Text()
    {
        return Cache[7173] ?? DecodeAndCache(7173, -1, -1);
    }

    public static string ModeRadio2Tip()
    {
        return Cache[7174] ?? DecodeAndCache(7174, -1, -1);
    }

    public static string ModeRadio3Name()
    {
        return Cache[7175] ?? DecodeAndCache(7175, -1, -1);
    }

    public static string ModeRadio3Text()
    {
        return Cache[7176] ?? DecodeAndCache(7176, -1, -1);
    }

    public static string ModeRadio3Tip()
    {
        return Cache[7177] ?? DecodeAndCache(7177, -1, -1);
    }

    public static string ApplyAllCheckName()
    {
        return Cache[7178] ?? DecodeAndCache(7178, -1, -1);
    }

    public static string ApplyAllCheckText()
    {
        return Cache[7179] ?? DecodeAndCache(7179, -1, -1);
    }

    public static string ApplyAllCheckTip()
    {
        return Cache[7180] ?? DecodeAndCache(7180, -1, -1);
    }

    public static string StartButtonName()
    {
        return Cache[7181] ?? DecodeAndCache(7181, -1, -1);
    }

    public static string StartText()
    {
        return Cache[7182] ?? DecodeAndCache(7182, -1, -1);
    }

    public static string StartButtonTip()
    {
        return Cache[7183] ?? DecodeAndCache(7183, -1, -1);
    }

    public static string PathTextBoxTip()
    {
        return Cache[7184] ?? DecodeAndCache(7184, -1, -1);
    }

    public static string CompareOptionCheckName()
    {
        return Cache[7185] ?? DecodeAndCache(7185, -1, -1);
    }

    public static string CompareOptionCheckText()
    {
        return Cache[7186] ?? DecodeAndCache(7186, -1, -1);
    }

    public static string CompareOptionCheckTip()
    {
        return Cache[7187] ?? DecodeAndCache(7187, -1, -1);
    }

    public static string OpenFileDialogFileName()
    {
        return Cache[7188] ?? DecodeAndCache(7188, -1, -1);
    }

    public static string StatusLabelName()
    {
        return Cache[7189] ?? DecodeAndCache(7189, -1, -1);
    }

    public static string StatusLabelText()
    {
        return Cache[7190] ?? DecodeAndCache(7190, -1, -1);
    }

    public static string CompareGroupName()
    {
        return Cache[7191] ?? DecodeAndCache(7191, -1, -1);
    }

    public static string CompareGroupText()
    {
        return Cache[7192] ?? DecodeAndCache(7192, -1, -1);
    }

    public static string ProgressPanelName()
    {
        return Cache[7193] ?? DecodeAndCache(7193, -1, -1);
    }

    public static string ArchiveGroupName()
    {
        return Cache[7194] ?? DecodeAndCache(7194, -1, -1);
    }

    public static string ArchiveGroupText()
    {
        return Cache[7195] ?? DecodeAndCache(7195, -1, -1);
    }

    public static string FormIconKey()
    {
        return Cache[7196] ?? DecodeAndCache(7196, -1, -1);
    }

    public static string FormName()
    {
        return Cache[7197] ?? DecodeAndCache(7197, -1, -1);
    }

    public static string FormText()
    {
        return Cache[7198] ?? DecodeAndCache(7198, -1, -1);
    }

    public static string FilterSetText()
    {
        return Cache[7199] ?? DecodeAndCache(7199, -1, -1);
    }

    public static string FilterNoneText()
    {
        return Cache[7200] ?? DecodeAndCache(7200, -1, -1);
    }

    public static string ShortcutExtension()
    {
        return Cache[7201] ?? DecodeAndCache(7201, -1, -1);
    }

    public static string ArchivePromptSuffix()
    {
        return Cache[7202] ?? DecodeAndCache(7202, -1, -1);
    }

    public static string ArchivePromptTitle()
    {
        return Cache[7203] ?? DecodeAndCache(7203, -1, -1);
    }

    public static string ArchivePromptNote()
    {
        return Cache[7204] ?? DecodeAndCache(7204, -1, -1);
    }

    public static string ArchiveButtonText()
    {
        return Cache[7205] ?? DecodeAndCache(7205, -1, -1);
    }

    public static string ArchiveCheckText()
    {
        return Cache[7206] ?? DecodeAndCache(7206, -1, -1);
    }

    public static string ArchiveCheckTip()
    {
        return Cache[7207] ?? DecodeAndCache(7207, -1, -1);
    }

    public static string ConfirmAddTitle()
    {
        return Cache[7208] ?? DecodeAndCache(7208, -1, -1);
    }

    public static string PromptSkipText()
    {
        return Cache[7209] ?? DecodeAndCache(7209, -1, -1);
    }

    public static string PromptSkipAllText()
    {
        return Cache[7210] ?? DecodeAndCache(7210, -1, -1);
    }

    public static string PromptPrefix()
    {
        return Cache[7211] ?? DecodeAndCache(7211, -1, -1);
    }

    public static string PromptSuffix()
    {
        return Cache[7212] ?? DecodeAndCache(7212, -1, -1);
    }

    public static string LogAddFolder()
    {
        return Cache[7213] ?? DecodeAndCache(7213, -1, -1);
    }

    public static string StatusAdding()
    {
        return Cache[7214] ?? DecodeAndCache(7214, -1, -1);
    }

    public static string StatusCounting()
    {
        return Cache[7215] ?? DecodeAndCache(7215, -1, -1);
    }

    public static string CountOperationName()
    {
        return Cache[7216] ?? DecodeAndCache(7216, -1, -1);
    }

    public static string LogAddFile()
    {
        return Cache[7217] ?? DecodeAndCache(7217, -1, -1);
    }

    public static string ArchiveExtension()
    {
        return Cache[7218] ?? DecodeAndCache(7218, -1, -1);
    }

    public static string StatusReadingArchive()
    {
        return Cache[7219] ?? DecodeAndCache(7219, -1, -1);
    }

    public static string ArchiveOperationName()
    {
        return Cache[7220] ?? DecodeAndCache(7220, -1, -1);
    }

    public static string StatusFileAdded()
    {
        return Cache[7221] ?? DecodeAndCache(7221, -1, -1);
    }

    public static string InvalidPathSuffix()
    {
        return Cache[7222] ?? DecodeAndCache(7222, -1, -1);
    }

    public static string InvalidPathTitle()
    {
        return Cache[7223] ?? DecodeAndCache(7223, -1, -1);
    }

    public static string StatusImportDone()
    {
        return Cache[7224] ?? DecodeAndCache(7224, -1, -1);
    }

    public static string CloseText()
    {
        return Cache[7225] ?? DecodeAndCache(7225, -1, -1);
    }

    public static string StatusImportCancelled()
    {
        return Cache[7226] ?? DecodeAndCache(7226, -1, -1);
    }

    public static string StatusUpdating()
    {
        return Cache[7227] ?? DecodeAndCache(7227, -1, -1);
    }

    public static string StatusUpdateDone()
    {
        return Cache[7228] ?? DecodeAndCache(7228, -1, -1);
    }

    public static string StatusRescanning()
    {
        return Cache[7229] ?? DecodeAndCache(7229, -1, -1);
    }

    public static string HistoryPrefix()
    {
        return Cache[7230] ?? DecodeAndCache(7230, -1, -1);
    }

    public static string HistorySeparator()
    {
        return Cache[7231] ?? DecodeAndCache(7231, -1, -1);
    }

    public static string RescanOperationName()
    {
        return Cache[7232] ?? DecodeAndCache(7232, -1, -1);
    }

    public static string StatusRescanDone()
    {
        return Cache[7233] ?? DecodeAndCache(7233, -1, -1);
    }

    public static string RescanWarningText()
    {
        return Cache[7234] ?? DecodeAndCache(7234, -1, -1);
    }

    public static string RescanWarningTitle()
    {
        return Cache[7235] ?? DecodeAndCache(7235, -1, -1);
    }

    public static string StatusRescanCancelled()
    {
        return Cache[7236] ?? DecodeAndCache(7236, -1, -1);
    }

    public static string StatusComparing()
    {
        return Cache[7237] ?? DecodeAndCache(7237, -1, -1);
    }

    public static string CompareOperationName()
    {
        return Cache[7238] ?? DecodeAndCache(7238, -1, -1);
    }

    public static string StatusCompareDone()
    {
        return Cache[7239] ?? DecodeAndCache(7239, -1, -1);
    }

    public static string StatusCompareCancelled()
    {
        return Cache[7240] ?? DecodeAndCache(7240, -1, -1);
    }

    public static string FilterDialogTitle()
    {
        return Cache[7241] ?? DecodeAndCache(7241, -1, -1);
    }

    public static string Ek()
    {
        return Cache[7242] ?? DecodeAndCache(7242, -1, -1);
    }

    public static string GetErrorPrefix()
    {
        return Cache[7243] ?? DecodeAndCache(7243, -1, -1);
    }

    public static string aKK()
    {
        return Cache[7244] ?? DecodeAndCache(7244, -1, -1);
    }

    public static string aKk()
    {
        return Cache[7245] ?? DecodeAndCache(7245, -1, -1);
    }

    public static string aKL()
    {
        return Cache[7246] ?? DecodeAndCache(7246, -1, -1);
    }

    public static string aKl()
    {
        return Cache[7247] ?? DecodeAndCache(7247, -1, -1);
    }

    public static string uu()
    {
        return Cache[7248] ?? DecodeAndCache(7248, -1, -1);
    }

    public static string uV()
    {
        return Cache[7249] ?? DecodeAndCache(7249, -1, -1);
    }

    public static string xL()
    {
        return Cache[7250] ?? DecodeAndCache(7250, -1, -1);
    }

    public static string aKM()
    {
        return Cache[7251] ?? DecodeAndCache(7251, -1, -1);
    }

    public static string aKm()
    {
        return Cache[7252] ?? DecodeAndCache(7252, -1, -1);
    }

    public static string aKN()
    {
        return Cache[7253] ?? DecodeAndCache(7253, -1, -1);
    }

    public static string aKn()
    {
        return Cache[7254] ?? DecodeAndCache(7254, -1, -1);
    }

    public static string aKO()
    {
        return Cache[7255] ?? DecodeAndCache(7255, -1, -1);
    }

    public static string aKo()
    {
        return Cache[7256] ?? DecodeAndCache(7256, -1, -1);
    }

    public static string aKP()
    {
        return Cache[7257] ?? DecodeAndCache(7257, -1, -1);
    }

    public static string aKp()
    {
        return Cache[7258] ?? DecodeAndCache(7258, -1, -1);
    }

    public static string aKQ()
    {
        return Cache[7259] ?? DecodeAndCache(7259, -1, -1);
    }

    public static string gj()
    {
        return Cache[7260] ?? DecodeAndCache(7260, -1, -1);
    }

    public static string gK()
    {
        return Cache[7261] ?? DecodeAndCache(7261, -1, -1);
    }

    public static string aKq()
    {
        return Cache[7262] ?? DecodeAndCache(7262, -1, -1);
    }

    public static string aKR()
    {
        return Cache[7263] ?? DecodeAndCache(7263, -1, -1);
    }

    public static string aKr()
    {
        return Cache[7264] ?? DecodeAndCache(7264, -1, -1);
    }

    public static string aKS()
    {
        return Cache[7265] ?? DecodeAndCache(7265, -1, -1);
    }

    public static string aKs()
    {
        return Cache[7266] ?? DecodeAndCache(7266, -1, -1);
    }

    public static string aKT()
    {
        return Cache[7267] ?? DecodeAndCache(7267, -1, -1);
    }

    public static string aKt()
    {
        return Cache[7268] ?? DecodeAndCache(7268, -1, -1);
    }

    public static string uX()
    {
        return Cache[7269] ?? DecodeAndCache(7269, -1, -1);
    }

    public static string aKU()
    {
        return Cache[7270] ?? DecodeAndCache(7270, -1, -1);
    }

    public static string aKu()
    {
        return Cache[7271] ?? DecodeAndCache(7271, -1, -1);
    }

    public static string aKV()
    {
        return Cache[7272] ?? DecodeAndCache(7272, -1, -1);
    }

    public static string aKv()
    {
        return Cache[7273] ?? DecodeAndCache(7273, -1, -1);
    }

    public static string aKW()
    {
        return Cache[7274] ?? DecodeAndCache(7274, -1, -1);
    }

    public static string aKw()
    {
        return Cache[7275] ?? DecodeAndCache(7275, -1, -1);
    }

    public static string vG()
    {
        return Cache[7276] ?? DecodeAndCache(7276, -1, -1);
    }

    public static string vg()
    {
        return Cache[7277] ?? DecodeAndCache(7277, -1, -1);
    }

    public static string aKX()
    {
        return Cache[7278] ?? DecodeAndCache(7278, -1, -1);
    }

    public static string aKx()
    {
        return Cache[7279] ?? DecodeAndCache(7279, -1, -1);
    }

    public static string vj()
    {
        return Cache[7280] ?? DecodeAndCache(7280, -1, -1);
    }

    public static string aKY()
    {
        return Cache[7281] ?? DecodeAndCache(7281, -1, -1);
    }

    public static string vD()
    {
        return Cache[7282] ?? DecodeAndCache(7282, -1, -1);
    }

    public static string vd()
    {
        return Cache[7283] ?? DecodeAndCache(7283, -1, -1);
    }

    public static string aKy()
    {
        return Cache[7284] ?? DecodeAndCache(7284, -1, -1);
    }

    public static string aKZ()
    {
        return Cache[7285] ?? DecodeAndCache(7285, -1, -1);
    }

    public static string aKz()
    {
        return Cache[7286] ?? DecodeAndCache(7286, -1, -1);
    }

    public static string akA()
    {
        return Cache[7287] ?? DecodeAndCache(7287, -1, -1);
    }

    public static string aka()
    {
        return Cache[7288] ?? DecodeAndCache(7288, -1, -1);
    }

    public static string akB()
    {
        return Cache[7289] ?? DecodeAndCache(7289, -1, -1);
    }

    public static string akb()
    {
        return Cache[7290] ?? DecodeAndCache(7290, -1, -1);
    }

    public static string akC()
    {
        return Cache[7291] ?? DecodeAndCache(7291, -1, -1);
    }

    public static string akc()
    {
        return Cache[7292] ?? DecodeAndCache(7292, -1, -1);
    }

    public static string akD()
    {
        return Cache[7293] ?? DecodeAndCache(7293, -1, -1);
    }

    public static string akd()
    {
        return Cache[7294] ?? DecodeAndCache(7294, -1, -1);
    }

    public static string akE()
    {
        return Cache[7295] ?? DecodeAndCache(7295, -1, -1);
    }

    public static string ake()
    {
        return Cache[7296] ?? DecodeAndCache(7296, -1, -1);
    }

    public static string akF()
    {
        return Cache[7297] ?? DecodeAndCache(7297, -1, -1);
    }

    public static string akf()
    {
        return Cache[7298] ?? DecodeAndCache(7298, -1, -1);
    }

    public static string vS()
    {
        return Cache[7299] ?? DecodeAndCache(7299, -1, -1);
    }

    public static string akG()
    {
        return Cache[7300] ?? DecodeAndCache(7300, -1, -1);
    }

    public static string akg()
    {
        return Cache[7301] ?? DecodeAndCache(7301, -1, -1);
    }

    public static string vb()
    {
        return Cache[7302] ?? DecodeAndCache(7302, -1, -1);
    }

    public static string akH()
    {
        return Cache[7303] ?? DecodeAndCache(7303, -1, -1);
    }

    public static string akh()
    {
        return Cache[7304] ?? DecodeAndCache(7304, -1, -1);
    }

    public static string ve()
    {
        return Cache[7305] ?? DecodeAndCache(7305, -1, -1);
    }

    public static string akI()
    {
        return Cache[7306] ?? DecodeAndCache(7306, -1, -1);
    }

    public static string aki()
    {
        return Cache[7307] ?? DecodeAndCache(7307, -1, -1);
    }

    public static string akJ()
    {
        return Cache[7308] ?? DecodeAndCache(7308, -1, -1);
    }

    public static string yd()
    {
        return Cache[7309] ?? DecodeAndCache(7309, -1, -1);
    }

    public static string akK()
    {
        return Cache[7310] ?? DecodeAndCache(7310, -1, -1);
    }

    public static string akk()
    {
        return Cache[7311] ?? DecodeAndCache(7311, -1, -1);
    }

    public static string akL()
    {
        return Cache[7312] ?? DecodeAndCache(7312, -1, -1);
    }

    public static string akl()
    {
        return Cache[7313] ?? DecodeAndCache(7313, -1, -1);
    }

    public static string akM()
    {
        return Cache[7314] ?? DecodeAndCache(7314, -1, -1);
    }

    public static string akm()
    {
        return Cache[7315] ?? DecodeAndCache(7315, -1, -1);
    }

    public static string akN()
    {
        return Cache[7316] ?? DecodeAndCache(7316, -1, -1);
    }

    public static string akn()
    {
        return Cache[7317] ?? DecodeAndCache(7317, -1, -1);
    }

    public static string akO()
    {
        return Cache[7318] ?? DecodeAndCache(7318, -1, -1);
    }

    public static string ako()
    {
        return Cache[7319] ?? DecodeAndCache(7319, -1, -1);
    }

    public static string akP()
    {
        return Cache[7320] ?? DecodeAndCache(7320, -1, -1);
    }

    public static string akp()
    {
        return Cache[7321] ?? DecodeAndCache(7321, -1, -1);
    }

    public static string akQ()
    {
        return Cache[7322] ?? DecodeAndCache(7322, -1, -1);
    }

    public static string akq()
    {
        return Cache[7323] ?? DecodeAndCache(7323, -1, -1);
    }

    public static string akR()
    {
        return Cache[7324] ?? DecodeAndCache(7324, -1, -1);
    }

    public static string akr()
    {
        return Cache[7325] ?? DecodeAndCache(7325, -1, -1);
    }

    public static string akS()
    {
        return Cache[7326] ?? DecodeAndCache(7326, -1, -1);
    }

    public static string aks()
    {
        return Cache[7327] ?? DecodeAndCache(7327, -1, -1);
    }

    public static string akT()
    {
        return Cache[7328] ?? DecodeAndCache(7328, -1, -1);
    }

    public static string HG()
    {
        return Cache[7329] ?? DecodeAndCache(7329, -1, -1);
    }

    public static string akt()
    {
        return Cache[7330] ?? DecodeAndCache(7330, -1, -1);
    }

    public static string akU()
    {
        return Cache[7331] ?? DecodeAndCache(7331, -1, -1);
    }

    public static string aku()
    {
        return Cache[7332] ?? DecodeAndCache(7332, -1, -1);
    }

    public static string akV()
    {
        return Cache[7333] ?? DecodeAndCache(7333, -1, -1);
    }

    public static string akv()
    {
        return Cache[7334] ?? DecodeAndCache(7334, -1, -1);
    }

    public static string akW()
    {
        return Cache[7335] ?? DecodeAndCache(7335, -1, -1);
    }

    public static string akw()
    {
        return Cache[7336] ?? DecodeAndCache(7336, -1, -1);
    }

    public static string akX()
    {
        return Cache[7337] ?? DecodeAndCache(7337, -1, -1);
    }

    public static string akx()
    {
        return Cache[7338] ?? DecodeAndCache(7338, -1, -1);
    }

    public static string akY()
    {
        return Cache[7339] ?? DecodeAndCache(7339, -1, -1);
    }

    public static string aky()
    {
        return Cache[7340] ?? DecodeAndCache(7340, -1, -1);
    }

    public static string akZ()
    {
        return Cache[7341] ?? DecodeAndCache(7341, -1, -1);
    }

    public static string oF()
    {
        return Cache[7342] ?? DecodeAndCache(7342, -1, -1);
    }

    public static string akz()
    {
        return Cache[7343] ?? DecodeAndCache(7343, -1, -1);
    }

    public static string aLA()
    {
        return Cache[7344] ?? DecodeAndCache(7344, -1, -1);
    }

    public static string aLa()
    {
        return Cache[7345] ?? DecodeAndCache(7345, -1, -1);
    }

    public static string lC()
    {
        return Cache[7346] ?? DecodeAndCache(7346, -1, -1);
    }

    public static string aLB()
    {
        return Cache[7347] ?? DecodeAndCache(7347, -1, -1);
    }

    public static string RE()
    {
        return Cache[7348] ?? DecodeAndCache(7348, -1, -1);
    }

    public static string Re()
    {
        return Cache[7349] ?? DecodeAndCache(7349, -1, -1);
    }

    public static string aLb()
    {
        return Cache[7350] ?? DecodeAndCache(7350, -1, -1);
    }

    public static string aLC()
    {
        return Cache[7351] ?? DecodeAndCache(7351, -1, -1);
    }

    public static string xX()
    {
        return Cache[7352] ?? DecodeAndCache(7352, -1, -1);
    }

    public static string xx()
    {
        return Cache[7353] ?? DecodeAndCache(7353, -1, -1);
    }

    public static string aLc()
    {
        return Cache[7354] ?? DecodeAndCache(7354, -1, -1);
    }

    public static string aLD()
    {
        return Cache[7355] ?? DecodeAndCache(7355, -1, -1);
    }

    public static string aLd()
    {
        return Cache[7356] ?? DecodeAndCache(7356, -1, -1);
    }

    public static string xU()
    {
        return Cache[7357] ?? DecodeAndCache(7357, -1, -1);
    }

    public static string aLE()
    {
        return Cache[7358] ?? DecodeAndCache(7358, -1, -1);
    }

    public static string aLe()
    {
        return Cache[7359] ?? DecodeAndCache(7359, -1, -1);
    }

    public static string aLF()
    {
        return Cache[7360] ?? DecodeAndCache(7360, -1, -1);
    }

    public static string LC()
    {
        return Cache[7361] ?? DecodeAndCache(7361, -1, -1);
    }

    public static string aLf()
    {
        return Cache[7362] ?? DecodeAndCache(7362, -1, -1);
    }

    public static string aLG()
    {
        return Cache[7363] ?? DecodeAndCache(7363, -1, -1);
    }

    public static string aLg()
    {
        return Cache[7364] ?? DecodeAndCache(7364, -1, -1);
    }

    public static string aLH()
    {
        return Cache[7365] ?? DecodeAndCache(7365, -1, -1);
    }

    public static string aLh()
    {
        return Cache[7366] ?? DecodeAndCache(7366, -1, -1);
    }

    public static string aLI()
    {
        return Cache[7367] ?? DecodeAndCache(7367, -1, -1);
    }

    public static string aLi()
    {
        return Cache[7368] ?? DecodeAndCache(7368, -1, -1);
    }

    public static string aLJ()
    {
        return Cache[7369] ?? DecodeAndCache(7369, -1, -1);
    }

    public static string YY()
    {
        return Cache[7370] ?? DecodeAndCache(7370, -1, -1);
    }

    public static string aLj()
    {
        return Cache[7371] ?? DecodeAndCache(7371, -1, -1);
    }

    public static string aLK()
    {
        return Cache[7372] ?? DecodeAndCache(7372, -1, -1);
    }

    public static string aLk()
    {
        return Cache[7373] ?? DecodeAndCache(7373, -1, -1);
    }

    public static string wH()
    {
        return Cache[7374] ?? DecodeAndCache(7374, -1, -1);
    }

    public static string aLL()
    {
        return Cache[7375] ?? DecodeAndCache(7375, -1, -1);
    }

    public static string Ei()
    {
        return Cache[7376] ?? DecodeAndCache(7376, -1, -1);
    }

    public static string aLl()
    {
        return Cache[7377] ?? DecodeAndCache(7377, -1, -1);
    }

    public static string aLM()
    {
        return Cache[7378] ?? DecodeAndCache(7378, -1, -1);
    }

    public static string aLN()
    {
        return Cache[7379] ?? DecodeAndCache(7379, -1, -1);
    }

    public static string Uy()
    {
        return Cache[7380] ?? DecodeAndCache(7380, -1, -1);
    }

    public static string aLO()
    {
        return Cache[7381] ?? DecodeAndCache(7381, -1, -1);
    }

    public static string aLo()
    {
        return Cache[7382] ?? DecodeAndCache(7382, -1, -1);
    }

    public static string wZ()
    {
        return Cache[7383] ?? DecodeAndCache(7383, -1, -1);
    }

    public static string wz()
    {
        return Cache[7384] ?? DecodeAndCache(7384, -1, -1);
    }

    public static string XA()
    {
        return Cache[7385] ?? DecodeAndCache(7385, -1, -1);
    }

    public static string Xa()
    {
        return Cache[7386] ?? DecodeAndCache(7386, -1, -1);
    }

    public static string XB()
    {
        return Cache[7387] ?? DecodeAndCache(7387, -1, -1);
    }

    public static string Ea()
    {
        return Cache[7388] ?? DecodeAndCache(7388, -1, -1);
    }

    public static string Xb()
    {
        return Cache[7389] ?? DecodeAndCache(7389, -1, -1);
    }

    public static string XC()
    {
        return Cache[7390] ?? DecodeAndCache(7390, -1, -1);
    }

    public static string Xc()
    {
        return Cache[7391] ?? DecodeAndCache(7391, -1, -1);
    }

    public static string XD()
    {
        return Cache[7392] ?? DecodeAndCache(7392, -1, -1);
    }

    public static string Xd()
    {
        return Cache[7393] ?? DecodeAndCache(7393, -1, -1);
    }

    public static string XE()
    {
        return Cache[7394] ?? DecodeAndCache(7394, -1, -1);
    }

    public static string XF()
    {
        return Cache[7395] ?? DecodeAndCache(7395, -1, -1);
    }

    public static string Xe()
    {
        return Cache[7396] ?? DecodeAndCache(7396, -1, -1);
    }

    public static string Xf()
    {
        return Cache[7397] ?? DecodeAndCache(7397, -1, -1);
    }

    public static string XG()
    {
        return Cache[7398] ?? DecodeAndCache(7398, -1, -1);
    }

    public static string Xg()
    {
        return Cache[7399] ?? DecodeAndCache(7399, -1, -1);
    }

    public static string XH()
    {
        return Cache[7400] ?? DecodeAndCache(7400, -1, -1);
    }

    public static string Xh()
    {
        return Cache[7401] ?? DecodeAndCache(7401, -1, -1);
    }

    public static string XI()
    {
        return Cache[7402] ?? DecodeAndCache(7402, -1, -1);
    }

    public static string Xi()
    {
        return Cache[7403] ?? DecodeAndCache(7403, -1, -1);
    }

    public static string XJ()
    {
        return Cache[7404] ?? DecodeAndCache(7404, -1, -1);
    }

    public static string Xj()
    {
        return Cache[7405] ?? DecodeAndCache(7405, -1, -1);
    }

    public static string XK()
    {
        return Cache[7406] ?? DecodeAndCache(7406, -1, -1);
    }

    public static string XL()
    {
        return Cache[7407] ?? DecodeAndCache(7407, -1, -1);
    }

    public static string Xl()
    {
        return Cache[7408] ?? DecodeAndCache(7408, -1, -1);
    }

    public static string XM()
    {
        return Cache[7409] ?? DecodeAndCache(7409, -1, -1);
    }

    public static string Xm()
    {
        return Cache[7410] ?? DecodeAndCache(7410, -1, -1);
    }

    public static string XN()
    {
        return Cache[7411] ?? DecodeAndCache(7411, -1, -1);
    }

    public static string Xn()
    {
        return Cache[7412] ?? DecodeAndCache(7412, -1, -1);
    }

    public static string XO()
    {
        return Cache[7413] ?? DecodeAndCache(7413, -1, -1);
    }

    public static string Xo()
    {
        return Cache[7414] ?? DecodeAndCache(7414, -1, -1);
    }

    public static string XP()
    {
        return Cache[7415] ?? DecodeAndCache(7415, -1, -1);
    }

    public static string Xp()
    {
        return Cache[7416] ?? DecodeAndCache(7416, -1, -1);
    }

    public static string XQ()
    {
        return Cache[7417] ?? DecodeAndCache(7417, -1, -1);
    }

    public static string Xr()
    {
        return Cache[7418] ?? DecodeAndCache(7418, -1, -1);
    }

    public static string XS()
    {
        return Cache[7419] ?? DecodeAndCache(7419, -1, -1);
    }

    public static string XT()
    {
        return Cache[7420] ?? DecodeAndCache(7420, -1, -1);
    }

    public static string Xt()
    {
        return Cache[7421] ?? DecodeAndCache(7421, -1, -1);
    }

    public static string XU()
    {
        return Cache[7422] ?? DecodeAndCache(7422, -1, -1);
    }

    public static string Xu()
    {
        return Cache[7423] ?? DecodeAndCache(7423, -1, -1);
    }

    public static string XV()
    {
        return Cache[7424] ?? DecodeAndCache(7424, -1, -1);
    }

    public static string Xv()
    {
        return Cache[7425] ?? DecodeAndCache(7425, -1, -1);
    }

    public static string Xw()
    {
        return Cache[7426] ?? DecodeAndCache(7426, -1, -1);
    }

    public static string XX()
    {
        return Cache[7427] ?? DecodeAndCache(7427, -1, -1);
    }

    public static string Xx()
    {
        return Cache[7428] ?? DecodeAndCache(7428, -1, -1);
    }

    public static string XY()
    {
        return Cache[7429] ?? DecodeAndCache(7429, -1, -1);
    }

    public static string Xy()
    {
        return Cache[7430] ?? DecodeAndCache(7430, -1, -1);
    }

    public static string XZ()
    {
        return Cache[7431] ?? DecodeAndCache(7431, -1, -1);
    }

    public static string Xz()
    {
        return Cache[7432] ?? DecodeAndCache(7432, -1, -1);
    }

    public static string xA()
    {
        return Cache[7433] ?? DecodeAndCache(7433, -1, -1);
    }

    public static string xa()
    {
        return Cache[7434] ?? DecodeAndCache(7434, -1, -1);
    }

    public static string xI()
    {
        return Cache[7435] ?? DecodeAndCache(7435, -1, -1);
    }

    public static string xi()
    {
        return Cache[7436] ?? DecodeAndCache(7436, -1, -1);
    }

    public static string xJ()
    {
        return Cache[7437] ?? DecodeAndCache(7437, -1, -1);
    }

    public static string ff()
    {
        return Cache[7438] ?? DecodeAndCache(7438, -1, -1);
    }

    public static string xj()
    {
        return Cache[7439] ?? DecodeAndCache(7439, -1, -1);
    }

    public static string xK()
    {
        return Cache[7440] ?? DecodeAndCache(7440, -1, -1);
    }

    public static string xk()
    {
        return Cache[7441] ?? DecodeAndCache(7441, -1, -1);
    }

    public static string xl()
    {
        return Cache[7442] ?? DecodeAndCache(7442, -1, -1);
    }

    public static string YA()
    {
        return Cache[7443] ?? DecodeAndCache(7443, -1, -1);
    }

    public static string Ya()
    {
        return Cache[7444] ?? DecodeAndCache(7444, -1, -1);
    }

    public static string YB()
    {
        return Cache[7445] ?? DecodeAndCache(7445, -1, -1);
    }

    public static string Yb()
    {
        return Cache[7446] ?? DecodeAndCache(7446, -1, -1);
    }

    public static string YC()
    {
        return Cache[7447] ?? DecodeAndCache(7447, -1, -1);
    }

    public static string Yc()
    {
        return Cache[7448] ?? DecodeAndCache(7448, -1, -1);
    }

    public static string YD()
    {
        return Cache[7449] ?? DecodeAndCache(7449, -1, -1);
    }

    public static string lE()
    {
        return Cache[7450] ?? DecodeAndCache(7450, -1, -1);
    }

    public static string xM()
    {
        return Cache[7451] ?? DecodeAndCache(7451, -1, -1);
    }

    public static string lF()
    {
        return Cache[7452] ?? DecodeAndCache(7452, -1, -1);
    }

    public static string xm()
    {
        return Cache[7453] ?? DecodeAndCache(7453, -1, -1);
    }

    public static string xN()
    {
        return Cache[7454] ?? DecodeAndCache(7454, -1, -1);
    }

    public static string xn()
    {
        return Cache[7455] ?? DecodeAndCache(7455, -1, -1);
    }

    public static string xO()
    {
        return Cache[7456] ?? DecodeAndCache(7456, -1, -1);
    }

    public static string xo()
    {
        return Cache[7457] ?? DecodeAndCache(7457, -1, -1);
    }

    public static string xP()
    {
        return Cache[7458] ?? DecodeAndCache(7458, -1, -1);
    }

    public static string xp()
    {
        return Cache[7459] ?? DecodeAndCache(7459, -1, -1);
    }

    public static string xQ()
    {
        return Cache[7460] ?? DecodeAndCache(7460, -1, -1);
    }

    public static string xq()
    {
        return Cache[7461] ?? DecodeAndCache(7461, -1, -1);
    }

    public static string xR()
    {
        return Cache[7462] ?? DecodeAndCache(7462, -1, -1);
    }

    public static string xr()
    {
        return Cache[7463] ?? DecodeAndCache(7463, -1, -1);
    }

    public static string xS()
    {
        return Cache[7464] ?? DecodeAndCache(7464, -1, -1);
    }

    public static string xs()
    {
        return Cache[7465] ?? DecodeAndCache(7465, -1, -1);
    }

    public static string xT()
    {
        return Cache[7466] ?? DecodeAndCache(7466, -1, -1);
    }

    public static string xt()
    {
        return Cache[7467] ?? DecodeAndCache(7467, -1, -1);
    }

    public static string Le()
    {
        return Cache[7468] ?? DecodeAndCache(7468, -1, -1);
    }

    public static string xu()
    {
        return Cache[7469] ?? DecodeAndCache(7469, -1, -1);
    }

    public static string xV()
    {
        return Cache[7470] ?? DecodeAndCache(7470, -1, -1);
    }

    public static string xv()
    {
        return Cache[7471] ?? DecodeAndCache(7471, -1, -1);
    }

    public static string Lk()
    {
        return Cache[7472] ?? DecodeAndCache(7472, -1, -1);
    }

    public static string xW()
    {
        return Cache[7473] ?? DecodeAndCache(7473, -1, -1);
    }

    public static string xw()
    {
        return Cache[7474] ?? DecodeAndCache(7474, -1, -1);
    }

    public static string xY()
    {
        return Cache[7475] ?? DecodeAndCache(7475, -1, -1);
    }

    public static string xy()
    {
        return Cache[7476] ?? DecodeAndCache(7476, -1, -1);
    }

    public static string xZ()
    {
        return Cache[7477] ?? DecodeAndCache(7477, -1, -1);
    }

    public static string xz()
    {
        return Cache[7478] ?? DecodeAndCache(7478, -1, -1);
    }

    public static string EB()
    {
        return Cache[7479] ?? DecodeAndCache(7479, -1, -1);
    }

    public static string Eb()
    {
        return Cache[7480] ?? DecodeAndCache(7480, -1, -1);
    }

    public static string Ec()
    {
        return Cache[7481] ?? DecodeAndCache(7481, -1, -1);
    }

    public static string ED()
    {
        return Cache[7482] ?? DecodeAndCache(7482, -1, -1);
    }

    public static string Ed()
    {
        return Cache[7483] ?? DecodeAndCache(7483, -1, -1);
    }

    public static string EE()
    {
        return Cache[7484] ?? DecodeAndCache(7484, -1, -1);
    }

    public static string Ee()
    {
        return Cache[7485] ?? DecodeAndCache(7485, -1, -1);
    }

    public static string Ef()
    {
        return Cache[7486] ?? DecodeAndCache(7486, -1, -1);
    }

    public static string Eg()
    {
        return Cache[7487] ?? DecodeAndCache(7487, -1, -1);
    }

    public static string EH()
    {
        return Cache[7488] ?? DecodeAndCache(7488, -1, -1);
    }

    public static string Eh()
    {
        return Cache[7489] ?? DecodeAndCache(7489, -1, -1);
    }

    public static string EI()
    {
        return Cache[7490] ?? DecodeAndCache(7490, -1, -1);
    }

    public static string Ej()
    {
        return Cache[7491] ?? DecodeAndCache(7491, -1, -1);
    }

    public static string EK()
    {
        return Cache[7492] ?? DecodeAndCache(7492, -1, -1);
    }

    public static string EL()
    {
        return Cache[7493] ?? DecodeAndCache(7493, -1, -1);
    }

    public static string StatusCancelText()
    {
        return Cache[7494] ?? DecodeAndCache(7494, -1, -1);
    }

    public static string StatusCancelTitleSuffix()
    {
        return Cache[7495] ?? DecodeAndCache(7495, -1, -1);
    }

    public static string TitleLabelText()
    {
        return Cache[7496] ?? DecodeAndCache(7496, -1, -1);
    }

    public static string DetailLabelName()
    {
        return Cache[7497] ?? DecodeAndCache(7497, -1, -1);
    }

    public static string InfoPanelName()
    {
        return Cache[7498] ?? DecodeAndCache(7498, -1, -1);
    }

    public static string StatusDialogName()
    {
        return Cache[7499] ?? DecodeAndCache(7499, -1, -1);
    }

    public static string StatusDialogText()
    {
        return Cache[7500] ?? DecodeAndCache(7500, -1, -1);
    }

    public static string DefaultAuthorText()
    {
        return Cache[7501] ?? DecodeAndCache(7501, -1, -1);
    }

    public static string LinkOpenErrorText()
    {
        return Cache[7502] ?? DecodeAndCache(7502, -1, -1);
    }

    public static string SupportGroupBoxName()
    {
        return Cache[7503] ?? DecodeAndCache(7503, -1, -1);
    }

    public static string SupportGroupBoxText()
    {
        return Cache[7504] ?? DecodeAndCache(7504, -1, -1);
    }

    public static string SupportNoteLabelName()
    {
        return Cache[7505] ?? DecodeAndCache(7505, -1, -1);
    }

    public static string SupportNoteText()
    {
        return Cache[7506] ?? DecodeAndCache(7506, -1, -1);
    }

    public static string SupportLinkName()
    {
        return Cache[7507] ?? DecodeAndCache(7507, -1, -1);
    }

    public static string SupportLinkText()
    {
        return Cache[7508] ?? DecodeAndCache(7508, -1, -1);
    }

    public static string SupportCaptionLabelName()
    {
        return Cache[7509] ?? DecodeAndCache(7509, -1, -1);
    }

    public static string SupportCaptionText()
    {
        return Cache[7510] ?? DecodeAndCache(7510, -1, -1);
    }

    public static string WebsiteLabelName()
    {
        return Cache[7511] ?? DecodeAndCache(7511, -1, -1);
    }

    public static string WebsiteLabelText()
    {
        return Cache[7512] ?? DecodeAndCache(7512, -1, -1);
    }

    public static string WebsiteLinkName()
    {
        return Cache[7513] ?? DecodeAndCache(7513, -1, -1);
    }

    public static string WebsiteLinkText()
    {
        return Cache[7514] ?? DecodeAndCache(7514, -1, -1);
    }

    public static string CloseButtonText()
    {
        return Cache[7515] ?? DecodeAndCache(7515, -1, -1);
    }

    public static string AuthorLabelName()
    {
        return Cache[7516] ?? DecodeAndCache(7516, -1, -1);
    }

    public static string ProductLabelName()
    {
        return Cache[7517] ?? DecodeAndCache(7517, -1, -1);
    }

    public static string IconPictureBoxName()
    {
        return Cache[7518] ?? DecodeAndCache(7518, -1, -1);
    }

    public static string NameLabelName()
    {
        return Cache[7519] ?? DecodeAndCache(7519, -1, -1);
    }

    public static string CompanyLabelName()
    {
        return Cache[7520] ?? DecodeAndCache(7520, -1, -1);
    }

    public static string VersionLabelName()
    {
        return Cache[7521] ?? DecodeAndCache(7521, -1, -1);
    }

    public static string AboutFormName()
    {
        return Cache[7522] ?? DecodeAndCache(7522, -1, -1);
    }

    public static string AboutFormTitle()
    {
        return Cache[7523] ?? DecodeAndCache(7523, -1, -1);
    }

    public static string ClearConfirmText()
    {
        return Cache[7524] ?? DecodeAndCache(7524, -1, -1);
    }

    public static string ClearButtonText()
    {
        return Cache[7525] ?? DecodeAndCache(7525, -1, -1);
    }

    public static string ResetConfirmText()
    {
        return Cache[7526] ?? DecodeAndCache(7526, -1, -1);
    }

    public static string ResetConfirmButtonText()
    {
        return Cache[7527] ?? DecodeAndCache(7527, -1, -1);
    }

    public static string ClearButtonName()
    {
        return Cache[7528] ?? DecodeAndCache(7528, -1, -1);
    }

    public static string ClearButtonToolTip()
    {
        return Cache[7529] ?? DecodeAndCache(7529, -1, -1);
    }

    public static string DefaultsButtonToolTip()
    {
        return Cache[7530] ?? DecodeAndCache(7530, -1, -1);
    }

    public static string HelpButtonToolTip()
    {
        return Cache[7531] ?? DecodeAndCache(7531, -1, -1);
    }

    public static string CancelButtonToolTip()
    {
        return Cache[7532] ?? DecodeAndCache(7532, -1, -1);
    }

    public static string OkButtonToolTip()
    {
        return Cache[7533] ?? DecodeAndCache(7533, -1, -1);
    }

    public static string EditorGroupBoxName()
    {
        return Cache[7534] ?? DecodeAndCache(7534, -1, -1);
    }

    public static string EditorName()
    {
        return Cache[7535] ?? DecodeAndCache(7535, -1, -1);
    }

    public static string OptionsFormName()
    {
        return Cache[7536] ?? DecodeAndCache(7536, -1, -1);
    }

    public static string OptionsFormTitle()
    {
        return Cache[7537] ?? DecodeAndCache(7537, -1, -1);
    }

    public static string AppVersionKey()
    {
        return Cache[7538] ?? DecodeAndCache(7538, -1, -1);
    }

    public static string SettingFlag01Key()
    {
        return Cache[7539] ?? DecodeAndCache(7539, -1, -1);
    }

    public static string OnText()
    {
        return Cache[7540] ?? DecodeAndCache(7540, -1, -1);
    }

    public static string OffText()
    {
        return Cache[7541] ?? DecodeAndCache(7541, -1, -1);
    }

    public static string SettingFlag02Key()
    {
        return Cache[7542] ?? DecodeAndCache(7542, -1, -1);
    }

    public static string SettingFlag03Key()
    {
        return Cache[7543] ?? DecodeAndCache(7543, -1, -1);
    }

    public static string SettingFlag04Key()
    {
        return Cache[7544] ?? DecodeAndCache(7544, -1, -1);
    }

    public static string SettingFlag05Key()
    {
        return Cache[7545] ?? DecodeAndCache(7545, -1, -1);
    }

    public static string SettingFlag06Key()
    {
        return Cache[7546] ?? DecodeAndCache(7546, -1, -1);
    }

    public static string SettingFlag07Key()
    {
        return Cache[7547] ?? DecodeAndCache(7547, -1, -1);
    }

    public static string SettingFlag08Key()
    {
        return Cache[7548] ?? DecodeAndCache(7548, -1, -1);
    }

    public static string SettingValue01Key()
    {
        return Cache[7549] ?? DecodeAndCache(7549, -1, -1);
    }

    public static string SettingFlag09Key()
    {
        return Cache[7550] ?? DecodeAndCache(7550, -1, -1);
    }

    public static string SettingFlag10Key()
    {
        return Cache[7551] ?? DecodeAndCache(7551, -1, -1);
    }

    public static string SettingFlag11Key()
    {
        return Cache[7552] ?? DecodeAndCache(7552, -1, -1);
    }

    public static string SettingFlag12Key()
    {
        return Cache[7553] ?? DecodeAndCache(7553, -1, -1);
    }

    public static string SettingFlag13Key()
    {
        return Cache[7554] ?? DecodeAndCache(7554, -1, -1);
    }

    public static string SettingFlag14Key()
    {
        return Cache[7555] ?? DecodeAndCache(7555, -1, -1);
    }

    public static string SettingFlag15Key()
    {
        return Cache[7556] ?? DecodeAndCache(7556, -1, -1);
    }

    public static string SettingFlag16Key()
    {
        return Cache[7557] ?? DecodeAndCache(7557, -1, -1);
    }

    public static string SettingFlag17Key()
    {
        return Cache[7558] ?? DecodeAndCache(7558, -1, -1);
    }

    public static string SettingFlag18Key()
    {
        return Cache[7559] ?? DecodeAndCache(7559, -1, -1);
    }

    public static string SettingFlag19Key()
    {
        return Cache[7560] ?? DecodeAndCache(7560, -1, -1);
    }

    public static string SettingFlag20Key()
    {
        return Cache[7561] ?? DecodeAndCache(7561, -1, -1);
    }

    public static string SoundEnabledSettingKey()
    {
        return Cache[7562] ?? DecodeAndCache(7562, -1, -1);
    }

    public static string ShowTooltipsSettingKey()
    {
        return Cache[7563] ?? DecodeAndCache(7563, -1, -1);
    }

    public static string UseDarkThemeSettingKey()
    {
        return Cache[7564] ?? DecodeAndCache(7564, -1, -1);
    }

    public static string UseAltIconsSettingKey()
    {
        return Cache[7565] ?? DecodeAndCache(7565, -1, -1);
    }

    public static string ShowHiddenFilesSettingKey()
    {
        return Cache[7566] ?? DecodeAndCache(7566, -1, -1);
    }

    public static string UseCustomColorSettingKey()
    {
        return Cache[7567] ?? DecodeAndCache(7567, -1, -1);
    }

    public static string AutoSaveSettingKey()
    {
        return Cache[7568] ?? DecodeAndCache(7568, -1, -1);
    }

    public static string CompactModeSettingKey()
    {
        return Cache[7569] ?? DecodeAndCache(7569, -1, -1);
    }

    public static string ConfirmOnExitSettingKey()
    {
        return Cache[7570] ?? DecodeAndCache(7570, -1, -1);
    }

    public static string ShowStatusBarSettingKey()
    {
        return Cache[7571] ?? DecodeAndCache(7571, -1, -1);
    }

    public static string SettingFlag21Key()
    {
        return Cache[7572] ?? DecodeAndCache(7572, -1, -1);
    }

    public static string SettingFlag22Key()
    {
        return Cache[7573] ?? DecodeAndCache(7573, -1, -1);
    }

    public static string TrayIconSettingKey()
    {
        return Cache[7574] ?? DecodeAndCache(7574, -1, -1);
    }

    public static string SettingFlag23Key()
    {
        return Cache[7575] ?? DecodeAndCache(7575, -1, -1);
    }

    public static string StartMinimizedSettingKey()
    {
        return Cache[7576] ?? DecodeAndCache(7576, -1, -1);
    }

    public static string RememberWindowSettingKey()
    {
        return Cache[7577] ?? DecodeAndCache(7577, -1, -1);
    }

    public static string SettingFlag24Key()
    {
        return Cache[7578] ?? DecodeAndCache(7578, -1, -1);
    }

    public static string SelectedViewIndexKey()
    {
        return Cache[7579] ?? DecodeAndCache(7579, -1, -1);
    }

    public static string SettingValue02Key()
    {
        return Cache[7580] ?? DecodeAndCache(7580, -1, -1);
    }

    public static string SortDirectionKey()
    {
        return Cache[7581] ?? DecodeAndCache(7581, -1, -1);
    }

    public static string OpacityPercentKey()
    {
        return Cache[7582] ?? DecodeAndCache(7582, -1, -1);
    }

    public static string LastPageIndexKey()
    {
        return Cache[7583] ?? DecodeAndCache(7583, -1, -1);
    }

    public static string CheckUpdatesSettingKey()
    {
        return Cache[7584] ?? DecodeAndCache(7584, -1, -1);
    }

    public static string SettingFlag25Key()
    {
        return Cache[7585] ?? DecodeAndCache(7585, -1, -1);
    }

    public static string LogEventsSettingKey()
    {
        return Cache[7586] ?? DecodeAndCache(7586, -1, -1);
    }

    public static string SettingFlag26Key()
    {
        return Cache[7587] ?? DecodeAndCache(7587, -1, -1);
    }

    public static string SettingFlag27Key()
    {
        return Cache[7588] ?? DecodeAndCache(7588, -1, -1);
    }

    public static string HighlightRowsSettingKey()
    {
        return Cache[7589] ?? DecodeAndCache(7589, -1, -1);
    }

    public static string SettingFlag28Key()
    {
        return Cache[7590] ?? DecodeAndCache(7590, -1, -1);
    }

    public static string SettingFlag29Key()
    {
        return Cache[7591] ?? DecodeAndCache(7591, -1, -1);
    }

    public static string SettingFlag30Key()
    {
        return Cache[7592] ?? DecodeAndCache(7592, -1, -1);
    }

    public static string ShowGridLinesSettingKey()
    {
        return Cache[7593] ?? DecodeAndCache(7593, -1, -1);
    }

    public static string AnimateTransitionsSettingKey()
    {
        return Cache[7594] ?? DecodeAndCache(7594, -1, -1);
    }

    public static string ShowPreviewSettingKey()
    {
        return Cache[7595] ?? DecodeAndCache(7595, -1, -1);
    }

    public static string ConfirmDeleteSettingKey()
    {
        return Cache[7596] ?? DecodeAndCache(7596, -1, -1);
    }

    public static string EnableShortcutsSettingKey()
    {
        return Cache[7597] ?? DecodeAndCache(7597, -1, -1);
    }

    public static string EnableSpellCheckSettingKey()
    {
        return Cache[7598] ?? DecodeAndCache(7598, -1, -1);
    }

    public static string WrapTextSettingKey()
    {
        return Cache[7599] ?? DecodeAndCache(7599, -1, -1);
    }

    public static string ShowLineNumbersSettingKey()
    {
        return Cache[7600] ?? DecodeAndCache(7600, -1, -1);
    }

    public static string ReadOnlySettingKey()
    {
        return Cache[7601] ?? DecodeAndCache(7601, -1, -1);
    }

    public static string ShowHiddenSystemSettingKey()
    {
        return Cache[7602] ?? DecodeAndCache(7602, -1, -1);
    }

    public static string ShowHiddenSystemAltSettingKey()
    {
        return Cache[7603] ?? DecodeAndCache(7603, -1, -1);
    }

    public static string SettingFlag31Key()
    {
        return Cache[7604] ?? DecodeAndCache(7604, -1, -1);
    }

    public static string DefaultTitleKey()
    {
        return Cache[7605] ?? DecodeAndCache(7605, -1, -1);
    }

    public static string SettingFlag32Key()
    {
        return Cache[7606] ?? DecodeAndCache(7606, -1, -1);
    }

    public static string SettingFlag33Key()
    {
        return Cache[7607] ?? DecodeAndCache(7607, -1, -1);
    }

    public static string EnableHistorySettingKey()
    {
        return Cache[7608] ?? DecodeAndCache(7608, -1, -1);
    }

    public static string BaseFontNameKey()
    {
        return Cache[7609] ?? DecodeAndCache(7609, -1, -1);
    }

    public static string BaseFontSizeKey()
    {
        return Cache[7610] ?? DecodeAndCache(7610, -1, -1);
    }

    public static string BaseFontStyleKey()
    {
        return Cache[7611] ?? DecodeAndCache(7611, -1, -1);
    }

    public static string FontSelectionIndexKey()
    {
        return Cache[7612] ?? DecodeAndCache(7612, -1, -1);
    }

    public static string LastWidthKey()
    {
        return Cache[7613] ?? DecodeAndCache(7613, -1, -1);
    }

    public static string SettingFlag34Key()
    {
        return Cache[7614] ?? DecodeAndCache(7614, -1, -1);
    }

    public static string ReplaceOnDropKey()
    {
        return Cache[7615] ?? DecodeAndCache(7615, -1, -1);
    }

    public static string SettingFlag35Key()
    {
        return Cache[7616] ?? DecodeAndCache(7616, -1, -1);
    }

    public static string SettingValue03Key()
    {
        return Cache[7617] ?? DecodeAndCache(7617, -1, -1);
    }

    public static string SettingValue04Key()
    {
        return Cache[7618] ?? DecodeAndCache(7618, -1, -1);
    }

    public static string UseItalicLabelsSettingKey()
    {
        return Cache[7619] ?? DecodeAndCache(7619, -1, -1);
    }

    public static string SettingFlag36Key()
    {
        return Cache[7620] ?? DecodeAndCache(7620, -1, -1);
    }

    public static string ShowBookmarksSettingKey()
    {
        return Cache[7621] ?? DecodeAndCache(7621, -1, -1);
    }

    public static string SettingFlag37Key()
    {
        return Cache[7622] ?? DecodeAndCache(7622, -1, -1);
    }

    public static string SettingFlag38Key()
    {
        return Cache[7623] ?? DecodeAndCache(7623, -1, -1);
    }

    public static string SettingFlag39Key()
    {
        return Cache[7624] ?? DecodeAndCache(7624, -1, -1);
    }

    public static string SettingValue05Key()
    {
        return Cache[7625] ?? DecodeAndCache(7625, -1, -1);
    }

    public static string SettingValue06Key()
    {
        return Cache[7626] ?? DecodeAndCache(7626, -1, -1);
    }

    public static string RecentPathsKey()
    {
        return Cache[7627] ?? DecodeAndCache(7627, -1, -1);
    }

    public static string RecentNamesKey()
    {
        return Cache[7628] ?? DecodeAndCache(7628, -1, -1);
    }

    public static string ColorSettingAAltKey()
    {
        return Cache[7629] ?? DecodeAndCache(7629, -1, -1);
    }

    public static string ColorSettingAKey()
    {
        return Cache[7630] ?? DecodeAndCache(7630, -1, -1);
    }

    public static string ColorSettingBAltKey()
    {
        return Cache[7631] ?? DecodeAndCache(7631, -1, -1);
    }

    public static string ColorSettingBKey()
    {
        return Cache[7632] ?? DecodeAndCache(7632, -1, -1);
    }

    public static string ColorSettingCAltKey()
    {
        return Cache[7633] ?? DecodeAndCache(7633, -1, -1);
    }

    public static string ColorSettingCKey()
    {
        return Cache[7634] ?? DecodeAndCache(7634, -1, -1);
    }

    public static string ColorSettingDAltKey()
    {
        return Cache[7635] ?? DecodeAndCache(7635, -1, -1);
    }

    public static string ColorSettingDKey()
    {
        return Cache[7636] ?? DecodeAndCache(7636, -1, -1);
    }

    public static string ColorSettingEAltKey()
    {
        return Cache[7637] ?? DecodeAndCache(7637, -1, -1);
    }

    public static string ColorSettingEKey()
    {
        return Cache[7638] ?? DecodeAndCache(7638, -1, -1);
    }

    public static string ColorSettingFAltKey()
    {
        return Cache[7639] ?? DecodeAndCache(7639, -1, -1);
    }

    public static string ColorSettingFKey()
    {
        return Cache[7640] ?? DecodeAndCache(7640, -1, -1);
    }

    public static string ColorSettingGAltKey()
    {
        return Cache[7641] ?? DecodeAndCache(7641, -1, -1);
    }

    public static string ColorSettingGKey()
    {
        return Cache[7642] ?? DecodeAndCache(7642, -1, -1);
    }

    public static string ColorSettingHAltKey()
    {
        return Cache[7643] ?? DecodeAndCache(7643, -1, -1);
    }

    public static string ColorSettingHKey()
    {
        return Cache[7644] ?? DecodeAndCache(7644, -1, -1);
    }

    public static string ColorSettingIAltKey()
    {
        return Cache[7645] ?? DecodeAndCache(7645, -1, -1);
    }

    public static string ColorSettingIKey()
    {
        return Cache[7646] ?? DecodeAndCache(7646, -1, -1);
    }

    public static string BackColorSettingAAltKey()
    {
        return Cache[7647] ?? DecodeAndCache(7647, -1, -1);
    }

    public static string BackColorSettingAKey()
    {
        return Cache[7648] ?? DecodeAndCache(7648, -1, -1);
    }

    public static string BackColorSettingBAltKey()
    {
        return Cache[7649] ?? DecodeAndCache(7649, -1, -1);
    }

    public static string BackColorSettingBKey()
    {
        return Cache[7650] ?? DecodeAndCache(7650, -1, -1);
    }

    public static string BackColorSettingCAltKey()
    {
        return Cache[7651] ?? DecodeAndCache(7651, -1, -1);
    }

    public static string BackColorSettingCKey()
    {
        return Cache[7652] ?? DecodeAndCache(7652, -1, -1);
    }

    public static string BackColorSettingDAltKey()
    {
        return Cache[7653] ?? DecodeAndCache(7653, -1, -1);
    }

    public static string BackColorSettingDKey()
    {
        return Cache[7654] ?? DecodeAndCache(7654, -1, -1);
    }

    public static string BackColorSettingEAltKey()
    {
        return Cache[7655] ?? DecodeAndCache(7655, -1, -1);
    }

    public static string BackColorSettingEKey()
    {
        return Cache[7656] ?? DecodeAndCache(7656, -1, -1);
    }

    public static string BackColorSettingFAltKey()
    {
        return Cache[7657] ?? DecodeAndCache(7657, -1, -1);
    }

    public static string BackColorSettingFKey()
    {
        return Cache[7658] ?? DecodeAndCache(7658, -1, -1);
    }

    public static string BackColorSettingGAltKey()
    {
        return Cache[7659] ?? DecodeAndCache(7659, -1, -1);
    }

    public static string BackColorSettingGKey()
    {
        return Cache[7660] ?? DecodeAndCache(7660, -1, -1);
    }

    public static string BackColorSettingHAltKey()
    {
        return Cache[7661] ?? DecodeAndCache(7661, -1, -1);
    }

    public static string BackColorSettingHKey()
    {
        return Cache[7662] ?? DecodeAndCache(7662, -1, -1);
    }

    public static string BackColorSettingIAltKey()
    {
        return Cache[7663] ?? DecodeAndCache(7663, -1, -1);
    }

    public static string BackColorSettingIKey()
    {
        return Cache[7664] ?? DecodeAndCache(7664, -1, -1);
    }

    public static string BackColorSettingJAltKey()
    {
        return Cache[7665] ?? DecodeAndCache(7665, -1, -1);
    }

    public static string BackColorSettingJKey()
    {
        return Cache[7666] ?? DecodeAndCache(7666, -1, -1);
    }

    public static string ColumnWidthAltKey()
    {
        return Cache[7667] ?? DecodeAndCache(7667, -1, -1);
    }

    public static string ColumnWidthKey()
    {
        return Cache[7668] ?? DecodeAndCache(7668, -1, -1);
    }

    public static string SettingFlag40Key()
    {
        return Cache[7669] ?? DecodeAndCache(7669, -1, -1);
    }

    public static string SettingValue07Key()
    {
        return Cache[7670] ?? DecodeAndCache(7670, -1, -1);
    }

    public static string SettingValue08Key()
    {
        return Cache[7671] ?? DecodeAndCache(7671, -1, -1);
    }

    public static string SettingValue09Key()
    {
        return Cache[7672] ?? DecodeAndCache(7672, -1, -1);
    }

    public static string SettingValue10Key()
    {
        return Cache[7673] ?? DecodeAndCache(7673, -1, -1);
    }

    public static string SettingValue11Key()
    {
        return Cache[7674] ?? DecodeAndCache(7674, -1, -1);
    }

    public static string SettingValue12Key()
    {
        return Cache[7675] ?? DecodeAndCache(7675, -1, -1);
    }

    public static string SettingValue13Key()
    {
        return Cache[7676] ?? DecodeAndCache(7676, -1, -1);
    }

    public static string SettingValue14Key()
    {
        return Cache[7677] ?? DecodeAndCache(7677, -1, -1);
    }

    public static string SettingValue15Key()
    {
        return Cache[7678] ?? DecodeAndCache(7678, -1, -1);
    }

    public static string SettingValue16Key()
    {
        return Cache[7679] ?? DecodeAndCache(7679, -1, -1);
    }

    public static string SettingValue17Key()
    {
        return Cache[7680] ?? DecodeAndCache(7680, -1, -1);
    }

    public static string SettingValue18Key()
    {
        return Cache[7681] ?? DecodeAndCache(7681, -1, -1);
    }

    public static string SettingValue19Key()
    {
        return Cache[7682] ?? DecodeAndCache(7682, -1, -1);
    }

    public static string SettingValue20Key()
    {
        return Cache[7683] ?? DecodeAndCache(7683, -1, -1);
    }

    public static string SettingValue21Key()
    {
        return Cache[7684] ?? DecodeAndCache(7684, -1, -1);
    }

    public static string SettingValue22Key()
    {
        return Cache[7685] ?? DecodeAndCache(7685, -1, -1);
    }

    public static string SettingFlag41Key()
    {
        return Cache[7686] ?? DecodeAndCache(7686, -1, -1);
    }

    public static string SettingFlag42Key()
    {
        return Cache[7687] ?? DecodeAndCache(7687, -1, -1);
    }

    public static string SettingFlag43Key()
    {
        return Cache[7688] ?? DecodeAndCache(7688, -1, -1);
    }

    public static string SettingFlag44Key()
    {
        return Cache[7689] ?? DecodeAndCache(7689, -1, -1);
    }

    public static string SettingFlag45Key()
    {
        return Cache[7690] ?? DecodeAndCache(7690, -1, -1);
    }

    public static string SettingFlag46Key()
    {
        return Cache[7691] ?? DecodeAndCache(7691, -1, -1);
    }

    public static string SettingFlag47Key()
    {
        return Cache[7692] ?? DecodeAndCache(7692, -1, -1);
    }

    public static string SettingFlag48Key()
    {
        return Cache[7693] ?? DecodeAndCache(7693, -1, -1);
    }

    public static string SettingValue23Key()
    {
        return Cache[7694] ?? DecodeAndCache(7694, -1, -1);
    }

    public static string SettingValue24Key()
    {
        return Cache[7695] ?? DecodeAndCache(7695, -1, -1);
    }

    public static string SettingValue25Key()
    {
        return Cache[7696] ?? DecodeAndCache(7696, -1, -1);
    }

    public static string SettingValue26Key()
    {
        return Cache[7697] ?? DecodeAndCache(7697, -1, -1);
    }

    public static string SettingValue27Key()
    {
        return Cache[7698] ?? DecodeAndCache(7698, -1, -1);
    }

    public static string ShowSplashSettingKey()
    {
        return Cache[7699] ?? DecodeAndCache(7699, -1, -1);
    }

    public static string ColorSchemeValue1Key()
    {
        return Cache[7700] ?? DecodeAndCache(7700, -1, -1);
    }

    public static string ColorSchemeValue2Key()
    {
        return Cache[7701] ?? DecodeAndCache(7701, -1, -1);
    }

    public static string ColorSchemeValue3Key()
    {
        return Cache[7702] ?? DecodeAndCache(7702, -1, -1);
    }

    public static string ColorSchemeFlag1Key()
    {
        return Cache[7703] ?? DecodeAndCache(7703, -1, -1);
    }

    public static string ColorSchemeValue4Key()
    {
        return Cache[7704] ?? DecodeAndCache(7704, -1, -1);
    }

    public static string ColorSchemeValue5Key()
    {
        return Cache[7705] ?? DecodeAndCache(7705, -1, -1);
    }

    public static string ColorSchemeValue6Key()
    {
        return Cache[7706] ?? DecodeAndCache(7706, -1, -1);
    }

    public static string ColorSchemeValue7Key()
    {
        return Cache[7707] ?? DecodeAndCache(7707, -1, -1);
    }

    public static string ColorSchemeValue8Key()
    {
        return Cache[7708] ?? DecodeAndCache(7708, -1, -1);
    }

    public static string ColorSchemeValue9Key()
    {
        return Cache[7709] ?? DecodeAndCache(7709, -1, -1);
    }

    public static string ColorSchemeValue10Key()
    {
        return Cache[7710] ?? DecodeAndCache(7710, -1, -1);
    }

    public static string ColorSchemeValue11Key()
    {
        return Cache[7711] ?? DecodeAndCache(7711, -1, -1);
    }

    public static string ColorSchemeValue12Key()
    {
        return Cache[7712] ?? DecodeAndCache(7712, -1, -1);
    }

    public static string ColorSchemeValue13Key()
    {
        return Cache[7713] ?? DecodeAndCache(7713, -1, -1);
    }

    public static string ColorSchemeValue15Key()
    {
        return Cache[7714] ?? DecodeAndCache(7714, -1, -1);
    }

    public static string ColorSchemeValue14Key()
    {
        return Cache[7715] ?? DecodeAndCache(7715, -1, -1);
    }

    public static string ColorSchemeValue16Key()
    {
        return Cache[7716] ?? DecodeAndCache(7716, -1, -1);
    }

    public static string ColorSchemeFlag2Key()
    {
        return Cache[7717] ?? DecodeAndCache(7717, -1, -1);
    }

    public static string ColorSchemeFlag3Key()
    {
        return Cache[7718] ?? DecodeAndCache(7718, -1, -1);
    }

    public static string ColorSchemeFlag4Key()
    {
        return Cache[7719] ?? DecodeAndCache(7719, -1, -1);
    }

    public static string ColorSchemeFlag5Key()
    {
        return Cache[7720] ?? DecodeAndCache(7720, -1, -1);
    }

    public static string ColorSchemeFlag6Key()
    {
        return Cache[7721] ?? DecodeAndCache(7721, -1, -1);
    }

    public static string ColorSchemeFlag7Key()
    {
        return Cache[7722] ?? DecodeAndCache(7722, -1, -1);
    }

    public static string ColorSchemeFlag8Key()
    {
        return Cache[7723] ?? DecodeAndCache(7723, -1, -1);
    }

    public static string ColorSchemeFlag9Key()
    {
        return Cache[7724] ?? DecodeAndCache(7724, -1, -1);
    }

    public static string ColorSchemeFlag11Key()
    {
        return Cache[7725] ?? DecodeAndCache(7725, -1, -1);
    }

    public static string ColorSchemeFlag10Key()
    {
        return Cache[7726] ?? DecodeAndCache(7726, -1, -1);
    }

    public static string ColorSchemeFlag12Key()
    {
        return Cache[7727] ?? DecodeAndCache(7727, -1, -1);
    }

    public static string SettingValue28Key()
    {
        return Cache[7728] ?? DecodeAndCache(7728, -1, -1);
    }

    public static string SettingValue29Key()
    {
        return Cache[7729] ?? DecodeAndCache(7729, -1, -1);
    }

    public static string SettingValue30Key()
    {
        return Cache[7730] ?? DecodeAndCache(7730, -1, -1);
    }

    public static string SettingValue31Key()
    {
        return Cache[7731] ?? DecodeAndCache(7731, -1, -1);
    }

    public static string SettingValue32Key()
    {
        return Cache[7732] ?? DecodeAndCache(7732, -1, -1);
    }

    public static string SettingValue33Key()
    {
        return Cache[7733] ?? DecodeAndCache(7733, -1, -1);
    }

    public static string SettingValue34Key()
    {
        return Cache[7734] ?? DecodeAndCache(7734, -1, -1);
    }

    public static string SettingValue35Key()
    {
        return Cache[7735] ?? DecodeAndCache(7735, -1, -1);
    }

    public static string SettingValue36Key()
    {
        return Cache[7736] ?? DecodeAndCache(7736, -1, -1);
    }

    public static string SettingValue37Key()
    {
        return Cache[7737] ?? DecodeAndCache(7737, -1, -1);
    }

    public static string SettingFlag49Key()
    {
        return Cache[7738] ?? DecodeAndCache(7738, -1, -1);
    }

    public static string SelectedIndexKey()
    {
        return Cache[7739] ?? DecodeAndCache(7739, -1, -1);
    }

    public static string SettingFlag50Key()
    {
        return Cache[7740] ?? DecodeAndCache(7740, -1, -1);
    }

    public static string SettingFlag51Key()
    {
        return Cache[7741] ?? DecodeAndCache(7741, -1, -1);
    }

    public static string SettingFlag52Key()
    {
        return Cache[7742] ?? DecodeAndCache(7742, -1, -1);
    }

    public static string View0ColumnPositionsKey()
    {
        return Cache[7743] ?? DecodeAndCache(7743, -1, -1);
    }

    public static string View0ColumnDataAKey()
    {
        return Cache[7744] ?? DecodeAndCache(7744, -1, -1);
    }

    public static string View0ColumnDataBKey()
    {
        return Cache[7745] ?? DecodeAndCache(7745, -1, -1);
    }

    public static string View0ColumnDataCKey()
    {
        return Cache[7746] ?? DecodeAndCache(7746, -1, -1);
    }

    public static string View0ColumnDataEKey()
    {
        return Cache[7747] ?? DecodeAndCache(7747, -1, -1);
    }

    public static string View0ColumnDataDKey()
    {
        return Cache[7748] ?? DecodeAndCache(7748, -1, -1);
    }

    public static string View0ColumnDataFKey()
    {
        return Cache[7749] ?? DecodeAndCache(7749, -1, -1);
    }

    public static string View0ColumnDataGKey()
    {
        return Cache[7750] ?? DecodeAndCache(7750, -1, -1);
    }

    public static string View0ColumnDataHKey()
    {
        return Cache[7751] ?? DecodeAndCache(7751, -1, -1);
    }

    public static string View0ColumnDataIKey()
    {
        return Cache[7752] ?? DecodeAndCache(7752, -1, -1);
    }

    public static string View0VisibleKey()
    {
        return Cache[7753] ?? DecodeAndCache(7753, -1, -1);
    }

    public static string View0ColumnFlagsAKey()
    {
        return Cache[7754] ?? DecodeAndCache(7754, -1, -1);
    }

    public static string View0ColumnFlagsBKey()
    {
        return Cache[7755] ?? DecodeAndCache(7755, -1, -1);
    }

    public static string View0ColumnFlagsCKey()
    {
        return Cache[7756] ?? DecodeAndCache(7756, -1, -1);
    }

    public static string View0ColumnFlagsDKey()
    {
        return Cache[7757] ?? DecodeAndCache(7757, -1, -1);
    }

    public static string View0ColumnFlagsEKey()
    {
        return Cache[7758] ?? DecodeAndCache(7758, -1, -1);
    }

    public static string View0ColumnFlagsGKey()
    {
        return Cache[7759] ?? DecodeAndCache(7759, -1, -1);
    }

    public static string View0ColumnFlagsFKey()
    {
        return Cache[7760] ?? DecodeAndCache(7760, -1, -1);
    }

    public static string View0ColumnFlagsHKey()
    {
        return Cache[7761] ?? DecodeAndCache(7761, -1, -1);
    }

    public static string View0HiddenKey()
    {
        return Cache[7762] ?? DecodeAndCache(7762, -1, -1);
    }

    public static string View0OrderKey()
    {
        return Cache[7763] ?? DecodeAndCache(7763, -1, -1);
    }

    public static string View1ColumnPositionsKey()
    {
        return Cache[7764] ?? DecodeAndCache(7764, -1, -1);
    }

    public static string View1ColumnDataAKey()
    {
        return Cache[7765] ?? DecodeAndCache(7765, -1, -1);
    }

    public static string View1ColumnDataBKey()
    {
        return Cache[7766] ?? DecodeAndCache(7766, -1, -1);
    }

    public static string View1ColumnDataCKey()
    {
        return Cache[7767] ?? DecodeAndCache(7767, -1, -1);
    }

    public static string View1ColumnDataDKey()
    {
        return Cache[7768] ?? DecodeAndCache(7768, -1, -1);
    }

    public static string View1ColumnDataEKey()
    {
        return Cache[7769] ?? DecodeAndCache(7769, -1, -1);
    }

    public static string View1ColumnDataFKey()
    {
        return Cache[7770] ?? DecodeAndCache(7770, -1, -1);
    }

    public static string View1ColumnDataGKey()
    {
        return Cache[7771] ?? DecodeAndCache(7771, -1, -1);
    }

    public static string View1ColumnDataHKey()
    {
        return Cache[7772] ?? DecodeAndCache(7772, -1, -1);
    }

    public static string View1ColumnDataIKey()
    {
        return Cache[7773] ?? DecodeAndCache(7773, -1, -1);
    }

    public static string View1VisibleKey()
    {
        return Cache[7774] ?? DecodeAndCache(7774, -1, -1);
    }

    public static string View1ColumnFlagsAKey()
    {
        return Cache[7775] ?? DecodeAndCache(7775, -1, -1);
    }

    public static string View1ColumnFlagsBKey()
    {
        return Cache[7776] ?? DecodeAndCache(7776, -1, -1);
    }

    public static string View1ColumnFlagsCKey()
    {
        return Cache[7777] ?? DecodeAndCache(7777, -1, -1);
    }

    public static string View1ColumnFlagsDKey()
    {
        return Cache[7778] ?? DecodeAndCache(7778, -1, -1);
    }

    public static string View1ColumnFlagsEKey()
    {
        return Cache[7779] ?? DecodeAndCache(7779, -1, -1);
    }

    public static string View1ColumnFlagsGKey()
    {
        return Cache[7780] ?? DecodeAndCache(7780, -1, -1);
    }

    public static string View1ColumnFlagsFKey()
    {
        return Cache[7781] ?? DecodeAndCache(7781, -1, -1);
    }

    public static string View1ColumnFlagsHKey()
    {
        return Cache[7782] ?? DecodeAndCache(7782, -1, -1);
    }

    public static string View1HiddenKey()
    {
        return Cache[7783] ?? DecodeAndCache(7783, -1, -1);
    }

    public static string View1OrderKey()
    {
        return Cache[7784] ?? DecodeAndCache(7784, -1, -1);
    }

    public static string View2ColumnPositionsKey()
    {
        return Cache[7785] ?? DecodeAndCache(7785, -1, -1);
    }

    public static string View2ColumnDataAKey()
    {
        return Cache[7786] ?? DecodeAndCache(7786, -1, -1);
    }

    public static string View2ColumnDataBKey()
    {
        return Cache[7787] ?? DecodeAndCache(7787, -1, -1);
    }

    public static string View2ColumnDataCKey()
    {
        return Cache[7788] ?? DecodeAndCache(7788, -1, -1);
    }

    public static string View2ColumnDataDKey()
    {
        return Cache[7789] ?? DecodeAndCache(7789, -1, -1);
    }

    public static string View2ColumnDataEKey()
    {
        return Cache[7790] ?? DecodeAndCache(7790, -1, -1);
    }

    public static string View2ColumnDataFKey()
    {
        return Cache[7791] ?? DecodeAndCache(7791, -1, -1);
    }

    public static string View2ColumnDataGKey()
    {
        return Cache[7792] ?? DecodeAndCache(7792, -1, -1);
    }

    public static string View2ColumnDataHKey()
    {
        return Cache[7793] ?? DecodeAndCache(7793, -1, -1);
    }

    public static string View2ColumnDataIKey()
    {
        return Cache[7794] ?? DecodeAndCache(7794, -1, -1);
    }

    public static string View2VisibleKey()
    {
        return Cache[7795] ?? DecodeAndCache(7795, -1, -1);
    }

    public static string View2ColumnFlagsAKey()
    {
        return Cache[7796] ?? DecodeAndCache(7796, -1, -1);
    }

    public static string View2ColumnFlagsBKey()
    {
        return Cache[7797] ?? DecodeAndCache(7797, -1, -1);
    }

    public static string View2ColumnFlagsCKey()
    {
        return Cache[7798] ?? DecodeAndCache(7798, -1, -1);
    }

    public static string View2ColumnFlagsDKey()
    {
        return Cache[7799] ?? DecodeAndCache(7799, -1, -1);
    }

    public static string View2ColumnFlagsEKey()
    {
        return Cache[7800] ?? DecodeAndCache(7800, -1, -1);
    }

    public static string View2ColumnFlagsGKey()
    {
        return Cache[7801] ?? DecodeAndCache(7801, -1, -1);
    }

    public static string View2ColumnFlagsFKey()
    {
        return Cache[7802] ?? DecodeAndCache(7802, -1, -1);
    }

    public static string View2ColumnFlagsHKey()
    {
        return Cache[7803] ?? DecodeAndCache(7803, -1, -1);
    }

    public static string View2HiddenKey()
    {
        return Cache[7804] ?? DecodeAndCache(7804, -1, -1);
    }

    public static string View2OrderKey()
    {
        return Cache[7805] ?? DecodeAndCache(7805, -1, -1);
    }

    public static string View3ColumnPositionsKey()
    {
        return Cache[7806] ?? DecodeAndCache(7806, -1, -1);
    }

    public static string View3ColumnDataAKey()
    {
        return Cache[7807] ?? DecodeAndCache(7807, -1, -1);
    }

    public static string View3ColumnDataBKey()
    {
        return Cache[7808] ?? DecodeAndCache(7808, -1, -1);
    }

    public static string View3ColumnDataCKey()
    {
        return Cache[7809] ?? DecodeAndCache(7809, -1, -1);
    }

    public static string View3ColumnDataDKey()
    {
        return Cache[7810] ?? DecodeAndCache(7810, -1, -1);
    }

    public static string View3ColumnDataEKey()
    {
        return Cache[7811] ?? DecodeAndCache(7811, -1, -1);
    }

    public static string View3ColumnDataFKey()
    {
        return Cache[7812] ?? DecodeAndCache(7812, -1, -1);
    }

    public static string View3ColumnDataGKey()
    {
        return Cache[7813] ?? DecodeAndCache(7813, -1, -1);
    }

    public static string View3ColumnDataHKey()
    {
        return Cache[7814] ?? DecodeAndCache(7814, -1, -1);
    }

    public static string View3ColumnDataIKey()
    {
        return Cache[7815] ?? DecodeAndCache(7815, -1, -1);
    }

    public static string View3VisibleKey()
    {
        return Cache[7816] ?? DecodeAndCache(7816, -1, -1);
    }

    public static string View3ColumnFlagsAKey()
    {
        return Cache[7817] ?? DecodeAndCache(7817, -1, -1);
    }

    public static string View3ColumnFlagsBKey()
    {
        return Cache[7818] ?? DecodeAndCache(7818, -1, -1);
    }

    public static string View3ColumnFlagsCKey()
    {
        return Cache[7819] ?? DecodeAndCache(7819, -1, -1);
    }

    public static string View3ColumnFlagsDKey()
    {
        return Cache[7820] ?? DecodeAndCache(7820, -1, -1);
    }

    public static string View3ColumnFlagsEKey()
    {
        return Cache[7821] ?? DecodeAndCache(7821, -1, -1);
    }

    public static string View3ColumnFlagsGKey()
    {
        return Cache[7822] ?? DecodeAndCache(7822, -1, -1);
    }

    public static string View3ColumnFlagsFKey()
    {
        return Cache[7823] ?? DecodeAndCache(7823, -1, -1);
    }

    public static string View3ColumnFlagsHKey()
    {
        return Cache[7824] ?? DecodeAndCache(7824, -1, -1);
    }

    public static string View3HiddenKey()
    {
        return Cache[7825] ?? DecodeAndCache(7825, -1, -1);
    }

    public static string View3OrderKey()
    {
        return Cache[7826] ?? DecodeAndCache(7826, -1, -1);
    }

    public static string View4ColumnPositionsKey()
    {
        return Cache[7827] ?? DecodeAndCache(7827, -1, -1);
    }

    public static string View4ColumnDataAKey()
    {
        return Cache[7828] ?? DecodeAndCache(7828, -1, -1);
    }

    public static string View4ColumnDataBKey()
    {
        return Cache[7829] ?? DecodeAndCache(7829, -1, -1);
    }

    public static string View4ColumnDataCKey()
    {
        return Cache[7830] ?? DecodeAndCache(7830, -1, -1);
    }

    public static string View4ColumnDataDKey()
    {
        return Cache[7831] ?? DecodeAndCache(7831, -1, -1);
    }

    public static string View4ColumnDataEKey()
    {
        return Cache[7832] ?? DecodeAndCache(7832, -1, -1);
    }

    public static string View4ColumnDataFKey()
    {
        return Cache[7833] ?? DecodeAndCache(7833, -1, -1);
    }

    public static string View4ColumnDataGKey()
    {
        return Cache[7834] ?? DecodeAndCache(7834, -1, -1);
    }

    public static string View4ColumnDataHKey()
    {
        return Cache[7835] ?? DecodeAndCache(7835, -1, -1);
    }

    public static string View4ColumnDataIKey()
    {
        return Cache[7836] ?? DecodeAndCache(7836, -1, -1);
    }

    public static string View4VisibleKey()
    {
        return Cache[7837] ?? DecodeAndCache(7837, -1, -1);
    }

    public static string View4ColumnFlagsAKey()
    {
        return Cache[7838] ?? DecodeAndCache(7838, -1, -1);
    }

    public static string View4ColumnFlagsBKey()
    {
        return Cache[7839] ?? DecodeAndCache(7839, -1, -1);
    }

    public static string View4ColumnFlagsCKey()
    {
        return Cache[7840] ?? DecodeAndCache(7840, -1, -1);
    }

    public static string View4ColumnFlagsDKey()
    {
        return Cache[7841] ?? DecodeAndCache(7841, -1, -1);
    }

    public static string View4ColumnFlagsEKey()
    {
        return Cache[7842] ?? DecodeAndCache(7842, -1, -1);
    }

    public static string View4ColumnFlagsGKey()
    {
        return Cache[7843] ?? DecodeAndCache(7843, -1, -1);
    }

    public static string View4ColumnFlagsFKey()
    {
        return Cache[7844] ?? DecodeAndCache(7844, -1, -1);
    }

    public static string View4ColumnFlagsHKey()
    {
        return Cache[7845] ?? DecodeAndCache(7845, -1, -1);
    }

    public static string View4HiddenKey()
    {
        return Cache[7846] ?? DecodeAndCache(7846, -1, -1);
    }

    public static string View4OrderKey()
    {
        return Cache[7847] ?? DecodeAndCache(7847, -1, -1);
    }

    public static string View5ColumnPositionsKey()
    {
        return Cache[7848] ?? DecodeAndCache(7848, -1, -1);
    }

    public static string View5ColumnDataAKey()
    {
        return Cache[7849] ?? DecodeAndCache(7849, -1, -1);
    }

    public static string View5ColumnDataBKey()
    {
        return Cache[7850] ?? DecodeAndCache(7850, -1, -1);
    }

    public static string View5ColumnDataCKey()
    {
        return Cache[7851] ?? DecodeAndCache(7851, -1, -1);
    }

    public static string View5ColumnDataDKey()
    {
        return Cache[7852] ?? DecodeAndCache(7852, -1, -1);
    }

    public static string View5ColumnDataEKey()
    {
        return Cache[7853] ?? DecodeAndCache(7853, -1, -1);
    }

    public static string View5ColumnDataFKey()
    {
        return Cache[7854] ?? DecodeAndCache(7854, -1, -1);
    }

    public static string View5ColumnDataGKey()
    {
        return Cache[7855] ?? DecodeAndCache(7855, -1, -1);
    }

    public static string View5ColumnDataHKey()
    {
        return Cache[7856] ?? DecodeAndCache(7856, -1, -1);
    }

    public static string View5ColumnDataIKey()
    {
        return Cache[7857] ?? DecodeAndCache(7857, -1, -1);
    }

    public static string View5VisibleKey()
    {
        return Cache[7858] ?? DecodeAndCache(7858, -1, -1);
    }

    public static string View5ColumnFlagsAKey()
    {
        return Cache[7859] ?? DecodeAndCache(7859, -1, -1);
    }

    public static string View5ColumnFlagsBKey()
    {
        return Cache[7860] ?? DecodeAndCache(7860, -1, -1);
    }

    public static string View5ColumnFlagsCKey()
    {
        return Cache[7861] ?? DecodeAndCache(7861, -1, -1);
    }

    public static string View5ColumnFlagsDKey()
    {
        return Cache[7862] ?? DecodeAndCache(7862, -1, -1);
    }

    public static string View5ColumnFlagsEKey()
    {
        return Cache[7863] ?? DecodeAndCache(7863, -1, -1);
    }

    public static string View5ColumnFlagsGKey()
    {
        return Cache[7864] ?? DecodeAndCache(7864, -1, -1);
    }

    public static string View5ColumnFlagsFKey()
    {
        return Cache[7865] ?? DecodeAndCache(7865, -1, -1);
    }

    public static string View5ColumnFlagsHKey()
    {
        return Cache[7866] ?? DecodeAndCache(7866, -1, -1);
    }

    public static string View5HiddenKey()
    {
        return Cache[7867] ?? DecodeAndCache(7867, -1, -1);
    }

    public static string View5OrderKey()
    {
        return Cache[7868] ?? DecodeAndCache(7868, -1, -1);
    }

    public static string View6ColumnPositionsKey()
    {
        return Cache[7869] ?? DecodeAndCache(7869, -1, -1);
    }

    public static string View6ColumnDataAKey()
    {
        return Cache[7870] ?? DecodeAndCache(7870, -1, -1);
    }

    public static string View6ColumnDataBKey()
    {
        return Cache[7871] ?? DecodeAndCache(7871, -1, -1);
    }

    public static string View6ColumnDataCKey()
    {
        return Cache[7872] ?? DecodeAndCache(7872, -1, -1);
    }

    public static string View6ColumnDataDKey()
    {
        return Cache[7873] ?? DecodeAndCache(7873, -1, -1);
    }

    public static string View6ColumnDataEKey()
    {
        return Cache[7874] ?? DecodeAndCache(7874, -1, -1);
    }

    public static string View6ColumnDataFKey()
    {
        return Cache[7875] ?? DecodeAndCache(7875, -1, -1);
    }

    public static string View6ColumnDataGKey()
    {
        return Cache[7876] ?? DecodeAndCache(7876, -1, -1);
    }

    public static string View6ColumnDataHKey()
    {
        return Cache[7877] ?? DecodeAndCache(7877, -1, -1);
    }

    public static string View6ColumnDataIKey()
    {
        return Cache[7878] ?? DecodeAndCache(7878, -1, -1);
    }

    public static string View6VisibleKey()
    {
        return Cache[7879] ?? DecodeAndCache(7879, -1, -1);
    }

    public static string View6ColumnFlagsAKey()
    {
        return Cache[7880] ?? DecodeAndCache(7880, -1, -1);
    }

    public static string View6ColumnFlagsBKey()
    {
        return Cache[7881] ?? DecodeAndCache(7881, -1, -1);
    }

    public static string View6ColumnFlagsCKey()
    {
        return Cache[7882] ?? DecodeAndCache(7882, -1, -1);
    }

    public static string View6ColumnFlagsDKey()
    {
        return Cache[7883] ?? DecodeAndCache(7883, -1, -1);
    }

    public static string View6ColumnFlagsEKey()
    {
        return Cache[7884] ?? DecodeAndCache(7884, -1, -1);
    }

    public static string View6ColumnFlagsGKey()
    {
        return Cache[7885] ?? DecodeAndCache(7885, -1, -1);
    }

    public static string View6ColumnFlagsFKey()
    {
        return Cache[7886] ?? DecodeAndCache(7886, -1, -1);
    }

    public static string View6ColumnFlagsHKey()
    {
        return Cache[7887] ?? DecodeAndCache(7887, -1, -1);
    }

    public static string View6HiddenKey()
    {
        return Cache[7888] ?? DecodeAndCache(7888, -1, -1);
    }

    public static string View6OrderKey()
    {
        return Cache[7889] ?? DecodeAndCache(7889, -1, -1);
    }

    public static string SettingValue38Key()
    {
        return Cache[7890] ?? DecodeAndCache(7890, -1, -1);
    }

    public static string SettingValue39Key()
    {
        return Cache[7891] ?? DecodeAndCache(7891, -1, -1);
    }

    public static string SettingValue40Key()
    {
        return Cache[7892] ?? DecodeAndCache(7892, -1, -1);
    }

    public static string SettingValue41Key()
    {
        return Cache[7893] ?? DecodeAndCache(7893, -1, -1);
    }

    public static string FontSizeSettingAKey()
    {
        return Cache[7894] ?? DecodeAndCache(7894, -1, -1);
    }

    public static string ShowToolbarSettingKey()
    {
        return Cache[7895] ?? DecodeAndCache(7895, -1, -1);
    }

    public static string ShowLegendSettingKey()
    {
        return Cache[7896] ?? DecodeAndCache(7896, -1, -1);
    }

    public static string SettingFlag53Key()
    {
        return Cache[7897] ?? DecodeAndCache(7897, -1, -1);
    }

    public static string ForeColorSettingAAltKey()
    {
        return Cache[7898] ?? DecodeAndCache(7898, -1, -1);
    }

    public static string ForeColorSettingAKey()
    {
        return Cache[7899] ?? DecodeAndCache(7899, -1, -1);
    }

    public static string BackColorSettingKAltKey()
    {
        return Cache[7900] ?? DecodeAndCache(7900, -1, -1);
    }

    public static string BackColorSettingKKey()
    {
        return Cache[7901] ?? DecodeAndCache(7901, -1, -1);
    }

    public static string FontSettingANameKey()
    {
        return Cache[7902] ?? DecodeAndCache(7902, -1, -1);
    }

    public static string FontSettingASizeKey()
    {
        return Cache[7903] ?? DecodeAndCache(7903, -1, -1);
    }

    public static string FontSettingAStyleKey()
    {
        return Cache[7904] ?? DecodeAndCache(7904, -1, -1);
    }

    public static string ShowTimestampSettingKey()
    {
        return Cache[7905] ?? DecodeAndCache(7905, -1, -1);
    }

    public static string ShowHeaderSettingKey()
    {
        return Cache[7906] ?? DecodeAndCache(7906, -1, -1);
    }

    public static string FontSettingBNameKey()
    {
        return Cache[7907] ?? DecodeAndCache(7907, -1, -1);
    }

    public static string FontSettingBSizeKey()
    {
        return Cache[7908] ?? DecodeAndCache(7908, -1, -1);
    }

    public static string FontSettingBStyleKey()
    {
        return Cache[7909] ?? DecodeAndCache(7909, -1, -1);
    }

    public static string FontSizeSettingBKey()
    {
        return Cache[7910] ?? DecodeAndCache(7910, -1, -1);
    }

    public static string SettingValue42Key()
    {
        return Cache[7911] ?? DecodeAndCache(7911, -1, -1);
    }

    public static string SettingFlag54Key()
    {
        return Cache[7912] ?? DecodeAndCache(7912, -1, -1);
    }

    public static string SettingFlag55Key()
    {
        return Cache[7913] ?? DecodeAndCache(7913, -1, -1);
    }

    public static string FontSizeSettingCKey()
    {
        return Cache[7914] ?? DecodeAndCache(7914, -1, -1);
    }

    public static string ForeColorSettingBAltKey()
    {
        return Cache[7915] ?? DecodeAndCache(7915, -1, -1);
    }

    public static string ForeColorSettingBKey()
    {
        return Cache[7916] ?? DecodeAndCache(7916, -1, -1);
    }

    public static string BackColorSettingLAltKey()
    {
        return Cache[7917] ?? DecodeAndCache(7917, -1, -1);
    }

    public static string BackColorSettingLKey()
    {
        return Cache[7918] ?? DecodeAndCache(7918, -1, -1);
    }

    public static string FontSettingCNameKey()
    {
        return Cache[7919] ?? DecodeAndCache(7919, -1, -1);
    }

    public static string FontSettingCSizeKey()
    {
        return Cache[7920] ?? DecodeAndCache(7920, -1, -1);
    }

    public static string FontSettingCStyleKey()
    {
        return Cache[7921] ?? DecodeAndCache(7921, -1, -1);
    }

    public static string SettingValue43Key()
    {
        return Cache[7922] ?? DecodeAndCache(7922, -1, -1);
    }

    public static string SettingFlag56Key()
    {
        return Cache[7923] ?? DecodeAndCache(7923, -1, -1);
    }

    public static string SettingValue44Key()
    {
        return Cache[7924] ?? DecodeAndCache(7924, -1, -1);
    }

    public static string SettingValue45Key()
    {
        return Cache[7925] ?? DecodeAndCache(7925, -1, -1);
    }

    public static string SettingValue46Key()
    {
        return Cache[7926] ?? DecodeAndCache(7926, -1, -1);
    }

    public static string SettingValue47Key()
    {
        return Cache[7927] ?? DecodeAndCache(7927, -1, -1);
    }

    public static string SettingValue48Key()
    {
        return Cache[7928] ?? DecodeAndCache(7928, -1, -1);
    }

    public static string SettingValue49Key()
    {
        return Cache[7929] ?? DecodeAndCache(7929, -1, -1);
    }

    public static string SettingFlag57Key()
    {
        return Cache[7930] ?? DecodeAndCache(7930, -1, -1);
    }

    public static string SettingFlag58Key()
    {
        return Cache[7931] ?? DecodeAndCache(7931, -1, -1);
    }

    public static string SettingFlag59Key()
    {
        return Cache[7932] ?? DecodeAndCache(7932, -1, -1);
    }

    public static string SettingFlag60Key()
    {
        return Cache[7933] ?? DecodeAndCache(7933, -1, -1);
    }

    public static string SettingFlag61Key()
    {
        return Cache[7934] ?? DecodeAndCache(7934, -1, -1);
    }

    public static string SettingFlag62Key()
    {
        return Cache[7935] ?? DecodeAndCache(7935, -1, -1);
    }

    public static string SettingFlag63Key()
    {
        return Cache[7936] ?? DecodeAndCache(7936, -1, -1);
    }

    public static string SettingFlag64Key()
    {
        return Cache[7937] ?? DecodeAndCache(7937, -1, -1);
    }

    public static string SettingFlag65Key()
    {
        return Cache[7938] ?? DecodeAndCache(7938, -1, -1);
    }

    public static string SettingValue50Key()
    {
        return Cache[7939] ?? DecodeAndCache(7939, -1, -1);
    }

    public static string SettingValue51Key()
    {
        return Cache[7940] ?? DecodeAndCache(7940, -1, -1);
    }

    public static string SettingFlag66Key()
    {
        return Cache[7941] ?? DecodeAndCache(7941, -1, -1);
    }

    public static string SettingFlag67Key()
    {
        return Cache[7942] ?? DecodeAndCache(7942, -1, -1);
    }

    public static string SettingFlag68Key()
    {
        return Cache[7943] ?? DecodeAndCache(7943, -1, -1);
    }

    public static string SettingFlag69Key()
    {
        return Cache[7944] ?? DecodeAndCache(7944, -1, -1);
    }

    public static string SettingValue52Key()
    {
        return Cache[7945] ?? DecodeAndCache(7945, -1, -1);
    }

    public static string SettingFlag70Key()
    {
        return Cache[7946] ?? DecodeAndCache(7946, -1, -1);
    }

    public static string SettingValue53Key()
    {
        return Cache[7947] ?? DecodeAndCache(7947, -1, -1);
    }

    public static string SettingFlag71Key()
    {
        return Cache[7948] ?? DecodeAndCache(7948, -1, -1);
    }

    public static string SettingFlag72Key()
    {
        return Cache[7949] ?? DecodeAndCache(7949, -1, -1);
    }

    public static string SettingValue54Key()
    {
        return Cache[7950] ?? DecodeAndCache(7950, -1, -1);
    }

    public static string SettingValue55Key()
    {
        return Cache[7951] ?? DecodeAndCache(7951, -1, -1);
    }

    public static string SettingValue56Key()
    {
        return Cache[7952] ?? DecodeAndCache(7952, -1, -1);
    }

    public static string SettingFlag73Key()
    {
        return Cache[7953] ?? DecodeAndCache(7953, -1, -1);
    }

    public static string SettingValue57Key()
    {
        return Cache[7954] ?? DecodeAndCache(7954, -1, -1);
    }

    public static string SettingValue59Key()
    {
        return Cache[7955] ?? DecodeAndCache(7955, -1, -1);
    }

    public static string SettingValue58Key()
    {
        return Cache[7956] ?? DecodeAndCache(7956, -1, -1);
    }

    public static string SettingValue60Key()
    {
        return Cache[7957] ?? DecodeAndCache(7957, -1, -1);
    }

    public static string SettingValue61Key()
    {
        return Cache[7958] ?? DecodeAndCache(7958, -1, -1);
    }

    public static string SettingValue62Key()
    {
        return Cache[7959] ?? DecodeAndCache(7959, -1, -1);
    }

    public static string SettingValue63Key()
    {
        return Cache[7960] ?? DecodeAndCache(7960, -1, -1);
    }

    public static string SettingValue64Key()
    {
        return Cache[7961] ?? DecodeAndCache(7961, -1, -1);
    }

    public static string SettingFlag74Key()
    {
        return Cache[7962] ?? DecodeAndCache(7962, -1, -1);
    }

    public static string SettingFlag75Key()
    {
        return Cache[7963] ?? DecodeAndCache(7963, -1, -1);
    }

    public static string SettingFlag76Key()
    {
        return Cache[7964] ?? DecodeAndCache(7964, -1, -1);
    }

    public static string SettingFlag77Key()
    {
        return Cache[7965] ?? DecodeAndCache(7965, -1, -1);
    }

    public static string SettingFlag78Key()
    {
        return Cache[7966] ?? DecodeAndCache(7966, -1, -1);
    }

    public static string SettingFlag79Key()
    {
        return Cache[7967] ?? DecodeAndCache(7967, -1, -1);
    }

    public static string SettingFlag80Key()
    {
        return Cache[7968] ?? DecodeAndCache(7968, -1, -1);
    }

    public static string SettingFlag81Key()
    {
        return Cache[7969] ?? DecodeAndCache(7969, -1, -1);
    }

    public static string SettingFlag82Key()
    {
        return Cache[7970] ?? DecodeAndCache(7970, -1, -1);
    }

    public static string SettingFlag83Key()
    {
        return Cache[7971] ?? DecodeAndCache(7971, -1, -1);
    }

    public static string SettingFlag84Key()
    {
        return Cache[7972] ?? DecodeAndCache(7972, -1, -1);
    }

    public static string SettingFlag85Key()
    {
        return Cache[7973] ?? DecodeAndCache(7973, -1, -1);
    }

    public static string SettingFlag86Key()
    {
        return Cache[7974] ?? DecodeAndCache(7974, -1, -1);
    }

    public static string SettingValue65Key()
    {
        return Cache[7975] ?? DecodeAndCache(7975, -1, -1);
    }

    public static string SettingFlag87Key()
    {
        return Cache[7976] ?? DecodeAndCache(7976, -1, -1);
    }

    public static string SettingValue66Key()
    {
        return Cache[7977] ?? DecodeAndCache(7977, -1, -1);
    }

    public static string SettingFlag88Key()
    {
        return Cache[7978] ?? DecodeAndCache(7978, -1, -1);
    }

    public static string SettingFlag89Key()
    {
        return Cache[7979] ?? DecodeAndCache(7979, -1, -1);
    }

    public static string SettingValue67Key()
    {
        return Cache[7980] ?? DecodeAndCache(7980, -1, -1);
    }

    public static string SettingValue68Key()
    {
        return Cache[7981] ?? DecodeAndCache(7981, -1, -1);
    }

    public static string SettingFlag90Key()
    {
        return Cache[7982] ?? DecodeAndCache(7982, -1, -1);
    }

    public static string SettingFlag91Key()
    {
        return Cache[7983] ?? DecodeAndCache(7983, -1, -1);
    }

    public static string FontSizeSettingDKey()
    {
        return Cache[7984] ?? DecodeAndCache(7984, -1, -1);
    }

    public static string ForeColorSettingCAltKey()
    {
        return Cache[7985] ?? DecodeAndCache(7985, -1, -1);
    }

    public static string ForeColorSettingCKey()
    {
        return Cache[7986] ?? DecodeAndCache(7986, -1, -1);
    }

    public static string BackColorSettingMAltKey()
    {
        return Cache[7987] ?? DecodeAndCache(7987, -1, -1);
    }

    public static string BackColorSettingMKey()
    {
        return Cache[7988] ?? DecodeAndCache(7988, -1, -1);
    }

    public static string FontSettingDNameKey()
    {
        return Cache[7989] ?? DecodeAndCache(7989, -1, -1);
    }

    public static string FontSettingDSizeKey()
    {
        return Cache[7990] ?? DecodeAndCache(7990, -1, -1);
    }

    public static string FontSettingDStyleKey()
    {
        return Cache[7991] ?? DecodeAndCache(7991, -1, -1);
    }

    public static string SettingValue69Key()
    {
        return Cache[7992] ?? DecodeAndCache(7992, -1, -1);
    }

    public static string SettingValue70Key()
    {
        return Cache[7993] ?? DecodeAndCache(7993, -1, -1);
    }

    public static string SettingValue71Key()
    {
        return Cache[7994] ?? DecodeAndCache(7994, -1, -1);
    }

    public static string SettingFlag92Key()
    {
        return Cache[7995] ?? DecodeAndCache(7995, -1, -1);
    }

    public static string SettingFlag93Key()
    {
        return Cache[7996] ?? DecodeAndCache(7996, -1, -1);
    }

    public static string SettingFlag94Key()
    {
        return Cache[7997] ?? DecodeAndCache(7997, -1, -1);
    }

    public static string SettingFlag95Key()
    {
        return Cache[7998] ?? DecodeAndCache(7998, -1, -1);
    }

    public static string SettingFlag96Key()
    {
        return Cache[7999] ?? DecodeAndCache(7999, -1, -1);
    }

    public static string SettingFlag97Key()
    {
        return Cache[8000] ?? DecodeAndCache(8000, -1, -1);
    }

    public static string SettingFlag98Key()
    {
        return Cache[8001] ?? DecodeAndCache(8001, -1, -1);
    }

    public static string SettingFlag99Key()
    {
        return Cache[8002] ?? DecodeAndCache(8002, -1, -1);
    }

    public static string SettingFlag100Key()
    {
        return Cache[8003] ?? DecodeAndCache(8003, -1, -1);
    }

    public static string SettingFlag101Key()
    {
        return Cache[8004] ?? DecodeAndCache(8004, -1, -1);
    }

    public static string SettingFlag102Key()
    {
        return Cache[8005] ?? DecodeAndCache(8005, -1, -1);
    }

    public static string SettingFlag103Key()
    {
        return Cache[8006] ?? DecodeAndCache(8006, -1, -1);
    }

    public static string SettingFlag104Key()
    {
        return Cache[8007] ?? DecodeAndCache(8007, -1, -1);
    }

    public static string SettingValue72Key()
    {
        return Cache[8008] ?? DecodeAndCache(8008, -1, -1);
    }

    public static string SettingFlag105Key()
    {
        return Cache[8009] ?? DecodeAndCache(8009, -1, -1);
    }

    public static string SettingValue73Key()
    {
        return Cache[8010] ?? DecodeAndCache(8010, -1, -1);
    }

    public static string SettingFlag106Key()
    {
        return Cache[8011] ?? DecodeAndCache(8011, -1, -1);
    }

    public static string SettingFlag107Key()
    {
        return Cache[8012] ?? DecodeAndCache(8012, -1, -1);
    }

    public static string SettingFlag108Key()
    {
        return Cache[8013] ?? DecodeAndCache(8013, -1, -1);
    }

    public static string SettingFlag109Key()
    {
        return Cache[8014] ?? DecodeAndCache(8014, -1, -1);
    }

    public static string SettingValue74Key()
    {
        return Cache[8015] ?? DecodeAndCache(8015, -1, -1);
    }

    public static string FontSizeSettingEKey()
    {
        return Cache[8016] ?? DecodeAndCache(8016, -1, -1);
    }

    public static string FontSettingENameKey()
    {
        return Cache[8017] ?? DecodeAndCache(8017, -1, -1);
    }

    public static string FontSettingESizeKey()
    {
        return Cache[8018] ?? DecodeAndCache(8018, -1, -1);
    }

    public static string FontSettingEStyleKey()
    {
        return Cache[8019] ?? DecodeAndCache(8019, -1, -1);
    }

    public static string RootEntryKey()
    {
        return Cache[8020] ?? DecodeAndCache(8020, -1, -1);
    }

    public static string SelectedCapacityKey()
    {
        return Cache[8021] ?? DecodeAndCache(8021, -1, -1);
    }

    public static string ListCountCurrentKey()
    {
        return Cache[8022] ?? DecodeAndCache(8022, -1, -1);
    }

    public static string SchemeNumber1Key()
    {
        return Cache[8023] ?? DecodeAndCache(8023, -1, -1);
    }

    public static string SchemeText1Key()
    {
        return Cache[8024] ?? DecodeAndCache(8024, -1, -1);
    }

    public static string SchemeText2Key()
    {
        return Cache[8025] ?? DecodeAndCache(8025, -1, -1);
    }

    public static string SchemeFlag1Key()
    {
        return Cache[8026] ?? DecodeAndCache(8026, -1, -1);
    }

    public static string SchemeText3Key()
    {
        return Cache[8027] ?? DecodeAndCache(8027, -1, -1);
    }

    public static string SchemeText4Key()
    {
        return Cache[8028] ?? DecodeAndCache(8028, -1, -1);
    }

    public static string SchemeFlag2Key()
    {
        return Cache[8029] ?? DecodeAndCache(8029, -1, -1);
    }

    public static string SchemeFlag3Key()
    {
        return Cache[8030] ?? DecodeAndCache(8030, -1, -1);
    }

    public static string SchemeFlag4Key()
    {
        return Cache[8031] ?? DecodeAndCache(8031, -1, -1);
    }

    public static string SchemeText5Key()
    {
        return Cache[8032] ?? DecodeAndCache(8032, -1, -1);
    }

    public static string SchemeFlag5Key()
    {
        return Cache[8033] ?? DecodeAndCache(8033, -1, -1);
    }

    public static string SchemeFlag6Key()
    {
        return Cache[8034] ?? DecodeAndCache(8034, -1, -1);
    }

    public static string SchemeTexts1Key()
    {
        return Cache[8035] ?? DecodeAndCache(8035, -1, -1);
    }

    public static string SchemeText6Key()
    {
        return Cache[8036] ?? DecodeAndCache(8036, -1, -1);
    }

    public static string SchemeFlag7Key()
    {
        return Cache[8037] ?? DecodeAndCache(8037, -1, -1);
    }

    public static string SchemeFlag8Key()
    {
        return Cache[8038] ?? DecodeAndCache(8038, -1, -1);
    }

    public static string SchemeFlag9Key()
    {
        return Cache[8039] ?? DecodeAndCache(8039, -1, -1);
    }

    public static string SchemeText7Key()
    {
        return Cache[8040] ?? DecodeAndCache(8040, -1, -1);
    }

    public static string SchemeText8Key()
    {
        return Cache[8041] ?? DecodeAndCache(8041, -1, -1);
    }

    public static string SchemeFlag10Key()
    {
        return Cache[8042] ?? DecodeAndCache(8042, -1, -1);
    }

    public static string SchemeFlag11Key()
    {
        return Cache[8043] ?? DecodeAndCache(8043, -1, -1);
    }

    public static string SchemeFlag12Key()
    {
        return Cache[8044] ?? DecodeAndCache(8044, -1, -1);
    }

    public static string SchemeTexts2Key()
    {
        return Cache[8045] ?? DecodeAndCache(8045, -1, -1);
    }

    public static string SelectedPathKey()
    {
        return Cache[8046] ?? DecodeAndCache(8046, -1, -1);
    }

    public static string ExtraFlag1Key()
    {
        return Cache[8047] ?? DecodeAndCache(8047, -1, -1);
    }

    public static string ExtraNumber1Key()
    {
        return Cache[8048] ?? DecodeAndCache(8048, -1, -1);
    }

    public static string ExtraNumber2Key()
    {
        return Cache[8049] ?? DecodeAndCache(8049, -1, -1);
    }

    public static string ExtraText1Key()
    {
        return Cache[8050] ?? DecodeAndCache(8050, -1, -1);
    }

    public static string ExtraText2Key()
    {
        return Cache[8051] ?? DecodeAndCache(8051, -1, -1);
    }

    public static string ExtraText3Key()
    {
        return Cache[8052] ?? DecodeAndCache(8052, -1, -1);
    }

    public static string ExtraText4Key()
    {
        return Cache[8053] ?? DecodeAndCache(8053, -1, -1);
    }

    public static string ExtraText5Key()
    {
        return Cache[8054] ?? DecodeAndCache(8054, -1, -1);
    }

    public static string ExtraText6Key()
    {
        return Cache[8055] ?? DecodeAndCache(8055, -1, -1);
    }

    public static string ExtraText7Key()
    {
        return Cache[8056] ?? DecodeAndCache(8056, -1, -1);
    }

    public static string SettingFlag110Key()
    {
        return Cache[8057] ?? DecodeAndCache(8057, -1, -1);
    }

    public static string SettingFlag111Key()
    {
        return Cache[8058] ?? DecodeAndCache(8058, -1, -1);
    }

    public static string RecentListCountKey()
    {
        return Cache[8059] ?? DecodeAndCache(8059, -1, -1);
    }

    public static string RecentItemKey()
    {
        return Cache[8060] ?? DecodeAndCache(8060, -1, -1);
    }

    public static string PendingCountKey()
    {
        return Cache[8061] ?? DecodeAndCache(8061, -1, -1);
    }

    public static string PendingEntryKey()
    {
        return Cache[8062] ?? DecodeAndCache(8062, -1, -1);
    }

    public static string PathTextKey()
    {
        return Cache[8063] ?? DecodeAndCache(8063, -1, -1);
    }

    public static string AppPathToken()
    {
        return Cache[8064] ?? DecodeAndCache(8064, -1, -1);
    }

    public static string CheckedNameCountKey()
    {
        return Cache[8065] ?? DecodeAndCache(8065, -1, -1);
    }

    public static string CheckedNameKey()
    {
        return Cache[8066] ?? DecodeAndCache(8066, -1, -1);
    }

    public static string CheckedEnabledKey()
    {
        return Cache[8067] ?? DecodeAndCache(8067, -1, -1);
    }

    public static string ShowSidebarSettingKey()
    {
        return Cache[8068] ?? DecodeAndCache(8068, -1, -1);
    }

    public static string ListValueKey()
    {
        return Cache[8069] ?? DecodeAndCache(8069, -1, -1);
    }

    public static string SettingFlag112Key()
    {
        return Cache[8070] ?? DecodeAndCache(8070, -1, -1);
    }

    public static string OrderedSettingCountKey()
    {
        return Cache[8071] ?? DecodeAndCache(8071, -1, -1);
    }

    public static string OrderedSettingNameKey()
    {
        return Cache[8072] ?? DecodeAndCache(8072, -1, -1);
    }

    public static string OrderedSettingValueKey()
    {
        return Cache[8073] ?? DecodeAndCache(8073, -1, -1);
    }

    public static string SettingValue75Key()
    {
        return Cache[8074] ?? DecodeAndCache(8074, -1, -1);
    }

    public static string SelectedItemPathKey()
    {
        return Cache[8075] ?? DecodeAndCache(8075, -1, -1);
    }

    public static string SelectedItemExpandedKey()
    {
        return Cache[8076] ?? DecodeAndCache(8076, -1, -1);
    }

    public static string SelectedItemStampKey()
    {
        return Cache[8077] ?? DecodeAndCache(8077, -1, -1);
    }

    public static string SelectedItemTagNumberKey()
    {
        return Cache[8078] ?? DecodeAndCache(8078, -1, -1);
    }

    public static string SelectedItemTagFlagKey()
    {
        return Cache[8079] ?? DecodeAndCache(8079, -1, -1);
    }

    public static string SelectedItemTagTextKey()
    {
        return Cache[8080] ?? DecodeAndCache(8080, -1, -1);
    }

    public static string ItemCountKey()
    {
        return Cache[8081] ?? DecodeAndCache(8081, -1, -1);
    }

    public static string SourceNameKey()
    {
        return Cache[8082] ?? DecodeAndCache(8082, -1, -1);
    }

    public static string SourcePathKey()
    {
        return Cache[8083] ?? DecodeAndCache(8083, -1, -1);
    }

    public static string SettingFlag113Key()
    {
        return Cache[8084] ?? DecodeAndCache(8084, -1, -1);
    }

    public static string SettingValue76Key()
    {
        return Cache[8085] ?? DecodeAndCache(8085, -1, -1);
    }

    public static string SourceItemCountKey()
    {
        return Cache[8086] ?? DecodeAndCache(8086, -1, -1);
    }

    public static string SourceItemKindKey()
    {
        return Cache[8087] ?? DecodeAndCache(8087, -1, -1);
    }

    public static string SourceItemNameKey()
    {
        return Cache[8088] ?? DecodeAndCache(8088, -1, -1);
    }

    public static string SourceItemEnabledKey()
    {
        return Cache[8089] ?? DecodeAndCache(8089, -1, -1);
    }

    public static string SourceItemPathKey()
    {
        return Cache[8090] ?? DecodeAndCache(8090, -1, -1);
    }

    public static string TargetItemCountKey()
    {
        return Cache[8091] ?? DecodeAndCache(8091, -1, -1);
    }

    public static string TargetItemKindKey()
    {
        return Cache[8092] ?? DecodeAndCache(8092, -1, -1);
    }

    public static string TargetItemNameKey()
    {
        return Cache[8093] ?? DecodeAndCache(8093, -1, -1);
    }

    public static string TargetItemEnabledKey()
    {
        return Cache[8094] ?? DecodeAndCache(8094, -1, -1);
    }

    public static string TargetItemPathKey()
    {
        return Cache[8095] ?? DecodeAndCache(8095, -1, -1);
    }

    public static string SettingValue77Key()
    {
        return Cache[8096] ?? DecodeAndCache(8096, -1, -1);
    }

    public static string SettingFlag114Key()
    {
        return Cache[8097] ?? DecodeAndCache(8097, -1, -1);
    }

    public static string PendingNameCountKey()
    {
        return Cache[8098] ?? DecodeAndCache(8098, -1, -1);
    }

    public static string PendingNameKey()
    {
        return Cache[8099] ?? DecodeAndCache(8099, -1, -1);
    }

    public static string RecentNameValueKey()
    {
        return Cache[8100] ?? DecodeAndCache(8100, -1, -1);
    }

    public static string ShowRecentFlagAKey()
    {
        return Cache[8101] ?? DecodeAndCache(8101, -1, -1);
    }

    public static string ShowRecentFlagBKey()
    {
        return Cache[8102] ?? DecodeAndCache(8102, -1, -1);
    }

    public static string RecentPathValueKey()
    {
        return Cache[8103] ?? DecodeAndCache(8103, -1, -1);
    }

    public static string RecentSizeValueKey()
    {
        return Cache[8104] ?? DecodeAndCache(8104, -1, -1);
    }

    public static string ViewModeIndexKey()
    {
        return Cache[8105] ?? DecodeAndCache(8105, -1, -1);
    }

    public static string TodayLabelKey()
    {
        return Cache[8106] ?? DecodeAndCache(8106, -1, -1);
    }

    public static string EncodeKey()
    {
        return Cache[8107] ?? DecodeAndCache(8107, -1, -1);
    }

    public static string MachineNameKey()
    {
        return Cache[8108] ?? DecodeAndCache(8108, -1, -1);
    }

    public static string OsLabelKey()
    {
        return Cache[8109] ?? DecodeAndCache(8109, -1, -1);
    }

    public static string SessionKeyKey()
    {
        return Cache[8110] ?? DecodeAndCache(8110, -1, -1);
    }

    public static string SettingFlag115Key()
    {
        return Cache[8111] ?? DecodeAndCache(8111, -1, -1);
    }

    public static string SettingFlag116Key()
    {
        return Cache[8112] ?? DecodeAndCache(8112, -1, -1);
    }

    public static string SettingFlag117Key()
    {
        return Cache[8113] ?? DecodeAndCache(8113, -1, -1);
    }

    public static string ayQ()
    {
        return Cache[8114] ?? DecodeAndCache(8114, -1, -1);
    }

    public static string rJ()
    {
        return Cache[8115] ?? DecodeAndCache(8115, -1, -1);
    }

    public static string ayq()
    {
        return Cache[8116] ?? DecodeAndCache(8116, -1, -1);
    }

    public static string gy()
    {
        return Cache[8117] ?? DecodeAndCache(8117, -1, -1);
    }

    public static string Zg()
    {
        return Cache[8118] ?? DecodeAndCache(8118, -1, -1);
    }

    public static string awJ()
    {
        return Cache[8119] ?? DecodeAndCache(8119, -1, -1);
    }

    public static string awk()
    {
        return Cache[8120] ?? DecodeAndCache(8120, -1, -1);
    }

    public static string awl()
    {
        return Cache[8121] ?? DecodeAndCache(8121, -1, -1);
    }

    public static string awL()
    {
        return Cache[8122] ?? DecodeAndCache(8122, -1, -1);
    }

    public static string awM()
    {
        return Cache[8123] ?? DecodeAndCache(8123, -1, -1);
    }

    public static string gQ()
    {
        return Cache[8124] ?? DecodeAndCache(8124, -1, -1);
    }

    public static string aFj()
    {
        return Cache[8125] ?? DecodeAndCache(8125, -1, -1);
    }

    public static string awm()
    {
        return Cache[8126] ?? DecodeAndCache(8126, -1, -1);
    }

    public static string awn()
    {
        return Cache[8127] ?? DecodeAndCache(8127, -1, -1);
    }

    public static string aFl()
    {
        return Cache[8128] ?? DecodeAndCache(8128, -1, -1);
    }

    public static string awO()
    {
        return Cache[8129] ?? DecodeAndCache(8129, -1, -1);
    }

    public static string awo()
    {
        return Cache[8130] ?? DecodeAndCache(8130, -1, -1);
    }

    public static string aFO()
    {
        return Cache[8131] ?? DecodeAndCache(8131, -1, -1);
    }

    public static string awR()
    {
        return Cache[8132] ?? DecodeAndCache(8132, -1, -1);
    }

    public static string awr()
    {
        return Cache[8133] ?? DecodeAndCache(8133, -1, -1);
    }

    public static string aXK()
    {
        return Cache[8134] ?? DecodeAndCache(8134, -1, -1);
    }

    public static string aXk()
    {
        return Cache[8135] ?? DecodeAndCache(8135, -1, -1);
    }

    public static string aXL()
    {
        return Cache[8136] ?? DecodeAndCache(8136, -1, -1);
    }

    public static string aXl()
    {
        return Cache[8137] ?? DecodeAndCache(8137, -1, -1);
    }

    public static string aXM()
    {
        return Cache[8138] ?? DecodeAndCache(8138, -1, -1);
    }

    public static string aeO()
    {
        return Cache[8139] ?? DecodeAndCache(8139, -1, -1);
    }

    public static string aXm()
    {
        return Cache[8140] ?? DecodeAndCache(8140, -1, -1);
    }

    public static string aXN()
    {
        return Cache[8141] ?? DecodeAndCache(8141, -1, -1);
    }

    public static string aXn()
    {
        return Cache[8142] ?? DecodeAndCache(8142, -1, -1);
    }

    public static string aXO()
    {
        return Cache[8143] ?? DecodeAndCache(8143, -1, -1);
    }

    public static string aXo()
    {
        return Cache[8144] ?? DecodeAndCache(8144, -1, -1);
    }

    public static string aXP()
    {
        return Cache[8145] ?? DecodeAndCache(8145, -1, -1);
    }

    public static string aXp()
    {
        return Cache[8146] ?? DecodeAndCache(8146, -1, -1);
    }

    public static string aXQ()
    {
        return Cache[8147] ?? DecodeAndCache(8147, -1, -1);
    }

    public static string agJ()
    {
        return Cache[8148] ?? DecodeAndCache(8148, -1, -1);
    }

    public static string aXq()
    {
        return Cache[8149] ?? DecodeAndCache(8149, -1, -1);
    }

    public static string aXR()
    {
        return Cache[8150] ?? DecodeAndCache(8150, -1, -1);
    }

    public static string aXr()
    {
        return Cache[8151] ?? DecodeAndCache(8151, -1, -1);
    }

    public static string aXS()
    {
        return Cache[8152] ?? DecodeAndCache(8152, -1, -1);
    }

    public static string aXs()
    {
        return Cache[8153] ?? DecodeAndCache(8153, -1, -1);
    }

    public static string aXT()
    {
        return Cache[8154] ?? DecodeAndCache(8154, -1, -1);
    }

    public static string aXt()
    {
        return Cache[8155] ?? DecodeAndCache(8155, -1, -1);
    }

    public static string aXU()
    {
        return Cache[8156] ?? DecodeAndCache(8156, -1, -1);
    }

    public static string aXu()
    {
        return Cache[8157] ?? DecodeAndCache(8157, -1, -1);
    }

    public static string aXV()
    {
        return Cache[8158] ?? DecodeAndCache(8158, -1, -1);
    }

    public static string aXv()
    {
        return Cache[8159] ?? DecodeAndCache(8159, -1, -1);
    }

    public static string aXW()
    {
        return Cache[8160] ?? DecodeAndCache(8160, -1, -1);
    }

    public static string aXw()
    {
        return Cache[8161] ?? DecodeAndCache(8161, -1, -1);
    }

    public static string aXX()
    {
        return Cache[8162] ?? DecodeAndCache(8162, -1, -1);
    }

    public static string aXx()
    {
        return Cache[8163] ?? DecodeAndCache(8163, -1, -1);
    }

    public static string aXY()
    {
        return Cache[8164] ?? DecodeAndCache(8164, -1, -1);
    }

    public static string aXy()
    {
        return Cache[8165] ?? DecodeAndCache(8165, -1, -1);
    }

    public static string aXZ()
    {
        return Cache[8166] ?? DecodeAndCache(8166, -1, -1);
    }

    public static string aXz()
    {
        return Cache[8167] ?? DecodeAndCache(8167, -1, -1);
    }

    public static string axA()
    {
        return Cache[8168] ?? DecodeAndCache(8168, -1, -1);
    }

    public static string axa()
    {
        return Cache[8169] ?? DecodeAndCache(8169, -1, -1);
    }

    public static string axB()
    {
        return Cache[8170] ?? DecodeAndCache(8170, -1, -1);
    }

    public static string axb()
    {
        return Cache[8171] ?? DecodeAndCache(8171, -1, -1);
    }

    public static string axC()
    {
        return Cache[8172] ?? DecodeAndCache(8172, -1, -1);
    }

    public static string axc()
    {
        return Cache[8173] ?? DecodeAndCache(8173, -1, -1);
    }

    public static string axD()
    {
        return Cache[8174] ?? DecodeAndCache(8174, -1, -1);
    }

    public static string axd()
    {
        return Cache[8175] ?? DecodeAndCache(8175, -1, -1);
    }

    public static string axE()
    {
        return Cache[8176] ?? DecodeAndCache(8176, -1, -1);
    }

    public static string axe()
    {
        return Cache[8177] ?? DecodeAndCache(8177, -1, -1);
    }

    public static string axF()
    {
        return Cache[8178] ?? DecodeAndCache(8178, -1, -1);
    }

    public static string axf()
    {
        return Cache[8179] ?? DecodeAndCache(8179, -1, -1);
    }

    public static string axG()
    {
        return Cache[8180] ?? DecodeAndCache(8180, -1, -1);
    }

    public static string axg()
    {
        return Cache[8181] ?? DecodeAndCache(8181, -1, -1);
    }

    public static string axH()
    {
        return Cache[8182] ?? DecodeAndCache(8182, -1, -1);
    }

    public static string axh()
    {
        return Cache[8183] ?? DecodeAndCache(8183, -1, -1);
    }

    public static string axI()
    {
        return Cache[8184] ?? DecodeAndCache(8184, -1, -1);
    }

    public static string axi()
    {
        return Cache[8185] ?? DecodeAndCache(8185, -1, -1);
    }

    public static string axJ()
    {
        return Cache[8186] ?? DecodeAndCache(8186, -1, -1);
    }

    public static string axj()
    {
        return Cache[8187] ?? DecodeAndCache(8187, -1, -1);
    }

    public static string axK()
    {
        return Cache[8188] ?? DecodeAndCache(8188, -1, -1);
    }

    public static string axk()
    {
        return Cache[8189] ?? DecodeAndCache(8189, -1, -1);
    }

    public static string axL()
    {
        return Cache[8190] ?? DecodeAndCache(8190, -1, -1);
    }

    public static string axl()
    {
        return Cache[8191] ?? DecodeAndCache(8191, -1, -1);
    }

    public static string axM()
    {
        return Cache[8192] ?? DecodeAndCache(8192, -1, -1);
    }

    public static string axm()
    {
        return Cache[8193] ?? DecodeAndCache(8193, -1, -1);
    }

    public static string axN()
    {
        return Cache[8194] ?? DecodeAndCache(8194, -1, -1);
    }

    public static string axn()
    {
        return Cache[8195] ?? DecodeAndCache(8195, -1, -1);
    }

    public static string axO()
    {
        return Cache[8196] ?? DecodeAndCache(8196, -1, -1);
    }

    public static string axo()
    {
        return Cache[8197] ?? DecodeAndCache(8197, -1, -1);
    }

    public static string axP()
    {
        return Cache[8198] ?? DecodeAndCache(8198, -1, -1);
    }

    public static string axp()
    {
        return Cache[8199] ?? DecodeAndCache(8199, -1, -1);
    }

    public static string axQ()
    {
        return Cache[8200] ?? DecodeAndCache(8200, -1, -1);
    }

    public static string axq()
    {
        return Cache[8201] ?? DecodeAndCache(8201, -1, -1);
    }

    public static string axR()
    {
        return Cache[8202] ?? DecodeAndCache(8202, -1, -1);
    }

    public static string axr()
    {
        return Cache[8203] ?? DecodeAndCache(8203, -1, -1);
    }

    public static string axS()
    {
        return Cache[8204] ?? DecodeAndCache(8204, -1, -1);
    }

    public static string axs()
    {
        return Cache[8205] ?? DecodeAndCache(8205, -1, -1);
    }

    public static string axT()
    {
        return Cache[8206] ?? DecodeAndCache(8206, -1, -1);
    }

    public static string axt()
    {
        return Cache[8207] ?? DecodeAndCache(8207, -1, -1);
    }

    public static string axU()
    {
        return Cache[8208] ?? DecodeAndCache(8208, -1, -1);
    }

    public static string axu()
    {
        return Cache[8209] ?? DecodeAndCache(8209, -1, -1);
    }

    public static string axV()
    {
        return Cache[8210] ?? DecodeAndCache(8210, -1, -1);
    }

    public static string axv()
    {
        return Cache[8211] ?? DecodeAndCache(8211, -1, -1);
    }

    public static string axW()
    {
        return Cache[8212] ?? DecodeAndCache(8212, -1, -1);
    }

    public static string axw()
    {
        return Cache[8213] ?? DecodeAndCache(8213, -1, -1);
    }

    public static string axX()
    {
        return Cache[8214] ?? DecodeAndCache(8214, -1, -1);
    }

    public static string axx()
    {
        return Cache[8215] ?? DecodeAndCache(8215, -1, -1);
    }

    public static string axY()
    {
        return Cache[8216] ?? DecodeAndCache(8216, -1, -1);
    }

    public static string axy()
    {
        return Cache[8217] ?? DecodeAndCache(8217, -1, -1);
    }

    public static string axZ()
    {
        return Cache[8218] ?? DecodeAndCache(8218, -1, -1);
    }

    public static string axz()
    {
        return Cache[8219] ?? DecodeAndCache(8219, -1, -1);
    }

    public static string aYA()
    {
        return Cache[8220] ?? DecodeAndCache(8220, -1, -1);
    }

    public static string oT()
    {
        return Cache[8221] ?? DecodeAndCache(8221, -1, -1);
    }

    public static string aYa()
    {
        return Cache[8222] ?? DecodeAndCache(8222, -1, -1);
    }

    public static string aYB()
    {
        return Cache[8223] ?? DecodeAndCache(8223, -1, -1);
    }

    public static string aYb()
    {
        return Cache[8224] ?? DecodeAndCache(8224, -1, -1);
    }

    public static string ou()
    {
        return Cache[8225] ?? DecodeAndCache(8225, -1, -1);
    }

    public static string aYC()
    {
        return Cache[8226] ?? DecodeAndCache(8226, -1, -1);
    }

    public static string aYc()
    {
        return Cache[8227] ?? DecodeAndCache(8227, -1, -1);
    }

    public static string aYD()
    {
        return Cache[8228] ?? DecodeAndCache(8228, -1, -1);
    }

    public static string auo()
    {
        return Cache[8229] ?? DecodeAndCache(8229, -1, -1);
    }

    public static string aYd()
    {
        return Cache[8230] ?? DecodeAndCache(8230, -1, -1);
    }

    public static string aYE()
    {
        return Cache[8231] ?? DecodeAndCache(8231, -1, -1);
    }

    public static string aYe()
    {
        return Cache[8232] ?? DecodeAndCache(8232, -1, -1);
    }

    public static string ps()
    {
        return Cache[8233] ?? DecodeAndCache(8233, -1, -1);
    }

    public static string aYF()
    {
        return Cache[8234] ?? DecodeAndCache(8234, -1, -1);
    }

    public static string aYf()
    {
        return Cache[8235] ?? DecodeAndCache(8235, -1, -1);
    }

    public static string aYG()
    {
        return Cache[8236] ?? DecodeAndCache(8236, -1, -1);
    }

    public static string auM()
    {
        return Cache[8237] ?? DecodeAndCache(8237, -1, -1);
    }

    public static string aYg()
    {
        return Cache[8238] ?? DecodeAndCache(8238, -1, -1);
    }

    public static string aYH()
    {
        return Cache[8239] ?? DecodeAndCache(8239, -1, -1);
    }

    public static string aYh()
    {
        return Cache[8240] ?? DecodeAndCache(8240, -1, -1);
    }

    public static string aYI()
    {
        return Cache[8241] ?? DecodeAndCache(8241, -1, -1);
    }

    public static string aYi()
    {
        return Cache[8242] ?? DecodeAndCache(8242, -1, -1);
    }

    public static string aYJ()
    {
        return Cache[8243] ?? DecodeAndCache(8243, -1, -1);
    }

    public static string aun()
    {
        return Cache[8244] ?? DecodeAndCache(8244, -1, -1);
    }

    public static string aYj()
    {
        return Cache[8245] ?? DecodeAndCache(8245, -1, -1);
    }

    public static string aYK()
    {
        return Cache[8246] ?? DecodeAndCache(8246, -1, -1);
    }

    public static string aYk()
    {
        return Cache[8247] ?? DecodeAndCache(8247, -1, -1);
    }

    public static string MA()
    {
        return Cache[8248] ?? DecodeAndCache(8248, -1, -1);
    }

    public static string aYL()
    {
        return Cache[8249] ?? DecodeAndCache(8249, -1, -1);
    }

    public static string aYl()
    {
        return Cache[8250] ?? DecodeAndCache(8250, -1, -1);
    }

    public static string aYM()
    {
        return Cache[8251] ?? DecodeAndCache(8251, -1, -1);
    }

    public static string aYm()
    {
        return Cache[8252] ?? DecodeAndCache(8252, -1, -1);
    }

    public static string aYN()
    {
        return Cache[8253] ?? DecodeAndCache(8253, -1, -1);
    }

    public static string aYn()
    {
        return Cache[8254] ?? DecodeAndCache(8254, -1, -1);
    }

    public static string aYO()
    {
        return Cache[8255] ?? DecodeAndCache(8255, -1, -1);
    }

    public static string aYo()
    {
        return Cache[8256] ?? DecodeAndCache(8256, -1, -1);
    }

    public static string aYP()
    {
        return Cache[8257] ?? DecodeAndCache(8257, -1, -1);
    }

    public static string aYp()
    {
        return Cache[8258] ?? DecodeAndCache(8258, -1, -1);
    }

    public static string aYQ()
    {
        return Cache[8259] ?? DecodeAndCache(8259, -1, -1);
    }

    public static string aYq()
    {
        return Cache[8260] ?? DecodeAndCache(8260, -1, -1);
    }

    public static string aYR()
    {
        return Cache[8261] ?? DecodeAndCache(8261, -1, -1);
    }

    public static string aYr()
    {
        return Cache[8262] ?? DecodeAndCache(8262, -1, -1);
    }

    public static string aYS()
    {
        return Cache[8263] ?? DecodeAndCache(8263, -1, -1);
    }

    public static string aYs()
    {
        return Cache[8264] ?? DecodeAndCache(8264, -1, -1);
    }

    public static string aYT()
    {
        return Cache[8265] ?? DecodeAndCache(8265, -1, -1);
    }

    public static string aYt()
    {
        return Cache[8266] ?? DecodeAndCache(8266, -1, -1);
    }

    public static string aYU()
    {
        return Cache[8267] ?? DecodeAndCache(8267, -1, -1);
    }

    public static string aYu()
    {
        return Cache[8268] ?? DecodeAndCache(8268, -1, -1);
    }

    public static string aYV()
    {
        return Cache[8269] ?? DecodeAndCache(8269, -1, -1);
    }

    public static string aYv()
    {
        return Cache[8270] ?? DecodeAndCache(8270, -1, -1);
    }

    public static string aYW()
    {
        return Cache[8271] ?? DecodeAndCache(8271, -1, -1);
    }

    public static string aYw()
    {
        return Cache[8272] ?? DecodeAndCache(8272, -1, -1);
    }

    public static string sA()
    {
        return Cache[8273] ?? DecodeAndCache(8273, -1, -1);
    }

    public static string aYX()
    {
        return Cache[8274] ?? DecodeAndCache(8274, -1, -1);
    }

    public static string aYx()
    {
        return Cache[8275] ?? DecodeAndCache(8275, -1, -1);
    }

    public static string aYY()
    {
        return Cache[8276] ?? DecodeAndCache(8276, -1, -1);
    }

    public static string aYy()
    {
        return Cache[8277] ?? DecodeAndCache(8277, -1, -1);
    }

    public static string aYZ()
    {
        return Cache[8278] ?? DecodeAndCache(8278, -1, -1);
    }

    public static string SZ()
    {
        return Cache[8279] ?? DecodeAndCache(8279, -1, -1);
    }

    public static string aYz()
    {
        return Cache[8280] ?? DecodeAndCache(8280, -1, -1);
    }

    public static string ayA()
    {
        return Cache[8281] ?? DecodeAndCache(8281, -1, -1);
    }

    public static string aya()
    {
        return Cache[8282] ?? DecodeAndCache(8282, -1, -1);
    }

    public static string ayB()
    {
        return Cache[8283] ?? DecodeAndCache(8283, -1, -1);
    }

    public static string ayb()
    {
        return Cache[8284] ?? DecodeAndCache(8284, -1, -1);
    }

    public static string ayC()
    {
        return Cache[8285] ?? DecodeAndCache(8285, -1, -1);
    }

    public static string ayc()
    {
        return Cache[8286] ?? DecodeAndCache(8286, -1, -1);
    }

    public static string ayD()
    {
        return Cache[8287] ?? DecodeAndCache(8287, -1, -1);
    }

    public static string ayd()
    {
        return Cache[8288] ?? DecodeAndCache(8288, -1, -1);
    }

    public static string ayE()
    {
        return Cache[8289] ?? DecodeAndCache(8289, -1, -1);
    }

    public static string aye()
    {
        return Cache[8290] ?? DecodeAndCache(8290, -1, -1);
    }

    public static string ayF()
    {
        return Cache[8291] ?? DecodeAndCache(8291, -1, -1);
    }

    public static string ayf()
    {
        return Cache[8292] ?? DecodeAndCache(8292, -1, -1);
    }

    public static string ayG()
    {
        return Cache[8293] ?? DecodeAndCache(8293, -1, -1);
    }

    public static string ayg()
    {
        return Cache[8294] ?? DecodeAndCache(8294, -1, -1);
    }

    public static string ayH()
    {
        return Cache[8295] ?? DecodeAndCache(8295, -1, -1);
    }

    public static string ayh()
    {
        return Cache[8296] ?? DecodeAndCache(8296, -1, -1);
    }

    public static string ayI()
    {
        return Cache[8297] ?? DecodeAndCache(8297, -1, -1);
    }

    public static string ayi()
    {
        return Cache[8298] ?? DecodeAndCache(8298, -1, -1);
    }

    public static string ayJ()
    {
        return Cache[8299] ?? DecodeAndCache(8299, -1, -1);
    }

    public static string ayj()
    {
        return Cache[8300] ?? DecodeAndCache(8300, -1, -1);
    }

    public static string ayK()
    {
        return Cache[8301] ?? DecodeAndCache(8301, -1, -1);
    }

    public static string ayk()
    {
        return Cache[8302] ?? DecodeAndCache(8302, -1, -1);
    }

    public static string yP()
    {
        return Cache[8303] ?? DecodeAndCache(8303, -1, -1);
    }

    public static string ayL()
    {
        return Cache[8304] ?? DecodeAndCache(8304, -1, -1);
    }

    public static string ayl()
    {
        return Cache[8305] ?? DecodeAndCache(8305, -1, -1);
    }

    public static string ayM()
    {
        return Cache[8306] ?? DecodeAndCache(8306, -1, -1);
    }

    public static string aym()
    {
        return Cache[8307] ?? DecodeAndCache(8307, -1, -1);
    }

    public static string px()
    {
        return Cache[8308] ?? DecodeAndCache(8308, -1, -1);
    }

    public static string ayN()
    {
        return Cache[8309] ?? DecodeAndCache(8309, -1, -1);
    }

    public static string ayn()
    {
        return Cache[8310] ?? DecodeAndCache(8310, -1, -1);
    }

    public static string ayO()
    {
        return Cache[8311] ?? DecodeAndCache(8311, -1, -1);
    }

    public static string ayo()
    {
        return Cache[8312] ?? DecodeAndCache(8312, -1, -1);
    }

    public static string ayP()
    {
        return Cache[8313] ?? DecodeAndCache(8313, -1, -1);
    }

    public static string ayp()
    {
        return Cache[8314] ?? DecodeAndCache(8314, -1, -1);
    }

    public static string SearchResultsText()
    {
        return Cache[8315] ?? DecodeAndCache(8315, -1, -1);
    }

    public static string NoParentMessage()
    {
        return Cache[8316] ?? DecodeAndCache(8316, -1, -1);
    }

    public static string PageModeText()
    {
        return Cache[8317] ?? DecodeAndCache(8317, -1, -1);
    }

    public static string ReturnText()
    {
        return Cache[8318] ?? DecodeAndCache(8318, -1, -1);
    }

    public static string ForwardText()
    {
        return Cache[8319] ?? DecodeAndCache(8319, -1, -1);
    }

    public static string BackText()
    {
        return Cache[8320] ?? DecodeAndCache(8320, -1, -1);
    }

    public static string TabCharacter()
    {
        return Cache[8321] ?? DecodeAndCache(8321, -1, -1);
    }

    public static string LoadErrorPrefix()
    {
        return Cache[8322] ?? DecodeAndCache(8322, -1, -1);
    }

    public static string LoadErrorSuffix()
    {
        return Cache[8323] ?? DecodeAndCache(8323, -1, -1);
    }

    public static string ReadErrorPrefix()
    {
        return Cache[8324] ?? DecodeAndCache(8324, -1, -1);
    }

    public static string PreviewErrorPrefix()
    {
        return Cache[8325] ?? DecodeAndCache(8325, -1, -1);
    }

    public static string FilteredSelectionNote()
    {
        return Cache[8326] ?? DecodeAndCache(8326, -1, -1);
    }

    public static string SheetRenderFailed()
    {
        return Cache[8327] ?? DecodeAndCache(8327, -1, -1);
    }

    public static string SheetTitlePrefix()
    {
        return Cache[8328] ?? DecodeAndCache(8328, -1, -1);
    }

    public static string SheetOtherFolderNote()
    {
        return Cache[8329] ?? DecodeAndCache(8329, -1, -1);
    }

    public static string PageLabel()
    {
        return Cache[8330] ?? DecodeAndCache(8330, -1, -1);
    }

    public static string SheetTitleSuffix()
    {
        return Cache[8331] ?? DecodeAndCache(8331, -1, -1);
    }

    public static string SheetStatusPrefix()
    {
        return Cache[8332] ?? DecodeAndCache(8332, -1, -1);
    }

    public static string PageOpen()
    {
        return Cache[8333] ?? DecodeAndCache(8333, -1, -1);
    }

    public static string PageClose()
    {
        return Cache[8334] ?? DecodeAndCache(8334, -1, -1);
    }

    public static string SheetErrorPrefix()
    {
        return Cache[8335] ?? DecodeAndCache(8335, -1, -1);
    }

    public static string SelectItemErrorPrefix()
    {
        return Cache[8336] ?? DecodeAndCache(8336, -1, -1);
    }

    public static string StatusPrefix()
    {
        return Cache[8337] ?? DecodeAndCache(8337, -1, -1);
    }

    public static string PointerTimerErrorPrefix()
    {
        return Cache[8338] ?? DecodeAndCache(8338, -1, -1);
    }

    public static string PopupTimerErrorPrefix()
    {
        return Cache[8339] ?? DecodeAndCache(8339, -1, -1);
    }

    public static string CursorTimerErrorPrefix()
    {
        return Cache[8340] ?? DecodeAndCache(8340, -1, -1);
    }

    public static string ItemClickedMessage()
    {
        return Cache[8341] ?? DecodeAndCache(8341, -1, -1);
    }

    public static string OpenFolderSheetText()
    {
        return Cache[8342] ?? DecodeAndCache(8342, -1, -1);
    }

    public static string OpenFolderText()
    {
        return Cache[8343] ?? DecodeAndCache(8343, -1, -1);
    }

    public static string CopyImageText()
    {
        return Cache[8344] ?? DecodeAndCache(8344, -1, -1);
    }

    public static string OpenCurrentSheetText()
    {
        return Cache[8345] ?? DecodeAndCache(8345, -1, -1);
    }

    public static string OpenHoveredSheetText()
    {
        return Cache[8346] ?? DecodeAndCache(8346, -1, -1);
    }

    public static string OpenFolderPrefix()
    {
        return Cache[8347] ?? DecodeAndCache(8347, -1, -1);
    }

    public static string HoveredLabel()
    {
        return Cache[8348] ?? DecodeAndCache(8348, -1, -1);
    }

    public static string OpenFolderSuffix()
    {
        return Cache[8349] ?? DecodeAndCache(8349, -1, -1);
    }

    public static string HoveredCopyLabel()
    {
        return Cache[8350] ?? DecodeAndCache(8350, -1, -1);
    }

    public static string SelectedCopyLabel()
    {
        return Cache[8351] ?? DecodeAndCache(8351, -1, -1);
    }

    public static string CopyText()
    {
        return Cache[8352] ?? DecodeAndCache(8352, -1, -1);
    }

    public static string KeyLeftName()
    {
        return Cache[8353] ?? DecodeAndCache(8353, -1, -1);
    }

    public static string ShortcutLeft()
    {
        return Cache[8354] ?? DecodeAndCache(8354, -1, -1);
    }

    public static string ShortcutRight()
    {
        return Cache[8355] ?? DecodeAndCache(8355, -1, -1);
    }

    public static string KeyUpName()
    {
        return Cache[8356] ?? DecodeAndCache(8356, -1, -1);
    }

    public static string ShortcutUp()
    {
        return Cache[8357] ?? DecodeAndCache(8357, -1, -1);
    }

    public static string ShortcutDown()
    {
        return Cache[8358] ?? DecodeAndCache(8358, -1, -1);
    }

    public static string KeyHomeName()
    {
        return Cache[8359] ?? DecodeAndCache(8359, -1, -1);
    }

    public static string KeyEndName()
    {
        return Cache[8360] ?? DecodeAndCache(8360, -1, -1);
    }

    public static string FirstLabel()
    {
        return Cache[8361] ?? DecodeAndCache(8361, -1, -1);
    }

    public static string LastLabel()
    {
        return Cache[8362] ?? DecodeAndCache(8362, -1, -1);
    }

    public static string PageFirstSuffix()
    {
        return Cache[8363] ?? DecodeAndCache(8363, -1, -1);
    }

    public static string PageLastSuffix()
    {
        return Cache[8364] ?? DecodeAndCache(8364, -1, -1);
    }

    public static string GetHoverError()
    {
        return Cache[8365] ?? DecodeAndCache(8365, -1, -1);
    }

    public static string GetHoverError2()
    {
        return Cache[8366] ?? DecodeAndCache(8366, -1, -1);
    }

    public static string GetTextTipError()
    {
        return Cache[8367] ?? DecodeAndCache(8367, -1, -1);
    }

    public static string GetPagePrefix()
    {
        return Cache[8368] ?? DecodeAndCache(8368, -1, -1);
    }

    public static string GetPageSuffix()
    {
        return Cache[8369] ?? DecodeAndCache(8369, -1, -1);
    }

    public static string GetFirstLabel()
    {
        return Cache[8370] ?? DecodeAndCache(8370, -1, -1);
    }

    public static string GetNameOpen()
    {
        return Cache[8371] ?? DecodeAndCache(8371, -1, -1);
    }

    public static string GetPositionTipError()
    {
        return Cache[8372] ?? DecodeAndCache(8372, -1, -1);
    }

    public static string GetThumbnailError()
    {
        return Cache[8373] ?? DecodeAndCache(8373, -1, -1);
    }

    public static string GetItemThumbnailError()
    {
        return Cache[8374] ?? DecodeAndCache(8374, -1, -1);
    }

    public static string GetNodeThumbnailError()
    {
        return Cache[8375] ?? DecodeAndCache(8375, -1, -1);
    }

    public static string GetCollectNodesError()
    {
        return Cache[8376] ?? DecodeAndCache(8376, -1, -1);
    }

    public static string aTL()
    {
        return Cache[8377] ?? DecodeAndCache(8377, -1, -1);
    }

    public static string MoveDownActionText()
    {
        return Cache[8378] ?? DecodeAndCache(8378, -1, -1);
    }

    public static string MoveUpActionText()
    {
        return Cache[8379] ?? DecodeAndCache(8379, -1, -1);
    }

    public static string MoveLastActionText()
    {
        return Cache[8380] ?? DecodeAndCache(8380, -1, -1);
    }

    public static string MoveFirstActionText()
    {
        return Cache[8381] ?? DecodeAndCache(8381, -1, -1);
    }

    public static string SortDescendingMark()
    {
        return Cache[8382] ?? DecodeAndCache(8382, -1, -1);
    }

    public static string SortAscendingMark()
    {
        return Cache[8383] ?? DecodeAndCache(8383, -1, -1);
    }

    public static string SortActionText()
    {
        return Cache[8384] ?? DecodeAndCache(8384, -1, -1);
    }

    public static string DeleteConfirmText()
    {
        return Cache[8385] ?? DecodeAndCache(8385, -1, -1);
    }

    public static string DeleteConfirmTitle()
    {
        return Cache[8386] ?? DecodeAndCache(8386, -1, -1);
    }

    public static string ClipboardClearError()
    {
        return Cache[8387] ?? DecodeAndCache(8387, -1, -1);
    }

    public static string CopyPathsError()
    {
        return Cache[8388] ?? DecodeAndCache(8388, -1, -1);
    }

    public static string CopyNodesError()
    {
        return Cache[8389] ?? DecodeAndCache(8389, -1, -1);
    }

    public static string aZn()
    {
        return Cache[8390] ?? DecodeAndCache(8390, -1, -1);
    }

    public static string qI()
    {
        return Cache[8391] ?? DecodeAndCache(8391, -1, -1);
    }

    public static string qi()
    {
        return Cache[8392] ?? DecodeAndCache(8392, -1, -1);
    }

    public static string Wg()
    {
        return Cache[8393] ?? DecodeAndCache(8393, -1, -1);
    }

    public static string aZO()
    {
        return Cache[8394] ?? DecodeAndCache(8394, -1, -1);
    }

    public static string aZo()
    {
        return Cache[8395] ?? DecodeAndCache(8395, -1, -1);
    }

    public static string aZP()
    {
        return Cache[8396] ?? DecodeAndCache(8396, -1, -1);
    }

    public static string aZp()
    {
        return Cache[8397] ?? DecodeAndCache(8397, -1, -1);
    }

    public static string aZQ()
    {
        return Cache[8398] ?? DecodeAndCache(8398, -1, -1);
    }

    public static string aZq()
    {
        return Cache[8399] ?? DecodeAndCache(8399, -1, -1);
    }

    public static string GetItemTextLabel()
    {
        return Cache[8400] ?? DecodeAndCache(8400, -1, -1);
    }

    public static string GetDrawRectLabel()
    {
        return Cache[8401] ?? DecodeAndCache(8401, -1, -1);
    }

    public static string GetLinkExtension()
    {
        return Cache[8402] ?? DecodeAndCache(8402, -1, -1);
    }

    public static string GetCachedThumbnailError()
    {
        return Cache[8403] ?? DecodeAndCache(8403, -1, -1);
    }

    public static string GetThumbnailLoadError()
    {
        return Cache[8404] ?? DecodeAndCache(8404, -1, -1);
    }

    public static string GetDisposeError()
    {
        return Cache[8405] ?? DecodeAndCache(8405, -1, -1);
    }

    public static string GetListSeparator()
    {
        return Cache[8406] ?? DecodeAndCache(8406, -1, -1);
    }

    public static string GetFieldLabel1()
    {
        return Cache[8407] ?? DecodeAndCache(8407, -1, -1);
    }

    public static string GetFieldLabel2()
    {
        return Cache[8408] ?? DecodeAndCache(8408, -1, -1);
    }

    public static string GetFieldLabel3()
    {
        return Cache[8409] ?? DecodeAndCache(8409, -1, -1);
    }

    public static string GetFieldLabel4()
    {
        return Cache[8410] ?? DecodeAndCache(8410, -1, -1);
    }

    public static string GetFieldLabel5()
    {
        return Cache[8411] ?? DecodeAndCache(8411, -1, -1);
    }

    public static string GetFieldLabel6()
    {
        return Cache[8412] ?? DecodeAndCache(8412, -1, -1);
    }

    public static string GetFieldLabel7()
    {
        return Cache[8413] ?? DecodeAndCache(8413, -1, -1);
    }

    public static string GetFieldLabel8()
    {
        return Cache[8414] ?? DecodeAndCache(8414, -1, -1);
    }

    public static string GetFieldLabel9()
    {
        return Cache[8415] ?? DecodeAndCache(8415, -1, -1);
    }

    public static string GetValuePrefix()
    {
        return Cache[8416] ?? DecodeAndCache(8416, -1, -1);
    }

    public static string GetLineBreak()
    {
        return Cache[8417] ?? DecodeAndCache(8417, -1, -1);
    }

    public static string GetLineBreakReplacement()
    {
        return Cache[8418] ?? DecodeAndCache(8418, -1, -1);
    }

    public static string GetNoImageText()
    {
        return Cache[8419] ?? DecodeAndCache(8419, -1, -1);
    }

    public static string GetPaintError()
    {
        return Cache[8420] ?? DecodeAndCache(8420, -1, -1);
    }

    public static string DragDropErrorText()
    {
        return Cache[8421] ?? DecodeAndCache(8421, -1, -1);
    }

    public static string RenameActionName()
    {
        return Cache[8422] ?? DecodeAndCache(8422, -1, -1);
    }

    public static string BeginEditErrorText()
    {
        return Cache[8423] ?? DecodeAndCache(8423, -1, -1);
    }

    public static string EndEditErrorText()
    {
        return Cache[8424] ?? DecodeAndCache(8424, -1, -1);
    }

    public static string StatusPathPrefix()
    {
        return Cache[8425] ?? DecodeAndCache(8425, -1, -1);
    }

    public static string LineBreakText()
    {
        return Cache[8426] ?? DecodeAndCache(8426, -1, -1);
    }

    public static string LineBreakReplacement()
    {
        return Cache[8427] ?? DecodeAndCache(8427, -1, -1);
    }

    public static string ColumnNamePrefix()
    {
        return Cache[8428] ?? DecodeAndCache(8428, -1, -1);
    }

    public static string ColumnNameSuffix()
    {
        return Cache[8429] ?? DecodeAndCache(8429, -1, -1);
    }

    public static string DetailSeparator()
    {
        return Cache[8430] ?? DecodeAndCache(8430, -1, -1);
    }

    public static string SelectedCountSuffix()
    {
        return Cache[8431] ?? DecodeAndCache(8431, -1, -1);
    }

    public static string SelectedItemsSuffix()
    {
        return Cache[8432] ?? DecodeAndCache(8432, -1, -1);
    }

    public static string SortSelectionText()
    {
        return Cache[8433] ?? DecodeAndCache(8433, -1, -1);
    }

    public static string DescendingPrefix()
    {
        return Cache[8434] ?? DecodeAndCache(8434, -1, -1);
    }

    public static string AscendingPrefix()
    {
        return Cache[8435] ?? DecodeAndCache(8435, -1, -1);
    }

    public static string ToggleColumnText()
    {
        return Cache[8436] ?? DecodeAndCache(8436, -1, -1);
    }

    public static string ResizeColumnText()
    {
        return Cache[8437] ?? DecodeAndCache(8437, -1, -1);
    }

    public static string GetViewModeText()
    {
        return Cache[8438] ?? DecodeAndCache(8438, -1, -1);
    }

    public static string GetScaleText()
    {
        return Cache[8439] ?? DecodeAndCache(8439, -1, -1);
    }

    public static string GetPasteText()
    {
        return Cache[8440] ?? DecodeAndCache(8440, -1, -1);
    }

    public static string TitlePathPrefix()
    {
        return Cache[8441] ?? DecodeAndCache(8441, -1, -1);
    }

    public static string TitlePathSuffix()
    {
        return Cache[8442] ?? DecodeAndCache(8442, -1, -1);
    }

    public static string RefolderScanStatus()
    {
        return Cache[8443] ?? DecodeAndCache(8443, -1, -1);
    }

    public static string RefolderTitlePrefix()
    {
        return Cache[8444] ?? DecodeAndCache(8444, -1, -1);
    }

    public static string ArchiveScanStatus()
    {
        return Cache[8445] ?? DecodeAndCache(8445, -1, -1);
    }

    public static string ArchiveReadError()
    {
        return Cache[8446] ?? DecodeAndCache(8446, -1, -1);
    }

    public static string ArchiveReadErrorText()
    {
        return Cache[8447] ?? DecodeAndCache(8447, -1, -1);
    }

    public static string ArchiveReadErrorCaption()
    {
        return Cache[8448] ?? DecodeAndCache(8448, -1, -1);
    }

    public static string FolderMissingText()
    {
        return Cache[8449] ?? DecodeAndCache(8449, -1, -1);
    }

    public static string FolderMissingCaption()
    {
        return Cache[8450] ?? DecodeAndCache(8450, -1, -1);
    }

    public static string FolderScanStatus()
    {
        return Cache[8451] ?? DecodeAndCache(8451, -1, -1);
    }

    public static string FolderReadError()
    {
        return Cache[8452] ?? DecodeAndCache(8452, -1, -1);
    }

    public static string FolderReadErrorText()
    {
        return Cache[8453] ?? DecodeAndCache(8453, -1, -1);
    }

    public static string FolderReadErrorCaption()
    {
        return Cache[8454] ?? DecodeAndCache(8454, -1, -1);
    }

    public static string FileListError()
    {
        return Cache[8455] ?? DecodeAndCache(8455, -1, -1);
    }

    public static string FolderCountPrefix()
    {
        return Cache[8456] ?? DecodeAndCache(8456, -1, -1);
    }

    public static string ItemCountSuffix()
    {
        return Cache[8457] ?? DecodeAndCache(8457, -1, -1);
    }

    public static string NoFolders()
    {
        return Cache[8458] ?? DecodeAndCache(8458, -1, -1);
    }

    public static string FileCountPrefix()
    {
        return Cache[8459] ?? DecodeAndCache(8459, -1, -1);
    }

    public static string FileCountMiddle()
    {
        return Cache[8460] ?? DecodeAndCache(8460, -1, -1);
    }

    public static string FileCountSuffix()
    {
        return Cache[8461] ?? DecodeAndCache(8461, -1, -1);
    }

    public static string BusyMarker()
    {
        return Cache[8462] ?? DecodeAndCache(8462, -1, -1);
    }

    public static string IdleMarker()
    {
        return Cache[8463] ?? DecodeAndCache(8463, -1, -1);
    }

    public static string LoadNodeError()
    {
        return Cache[8464] ?? DecodeAndCache(8464, -1, -1);
    }

    public static string aEO()
    {
        return Cache[8465] ?? DecodeAndCache(8465, -1, -1);
    }

    public static string gt()
    {
        return Cache[8466] ?? DecodeAndCache(8466, -1, -1);
    }

    public static string gU()
    {
        return Cache[8467] ?? DecodeAndCache(8467, -1, -1);
    }

    public static string WS()
    {
        return Cache[8468] ?? DecodeAndCache(8468, -1, -1);
    }

    public static string Hg()
    {
        return Cache[8469] ?? DecodeAndCache(8469, -1, -1);
    }

    public static string aFQ()
    {
        return Cache[8470] ?? DecodeAndCache(8470, -1, -1);
    }

    public static string HJ()
    {
        return Cache[8471] ?? DecodeAndCache(8471, -1, -1);
    }

    public static string aWz()
    {
        return Cache[8472] ?? DecodeAndCache(8472, -1, -1);
    }

    public static string HI()
    {
        return Cache[8473] ?? DecodeAndCache(8473, -1, -1);
    }

    public static string Sy()
    {
        return Cache[8474] ?? DecodeAndCache(8474, -1, -1);
    }

    public static string EU()
    {
        return Cache[8475] ?? DecodeAndCache(8475, -1, -1);
    }

    public static string Et()
    {
        return Cache[8476] ?? DecodeAndCache(8476, -1, -1);
    }

    public static string Qw()
    {
        return Cache[8477] ?? DecodeAndCache(8477, -1, -1);
    }

    public static string Hi()
    {
        return Cache[8478] ?? DecodeAndCache(8478, -1, -1);
    }

    public static string Gl()
    {
        return Cache[8479] ?? DecodeAndCache(8479, -1, -1);
    }

    public static string aZx()
    {
        return Cache[8480] ?? DecodeAndCache(8480, -1, -1);
    }

    public static string FV()
    {
        return Cache[8481] ?? DecodeAndCache(8481, -1, -1);
    }

    public static string BFz()
    {
        return Cache[8482] ?? DecodeAndCache(8482, -1, -1);
    }

    public static string BFT()
    {
        return Cache[8483] ?? DecodeAndCache(8483, -1, -1);
    }

    public static string BfA()
    {
        return Cache[8484] ?? DecodeAndCache(8484, -1, -1);
    }

    public static string Bfa()
    {
        return Cache[8485] ?? DecodeAndCache(8485, -1, -1);
    }

    public static string BfB()
    {
        return Cache[8486] ?? DecodeAndCache(8486, -1, -1);
    }

    public static string SS()
    {
        return Cache[8487] ?? DecodeAndCache(8487, -1, -1);
    }

    public static string Bfb()
    {
        return Cache[8488] ?? DecodeAndCache(8488, -1, -1);
    }

    public static string BfC()
    {
        return Cache[8489] ?? DecodeAndCache(8489, -1, -1);
    }

    public static string Bfc()
    {
        return Cache[8490] ?? DecodeAndCache(8490, -1, -1);
    }

    public static string BfD()
    {
        return Cache[8491] ?? DecodeAndCache(8491, -1, -1);
    }

    public static string Bfd()
    {
        return Cache[8492] ?? DecodeAndCache(8492, -1, -1);
    }

    public static string BfE()
    {
        return Cache[8493] ?? DecodeAndCache(8493, -1, -1);
    }

    public static string Bfe()
    {
        return Cache[8494] ?? DecodeAndCache(8494, -1, -1);
    }

    public static string BfF()
    {
        return Cache[8495] ?? DecodeAndCache(8495, -1, -1);
    }

    public static string Bff()
    {
        return Cache[8496] ?? DecodeAndCache(8496, -1, -1);
    }

    public static string BfG()
    {
        return Cache[8497] ?? DecodeAndCache(8497, -1, -1);
    }

    public static string Sv()
    {
        return Cache[8498] ?? DecodeAndCache(8498, -1, -1);
    }

    public static string SV()
    {
        return Cache[8499] ?? DecodeAndCache(8499, -1, -1);
    }

    public static string Bfg()
    {
        return Cache[8500] ?? DecodeAndCache(8500, -1, -1);
    }

    public static string BfH()
    {
        return Cache[8501] ?? DecodeAndCache(8501, -1, -1);
    }

    public static string Bfh()
    {
        return Cache[8502] ?? DecodeAndCache(8502, -1, -1);
    }

    public static string BfI()
    {
        return Cache[8503] ?? DecodeAndCache(8503, -1, -1);
    }

    public static string Bfi()
    {
        return Cache[8504] ?? DecodeAndCache(8504, -1, -1);
    }

    public static string BfJ()
    {
        return Cache[8505] ?? DecodeAndCache(8505, -1, -1);
    }

    public static string Bfj()
    {
        return Cache[8506] ?? DecodeAndCache(8506, -1, -1);
    }

    public static string BfK()
    {
        return Cache[8507] ?? DecodeAndCache(8507, -1, -1);
    }

    public static string Bfk()
    {
        return Cache[8508] ?? DecodeAndCache(8508, -1, -1);
    }

    public static string BfL()
    {
        return Cache[8509] ?? DecodeAndCache(8509, -1, -1);
    }

    public static string Su()
    {
        return Cache[8510] ?? DecodeAndCache(8510, -1, -1);
    }

    public static string Bfl()
    {
        return Cache[8511] ?? DecodeAndCache(8511, -1, -1);
    }

    public static string St()
    {
        return Cache[8512] ?? DecodeAndCache(8512, -1, -1);
    }

    public static string SU()
    {
        return Cache[8513] ?? DecodeAndCache(8513, -1, -1);
    }

    public static string BfM()
    {
        return Cache[8514] ?? DecodeAndCache(8514, -1, -1);
    }

    public static string Bfm()
    {
        return Cache[8515] ?? DecodeAndCache(8515, -1, -1);
    }

    public static string BfN()
    {
        return Cache[8516] ?? DecodeAndCache(8516, -1, -1);
    }

    public static string Bfn()
    {
        return Cache[8517] ?? DecodeAndCache(8517, -1, -1);
    }

    public static string BfO()
    {
        return Cache[8518] ?? DecodeAndCache(8518, -1, -1);
    }

    public static string Bfo()
    {
        return Cache[8519] ?? DecodeAndCache(8519, -1, -1);
    }

    public static string BfP()
    {
        return Cache[8520] ?? DecodeAndCache(8520, -1, -1);
    }

    public static string Bfp()
    {
        return Cache[8521] ?? DecodeAndCache(8521, -1, -1);
    }

    public static string aZt()
    {
        return Cache[8522] ?? DecodeAndCache(8522, -1, -1);
    }

    public static string BfQ()
    {
        return Cache[8523] ?? DecodeAndCache(8523, -1, -1);
    }

    public static string sJ()
    {
        return Cache[8524] ?? DecodeAndCache(8524, -1, -1);
    }

    public static string Ev()
    {
        return Cache[8525] ?? DecodeAndCache(8525, -1, -1);
    }

    public static string ajp()
    {
        return Cache[8526] ?? DecodeAndCache(8526, -1, -1);
    }

    public static string Bfq()
    {
        return Cache[8527] ?? DecodeAndCache(8527, -1, -1);
    }

    public static string ajN()
    {
        return Cache[8528] ?? DecodeAndCache(8528, -1, -1);
    }

    public static string BfR()
    {
        return Cache[8529] ?? DecodeAndCache(8529, -1, -1);
    }

    public static string Bfr()
    {
        return Cache[8530] ?? DecodeAndCache(8530, -1, -1);
    }

    public static string BfS()
    {
        return Cache[8531] ?? DecodeAndCache(8531, -1, -1);
    }

    public static string Bfs()
    {
        return Cache[8532] ?? DecodeAndCache(8532, -1, -1);
    }

    public static string BfT()
    {
        return Cache[8533] ?? DecodeAndCache(8533, -1, -1);
    }

    public static string Bft()
    {
        return Cache[8534] ?? DecodeAndCache(8534, -1, -1);
    }

    public static string BFx()
    {
        return Cache[8535] ?? DecodeAndCache(8535, -1, -1);
    }

    public static string BfU()
    {
        return Cache[8536] ?? DecodeAndCache(8536, -1, -1);
    }

    public static string Bfu()
    {
        return Cache[8537] ?? DecodeAndCache(8537, -1, -1);
    }

    public static string Hh()
    {
        return Cache[8538] ?? DecodeAndCache(8538, -1, -1);
    }

    public static string BfV()
    {
        return Cache[8539] ?? DecodeAndCache(8539, -1, -1);
    }

    public static string Bfv()
    {
        return Cache[8540] ?? DecodeAndCache(8540, -1, -1);
    }

    public static string fX()
    {
        return Cache[8541] ?? DecodeAndCache(8541, -1, -1);
    }

    public static string GJ()
    {
        return Cache[8542] ?? DecodeAndCache(8542, -1, -1);
    }

    public static string BfW()
    {
        return Cache[8543] ?? DecodeAndCache(8543, -1, -1);
    }

    public static string Bfw()
    {
        return Cache[8544] ?? DecodeAndCache(8544, -1, -1);
    }

    public static string BfX()
    {
        return Cache[8545] ?? DecodeAndCache(8545, -1, -1);
    }

    public static string fT()
    {
        return Cache[8546] ?? DecodeAndCache(8546, -1, -1);
    }

    public static string sW()
    {
        return Cache[8547] ?? DecodeAndCache(8547, -1, -1);
    }

    public static string SP()
    {
        return Cache[8548] ?? DecodeAndCache(8548, -1, -1);
    }

    public static string br()
    {
        return Cache[8549] ?? DecodeAndCache(8549, -1, -1);
    }

    public static string BEN()
    {
        return Cache[8550] ?? DecodeAndCache(8550, -1, -1);
    }

    public static string GetConfirmCaption()
    {
        return Cache[8551] ?? DecodeAndCache(8551, -1, -1);
    }

    public static string GetShortcutExtension()
    {
        return Cache[8552] ?? DecodeAndCache(8552, -1, -1);
    }

    public static string GetItemNoun()
    {
        return Cache[8553] ?? DecodeAndCache(8553, -1, -1);
    }

    public static string GetRemoveEntryLabel()
    {
        return Cache[8554] ?? DecodeAndCache(8554, -1, -1);
    }

    public static string GetSelectEntryLabel()
    {
        return Cache[8555] ?? DecodeAndCache(8555, -1, -1);
    }

    public static string awP()
    {
        return Cache[8556] ?? DecodeAndCache(8556, -1, -1);
    }

    public static string gE()
    {
        return Cache[8557] ?? DecodeAndCache(8557, -1, -1);
    }

    public static string GetLinkActionLabel()
    {
        return Cache[8558] ?? DecodeAndCache(8558, -1, -1);
    }

    public static string LoadingText()
    {
        return Cache[8559] ?? DecodeAndCache(8559, -1, -1);
    }

    public static string ToolTipHandleName()
    {
        return Cache[8560] ?? DecodeAndCache(8560, -1, -1);
    }

    public static string SeparatorText()
    {
        return Cache[8561] ?? DecodeAndCache(8561, -1, -1);
    }

    public static string MarkerText()
    {
        return Cache[8562] ?? DecodeAndCache(8562, -1, -1);
    }

    public static string ArchiveMarker()
    {
        return Cache[8563] ?? DecodeAndCache(8563, -1, -1);
    }

    public static string OpeningSuffix()
    {
        return Cache[8564] ?? DecodeAndCache(8564, -1, -1);
    }

    public static string ReplaceSource()
    {
        return Cache[8565] ?? DecodeAndCache(8565, -1, -1);
    }

    public static string ReplaceTarget()
    {
        return Cache[8566] ?? DecodeAndCache(8566, -1, -1);
    }

    public static string PasswordFilter()
    {
        return Cache[8567] ?? DecodeAndCache(8567, -1, -1);
    }

    public static string PasswordErrorPrefix()
    {
        return Cache[8568] ?? DecodeAndCache(8568, -1, -1);
    }

    public static string ErrorCaption()
    {
        return Cache[8569] ?? DecodeAndCache(8569, -1, -1);
    }

    public static string LoadFolderErrorPrefix()
    {
        return Cache[8570] ?? DecodeAndCache(8570, -1, -1);
    }

    public static string OpenArchiveErrorPrefix()
    {
        return Cache[8571] ?? DecodeAndCache(8571, -1, -1);
    }

    public static string ExistingFileCaption()
    {
        return Cache[8572] ?? DecodeAndCache(8572, -1, -1);
    }

    public static string ExtractedFileCaption()
    {
        return Cache[8573] ?? DecodeAndCache(8573, -1, -1);
    }

    public static string AlreadyExistsSuffix()
    {
        return Cache[8574] ?? DecodeAndCache(8574, -1, -1);
    }

    public static string DatePrefix()
    {
        return Cache[8575] ?? DecodeAndCache(8575, -1, -1);
    }

    public static string SizePrefix()
    {
        return Cache[8576] ?? DecodeAndCache(8576, -1, -1);
    }

    public static string SizeUnit()
    {
        return Cache[8577] ?? DecodeAndCache(8577, -1, -1);
    }

    public static string ExtractTitle()
    {
        return Cache[8578] ?? DecodeAndCache(8578, -1, -1);
    }

    public static string CountSuffix()
    {
        return Cache[8579] ?? DecodeAndCache(8579, -1, -1);
    }

    public static string ExtractingSuffix()
    {
        return Cache[8580] ?? DecodeAndCache(8580, -1, -1);
    }

    public static string ExtractErrorPrefix()
    {
        return Cache[8581] ?? DecodeAndCache(8581, -1, -1);
    }

    public static string OkButtonText()
    {
        return Cache[8582] ?? DecodeAndCache(8582, -1, -1);
    }

    public static string CheckBoxName()
    {
        return Cache[8583] ?? DecodeAndCache(8583, -1, -1);
    }

    public static string CheckBoxText()
    {
        return Cache[8584] ?? DecodeAndCache(8584, -1, -1);
    }

    public static string PanelName()
    {
        return Cache[8585] ?? DecodeAndCache(8585, -1, -1);
    }

    public static string aWW()
    {
        return Cache[8586] ?? DecodeAndCache(8586, -1, -1);
    }

    public static string aWw()
    {
        return Cache[8587] ?? DecodeAndCache(8587, -1, -1);
    }

    public static string gz()
    {
        return Cache[8588] ?? DecodeAndCache(8588, -1, -1);
    }

    public static string aWX()
    {
        return Cache[8589] ?? DecodeAndCache(8589, -1, -1);
    }

    public static string aWx()
    {
        return Cache[8590] ?? DecodeAndCache(8590, -1, -1);
    }

    public static string aWY()
    {
        return Cache[8591] ?? DecodeAndCache(8591, -1, -1);
    }

    public static string aWy()
    {
        return Cache[8592] ?? DecodeAndCache(8592, -1, -1);
    }

    public static string aWZ()
    {
        return Cache[8593] ?? DecodeAndCache(8593, -1, -1);
    }

    public static string fz()
    {
        return Cache[8594] ?? DecodeAndCache(8594, -1, -1);
    }

    public static string ux()
    {
        return Cache[8595] ?? DecodeAndCache(8595, -1, -1);
    }

    public static string awA()
    {
        return Cache[8596] ?? DecodeAndCache(8596, -1, -1);
    }

    public static string awa()
    {
        return Cache[8597] ?? DecodeAndCache(8597, -1, -1);
    }

    public static string awB()
    {
        return Cache[8598] ?? DecodeAndCache(8598, -1, -1);
    }

    public static string uZ()
    {
        return Cache[8599] ?? DecodeAndCache(8599, -1, -1);
    }

    public static string VB()
    {
        return Cache[8600] ?? DecodeAndCache(8600, -1, -1);
    }

    public static string awb()
    {
        return Cache[8601] ?? DecodeAndCache(8601, -1, -1);
    }

    public static string awC()
    {
        return Cache[8602] ?? DecodeAndCache(8602, -1, -1);
    }

    public static string awc()
    {
        return Cache[8603] ?? DecodeAndCache(8603, -1, -1);
    }

    public static string awD()
    {
        return Cache[8604] ?? DecodeAndCache(8604, -1, -1);
    }

    public static string QV()
    {
        return Cache[8605] ?? DecodeAndCache(8605, -1, -1);
    }

    public static string awd()
    {
        return Cache[8606] ?? DecodeAndCache(8606, -1, -1);
    }

    public static string awE()
    {
        return Cache[8607] ?? DecodeAndCache(8607, -1, -1);
    }

    public static string awe()
    {
        return Cache[8608] ?? DecodeAndCache(8608, -1, -1);
    }

    public static string awF()
    {
        return Cache[8609] ?? DecodeAndCache(8609, -1, -1);
    }

    public static string awf()
    {
        return Cache[8610] ?? DecodeAndCache(8610, -1, -1);
    }

    public static string awG()
    {
        return Cache[8611] ?? DecodeAndCache(8611, -1, -1);
    }

    public static string fL()
    {
        return Cache[8612] ?? DecodeAndCache(8612, -1, -1);
    }

    public static string fl()
    {
        return Cache[8613] ?? DecodeAndCache(8613, -1, -1);
    }

    public static string fM()
    {
        return Cache[8614] ?? DecodeAndCache(8614, -1, -1);
    }

    public static string fm()
    {
        return Cache[8615] ?? DecodeAndCache(8615, -1, -1);
    }

    public static string fN()
    {
        return Cache[8616] ?? DecodeAndCache(8616, -1, -1);
    }

    public static string fn()
    {
        return Cache[8617] ?? DecodeAndCache(8617, -1, -1);
    }

    public static string fO()
    {
        return Cache[8618] ?? DecodeAndCache(8618, -1, -1);
    }

    public static string fo()
    {
        return Cache[8619] ?? DecodeAndCache(8619, -1, -1);
    }

    public static string fP()
    {
        return Cache[8620] ?? DecodeAndCache(8620, -1, -1);
    }

    public static string fp()
    {
        return Cache[8621] ?? DecodeAndCache(8621, -1, -1);
    }

    public static string fQ()
    {
        return Cache[8622] ?? DecodeAndCache(8622, -1, -1);
    }

    public static string fq()
    {
        return Cache[8623] ?? DecodeAndCache(8623, -1, -1);
    }

    public static string fR()
    {
        return Cache[8624] ?? DecodeAndCache(8624, -1, -1);
    }

    public static string fr()
    {
        return Cache[8625] ?? DecodeAndCache(8625, -1, -1);
    }

    public static string fs()
    {
        return Cache[8626] ?? DecodeAndCache(8626, -1, -1);
    }

    public static string ft()
    {
        return Cache[8627] ?? DecodeAndCache(8627, -1, -1);
    }

    public static string fU()
    {
        return Cache[8628] ?? DecodeAndCache(8628, -1, -1);
    }

    public static string fu()
    {
        return Cache[8629] ?? DecodeAndCache(8629, -1, -1);
    }

    public static string fV()
    {
        return Cache[8630] ?? DecodeAndCache(8630, -1, -1);
    }

    public static string fW()
    {
        return Cache[8631] ?? DecodeAndCache(8631, -1, -1);
    }

    public static string fw()
    {
        return Cache[8632] ?? DecodeAndCache(8632, -1, -1);
    }

    public static string fY()
    {
        return Cache[8633] ?? DecodeAndCache(8633, -1, -1);
    }

    public static string fx()
    {
        return Cache[8634] ?? DecodeAndCache(8634, -1, -1);
    }

    public static string fy()
    {
        return Cache[8635] ?? DecodeAndCache(8635, -1, -1);
    }

    public static string fZ()
    {
        return Cache[8636] ?? DecodeAndCache(8636, -1, -1);
    }

    public static string GA()
    {
        return Cache[8637] ?? DecodeAndCache(8637, -1, -1);
    }

    public static string Ga()
    {
        return Cache[8638] ?? DecodeAndCache(8638, -1, -1);
    }

    public static string Gb()
    {
        return Cache[8639] ?? DecodeAndCache(8639, -1, -1);
    }

    public static string GC()
    {
        return Cache[8640] ?? DecodeAndCache(8640, -1, -1);
    }

    public static string Gc()
    {
        return Cache[8641] ?? DecodeAndCache(8641, -1, -1);
    }

    public static string GD()
    {
        return Cache[8642] ?? DecodeAndCache(8642, -1, -1);
    }

    public static string Gd()
    {
        return Cache[8643] ?? DecodeAndCache(8643, -1, -1);
    }

    public static string GE()
    {
        return Cache[8644] ?? DecodeAndCache(8644, -1, -1);
    }

    public static string Ge()
    {
        return Cache[8645] ?? DecodeAndCache(8645, -1, -1);
    }

    public static string GF()
    {
        return Cache[8646] ?? DecodeAndCache(8646, -1, -1);
    }

    public static string Gf()
    {
        return Cache[8647] ?? DecodeAndCache(8647, -1, -1);
    }

    public static string GG()
    {
        return Cache[8648] ?? DecodeAndCache(8648, -1, -1);
    }

    public static string Gg()
    {
        return Cache[8649] ?? DecodeAndCache(8649, -1, -1);
    }

    public static string GH()
    {
        return Cache[8650] ?? DecodeAndCache(8650, -1, -1);
    }

    public static string Gh()
    {
        return Cache[8651] ?? DecodeAndCache(8651, -1, -1);
    }

    public static string GI()
    {
        return Cache[8652] ?? DecodeAndCache(8652, -1, -1);
    }

    public static string Gi()
    {
        return Cache[8653] ?? DecodeAndCache(8653, -1, -1);
    }

    public static string Gj()
    {
        return Cache[8654] ?? DecodeAndCache(8654, -1, -1);
    }

    public static string GK()
    {
        return Cache[8655] ?? DecodeAndCache(8655, -1, -1);
    }

    public static string CachedString8656()
    {
        return Cache[8656] ?? DecodeAndCache(8656, -1, -1);
    }

    public static string CachedString8657()
    {
        return Cache[8657] ?? DecodeAndCache(8657, -1, -1);
    }

    public static string CachedString8658()
    {
        return Cache[8658] ?? DecodeAndCache(8658, -1, -1);
    }

    public static string CachedString8659()
    {
        return Cache[8659] ?? DecodeAndCache(8659, -1, -1);
    }

    public static string CachedString8660()
    {
        return Cache[8660] ?? DecodeAndCache(8660, -1, -1);
    }

    public static string CachedString8661()
    {
        return Cache[8661] ?? DecodeAndCache(8661, -1, -1);
    }

    public static string CachedString8662()
    {
        return Cache[8662] ?? DecodeAndCache(8662, -1, -1);
    }

    public static string CachedString8663()
    {
        return Cache[8663] ?? DecodeAndCache(8663, -1, -1);
    }

    public static string CachedString8664()
    {
        return Cache[8664] ?? DecodeAndCache(8664, -1, -1);
    }

    public static string CachedString8665()
    {
        return Cache[8665] ?? DecodeAndCache(8665, -1, -1);
    }

    public static string CachedString8666()
    {
        return Cache[8666] ?? DecodeAndCache(8666, -1, -1);
    }

    public static string CachedString8667()
    {
        return Cache[8667] ?? DecodeAndCache(8667, -1, -1);
    }

    public static string CachedString8668()
    {
        return Cache[8668] ?? DecodeAndCache(8668, -1, -1);
    }

    public static string CachedString8669()
    {
        return Cache[8669] ?? DecodeAndCache(8669, -1, -1);
    }

    public static string CachedString8670()
    {
        return Cache[8670] ?? DecodeAndCache(8670, -1, -1);
    }

    public static string CachedString8671()
    {
        return Cache[8671] ?? DecodeAndCache(8671, -1, -1);
    }

    public static string CachedString8672()
    {
        return Cache[8672] ?? DecodeAndCache(8672, -1, -1);
    }

    public static string CachedString8673()
    {
        return Cache[8673] ?? DecodeAndCache(8673, -1, -1);
    }

    public static string CachedString8674()
    {
        return Cache[8674] ?? DecodeAndCache(8674, -1, -1);
    }

    public static string CachedString8675()
    {
        return Cache[8675] ?? DecodeAndCache(8675, -1, -1);
    }

    public static string CachedString8676()
    {
        return Cache[8676] ?? DecodeAndCache(8676, -1, -1);
    }

    public static string CachedString8677()
    {
        return Cache[8677] ?? DecodeAndCache(8677, -1, -1);
    }

    public static string CachedString8678()
    {
        return Cache[8678] ?? DecodeAndCache(8678, -1, -1);
    }

    public static string CachedString8679()
    {
        return Cache[8679] ?? DecodeAndCache(8679, -1, -1);
    }

    public static string CachedString8680()
    {
        return Cache[8680] ?? DecodeAndCache(8680, -1, -1);
    }

    public static string CachedString8681()
    {
        return Cache[8681] ?? DecodeAndCache(8681, -1, -1);
    }

    public static string CachedString8682()
    {
        return Cache[8682] ?? DecodeAndCache(8682, -1, -1);
    }

    public static string CachedString8683()
    {
        return Cache[8683] ?? DecodeAndCache(8683, -1, -1);
    }

    public static string CachedString8684()
    {
        return Cache[8684] ?? DecodeAndCache(8684, -1, -1);
    }

    public static string CachedString8685()
    {
        return Cache[8685] ?? DecodeAndCache(8685, -1, -1);
    }

    public static string CachedString8686()
    {
        return Cache[8686] ?? DecodeAndCache(8686, -1, -1);
    }

    public static string CachedString8687()
    {
        return Cache[8687] ?? DecodeAndCache(8687, -1, -1);
    }

    public static string CachedString8688()
    {
        return Cache[8688] ?? DecodeAndCache(8688, -1, -1);
    }

    public static string CachedString8689()
    {
        return Cache[8689] ?? DecodeAndCache(8689, -1, -1);
    }

    public static string CachedString8690()
    {
        return Cache[8690] ?? DecodeAndCache(8690, -1, -1);
    }

    public static string CachedString8691()
    {
        return Cache[8691] ?? DecodeAndCache(8691, -1, -1);
    }

    public static string CachedString8692()
    {
        return Cache[8692] ?? DecodeAndCache(8692, -1, -1);
    }

    public static string CachedString8693()
    {
        return Cache[8693] ?? DecodeAndCache(8693, -1, -1);
    }

    public static string CachedString8694()
    {
        return Cache[8694] ?? DecodeAndCache(8694, -1, -1);
    }

    public static string CachedString8695()
    {
        return Cache[8695] ?? DecodeAndCache(8695, -1, -1);
    }

    public static string CachedString8696()
    {
        return Cache[8696] ?? DecodeAndCache(8696, -1, -1);
    }

    public static string CachedString8697()
    {
        return Cache[8697] ?? DecodeAndCache(8697, -1, -1);
    }

    public static string CachedString8698()
    {
        return Cache[8698] ?? DecodeAndCache(8698, -1, -1);
    }

    public static string CachedString8699()
    {
        return Cache[8699] ?? DecodeAndCache(8699, -1, -1);
    }

    public static string CachedString8700()
    {
        return Cache[8700] ?? DecodeAndCache(8700, -1, -1);
    }

    public static string CachedString8701()
    {
        return Cache[8701] ?? DecodeAndCache(8701, -1, -1);
    }

    public static string CachedString8702()
    {
        return Cache[8702] ?? DecodeAndCache(8702, -1, -1);
    }

    public static string CachedString8703()
    {
        return Cache[8703] ?? DecodeAndCache(8703, -1, -1);
    }

    public static string CachedString8704()
    {
        return Cache[8704] ?? DecodeAndCache(8704, -1, -1);
    }

    public static string CachedString8705()
    {
        return Cache[8705] ?? DecodeAndCache(8705, -1, -1);
    }

    public static string CachedString8706()
    {
        return Cache[8706] ?? DecodeAndCache(8706, -1, -1);
    }

    public static string CachedString8707()
    {
        return Cache[8707] ?? DecodeAndCache(8707, -1, -1);
    }

    public static string CachedString8708()
    {
        return Cache[8708] ?? DecodeAndCache(8708, -1, -1);
    }

    public static string CachedString8709()
    {
        return Cache[8709] ?? DecodeAndCache(8709, -1, -1);
    }

    public static string CachedString8710()
    {
        return Cache[8710] ?? DecodeAndCache(8710, -1, -1);
    }

    public static string CachedString8711()
    {
        return Cache[8711] ?? DecodeAndCache(8711, -1, -1);
    }

    public static string CachedString8712()
    {
        return Cache[8712] ?? DecodeAndCache(8712, -1, -1);
    }

    public static string CachedString8713()
    {
        return Cache[8713] ?? DecodeAndCache(8713, -1, -1);
    }

    public static string CachedString8714()
    {
        return Cache[8714] ?? DecodeAndCache(8714, -1, -1);
    }

    public static string CachedString8715()
    {
        return Cache[8715] ?? DecodeAndCache(8715, -1, -1);
    }

    public static string CachedString8716()
    {
        return Cache[8716] ?? DecodeAndCache(8716, -1, -1);
    }

    public static string CachedString8717()
    {
        return Cache[8717] ?? DecodeAndCache(8717, -1, -1);
    }

    public static string CachedString8718()
    {
        return Cache[8718] ?? DecodeAndCache(8718, -1, -1);
    }

    public static string CachedString8719()
    {
        return Cache[8719] ?? DecodeAndCache(8719, -1, -1);
    }

    public static string CachedString8720()
    {
        return Cache[8720] ?? DecodeAndCache(8720, -1, -1);
    }

    public static string CachedString8721()
    {
        return Cache[8721] ?? DecodeAndCache(8721, -1, -1);
    }

    public static string CachedString8722()
    {
        return Cache[8722] ?? DecodeAndCache(8722, -1, -1);
    }

    public static string CachedString8723()
    {
        return Cache[8723] ?? DecodeAndCache(8723, -1, -1);
    }

    public static string CachedString8724()
    {
        return Cache[8724] ?? DecodeAndCache(8724, -1, -1);
    }

    public static string CachedString8725()
    {
        return Cache[8725] ?? DecodeAndCache(8725, -1, -1);
    }

    public static string CachedString8726()
    {
        return Cache[8726] ?? DecodeAndCache(8726, -1, -1);
    }

    public static string CachedString8727()
    {
        return Cache[8727] ?? DecodeAndCache(8727, -1, -1);
    }

    public static string CachedString8728()
    {
        return Cache[8728] ?? DecodeAndCache(8728, -1, -1);
    }

    public static string CachedString8729()
    {
        return Cache[8729] ?? DecodeAndCache(8729, -1, -1);
    }

    public static string CachedString8730()
    {
        return Cache[8730] ?? DecodeAndCache(8730, -1, -1);
    }

    public static string CachedString8731()
    {
        return Cache[8731] ?? DecodeAndCache(8731, -1, -1);
    }

    public static string CachedString8732()
    {
        return Cache[8732] ?? DecodeAndCache(8732, -1, -1);
    }

    public static string CachedString8733()
    {
        return Cache[8733] ?? DecodeAndCache(8733, -1, -1);
    }

    public static string CachedString8734()
    {
        return Cache[8734] ?? DecodeAndCache(8734, -1, -1);
    }

    public static string CachedString8735()
    {
        return Cache[8735] ?? DecodeAndCache(8735, -1, -1);
    }

    public static string CachedString8736()
    {
        return Cache[8736] ?? DecodeAndCache(8736, -1, -1);
    }

    public static string CachedString8737()
    {
        return Cache[8737] ?? DecodeAndCache(8737, -1, -1);
    }

    public static string CachedString8738()
    {
        return Cache[8738] ?? DecodeAndCache(8738, -1, -1);
    }

    public static string CachedString8739()
    {
        return Cache[8739] ?? DecodeAndCache(8739, -1, -1);
    }

    public static string CachedString8740()
    {
        return Cache[8740] ?? DecodeAndCache(8740, -1, -1);
    }

    public static string CachedString8741()
    {
        return Cache[8741] ?? DecodeAndCache(8741, -1, -1);
    }

    public static string CachedString8742()
    {
        return Cache[8742] ?? DecodeAndCache(8742, -1, -1);
    }

    public static string CachedString8743()
    {
        return Cache[8743] ?? DecodeAndCache(8743, -1, -1);
    }

    public static string CachedString8744()
    {
        return Cache[8744] ?? DecodeAndCache(8744, -1, -1);
    }

    public static string CachedString8745()
    {
        return Cache[8745] ?? DecodeAndCache(8745, -1, -1);
    }

    public static string CachedString8746()
    {
        return Cache[8746] ?? DecodeAndCache(8746, -1, -1);
    }

    public static string CachedString8747()
    {
        return Cache[8747] ?? DecodeAndCache(8747, -1, -1);
    }

    public static string CachedString8748()
    {
        return Cache[8748] ?? DecodeAndCache(8748, -1, -1);
    }

    public static string CachedString8749()
    {
        return Cache[8749] ?? DecodeAndCache(8749, -1, -1);
    }

    public static string CachedString8750()
    {
        return Cache[8750] ?? DecodeAndCache(8750, -1, -1);
    }

    public static string CachedString8751()
    {
        return Cache[8751] ?? DecodeAndCache(8751, -1, -1);
    }

    public static string CachedString8752()
    {
        return Cache[8752] ?? DecodeAndCache(8752, -1, -1);
    }

    public static string CachedString8753()
    {
        return Cache[8753] ?? DecodeAndCache(8753, -1, -1);
    }

    public static string CachedString8754()
    {
        return Cache[8754] ?? DecodeAndCache(8754, -1, -1);
    }

    public static string CachedString8755()
    {
        return Cache[8755] ?? DecodeAndCache(8755, -1, -1);
    }

    public static string CachedString8756()
    {
        return Cache[8756] ?? DecodeAndCache(8756, -1, -1);
    }

    public static string CachedString8757()
    {
        return Cache[8757] ?? DecodeAndCache(8757, -1, -1);
    }

    public static string CachedString8758()
    {
        return Cache[8758] ?? DecodeAndCache(8758, -1, -1);
    }

    public static string CachedString8759()
    {
        return Cache[8759] ?? DecodeAndCache(8759, -1, -1);
    }

    public static string CachedString8760()
    {
        return Cache[8760] ?? DecodeAndCache(8760, -1, -1);
    }

    public static string CachedString8761()
    {
        return Cache[8761] ?? DecodeAndCache(8761, -1, -1);
    }

    public static string CachedString8762()
    {
        return Cache[8762] ?? DecodeAndCache(8762, -1, -1);
    }

    public static string CachedString8763()
    {
        return Cache[8763] ?? DecodeAndCache(8763, -1, -1);
    }

    public static string CachedString8764()
    {
        return Cache[8764] ?? DecodeAndCache(8764, -1, -1);
    }

    public static string CachedString8765()
    {
        return Cache[8765] ?? DecodeAndCache(8765, -1, -1);
    }

    public static string CachedString8766()
    {
        return Cache[8766] ?? DecodeAndCache(8766, -1, -1);
    }

    public static string CachedString8767()
    {
        return Cache[8767] ?? DecodeAndCache(8767, -1, -1);
    }

    public static string CachedString8768()
    {
        return Cache[8768] ?? DecodeAndCache(8768, -1, -1);
    }

    public static string CachedString8769()
    {
        return Cache[8769] ?? DecodeAndCache(8769, -1, -1);
    }

    public static string CachedString8770()
    {
        return Cache[8770] ?? DecodeAndCache(8770, -1, -1);
    }

    public static string CachedString8771()
    {
        return Cache[8771] ?? DecodeAndCache(8771, -1, -1);
    }

    public static string CachedString8772()
    {
        return Cache[8772] ?? DecodeAndCache(8772, -1, -1);
    }

    public static string CachedString8773()
    {
        return Cache[8773] ?? DecodeAndCache(8773, -1, -1);
    }

    public static string CachedString8774()
    {
        return Cache[8774] ?? DecodeAndCache(8774, -1, -1);
    }

    public static string CachedString8775()
    {
        return Cache[8775] ?? DecodeAndCache(8775, -1, -1);
    }

    public static string CachedString8776()
    {
        return Cache[8776] ?? DecodeAndCache(8776, -1, -1);
    }

    public static string CachedString8777()
    {
        return Cache[8777] ?? DecodeAndCache(8777, -1, -1);
    }

    public static string CachedString8778()
    {
        return Cache[8778] ?? DecodeAndCache(8778, -1, -1);
    }

    public static string CachedString8779()
    {
        return Cache[8779] ?? DecodeAndCache(8779, -1, -1);
    }

    public static string CachedString8780()
    {
        return Cache[8780] ?? DecodeAndCache(8780, -1, -1);
    }

    public static string CachedString8781()
    {
        return Cache[8781] ?? DecodeAndCache(8781, -1, -1);
    }

    public static string CachedString8782()
    {
        return Cache[8782] ?? DecodeAndCache(8782, -1, -1);
    }

    public static string CachedString8783()
    {
        return Cache[8783] ?? DecodeAndCache(8783, -1, -1);
    }

    public static string CachedString8784()
    {
        return Cache[8784] ?? DecodeAndCache(8784, -1, -1);
    }

    public static string CachedString8785()
    {
        return Cache[8785] ?? DecodeAndCache(8785, -1, -1);
    }

    public static string CachedString8786()
    {
        return Cache[8786] ?? DecodeAndCache(8786, -1, -1);
    }

    public static string CachedString8787()
    {
        return Cache[8787] ?? DecodeAndCache(8787, -1, -1);
    }

    public static string CachedString8788()
    {
        return Cache[8788] ?? DecodeAndCache(8788, -1, -1);
    }

    public static string CachedString8789()
    {
        return Cache[8789] ?? DecodeAndCache(8789, -1, -1);
    }

    public static string CachedString8790()
    {
        return Cache[8790] ?? DecodeAndCache(8790, -1, -1);
    }

    public static string CachedString8791()
    {
        return Cache[8791] ?? DecodeAndCache(8791, -1, -1);
    }

    public static string CachedString8792()
    {
        return Cache[8792] ?? DecodeAndCache(8792, -1, -1);
    }

    public static string CachedString8793()
    {
        return Cache[8793] ?? DecodeAndCache(8793, -1, -1);
    }

    public static string CachedString8794()
    {
        return Cache[8794] ?? DecodeAndCache(8794, -1, -1);
    }

    public static string CachedString8795()
    {
        return Cache[8795] ?? DecodeAndCache(8795, -1, -1);
    }

    public static string CachedString8796()
    {
        return Cache[8796] ?? DecodeAndCache(8796, -1, -1);
    }

    public static string CachedString8797()
    {
        return Cache[8797] ?? DecodeAndCache(8797, -1, -1);
    }

    public static string CachedString8798()
    {
        return Cache[8798] ?? DecodeAndCache(8798, -1, -1);
    }

    public static string CachedString8799()
    {
        return Cache[8799] ?? DecodeAndCache(8799, -1, -1);
    }

    public static string CachedString8800()
    {
        return Cache[8800] ?? DecodeAndCache(8800, -1, -1);
    }

    public static string CachedString8801()
    {
        return Cache[8801] ?? DecodeAndCache(8801, -1, -1);
    }

    public static string CachedString8802()
    {
        return Cache[8802] ?? DecodeAndCache(8802, -1, -1);
    }

    public static string CachedString8803()
    {
        return Cache[8803] ?? DecodeAndCache(8803, -1, -1);
    }

    public static string CachedString8804()
    {
        return Cache[8804] ?? DecodeAndCache(8804, -1, -1);
    }

    public static string CachedString8805()
    {
        return Cache[8805] ?? DecodeAndCache(8805, -1, -1);
    }

    public static string CachedString8806()
    {
        return Cache[8806] ?? DecodeAndCache(8806, -1, -1);
    }

    public static string CachedString8807()
    {
        return Cache[8807] ?? DecodeAndCache(8807, -1, -1);
    }

    public static string CachedString8808()
    {
        return Cache[8808] ?? DecodeAndCache(8808, -1, -1);
    }

    public static string CachedString8809()
    {
        return Cache[8809] ?? DecodeAndCache(8809, -1, -1);
    }

    public static string CachedString8810()
    {
        return Cache[8810] ?? DecodeAndCache(8810, -1, -1);
    }

    public static string CachedString8811()
    {
        return Cache[8811] ?? DecodeAndCache(8811, -1, -1);
    }

    public static string CachedString8812()
    {
        return Cache[8812] ?? DecodeAndCache(8812, -1, -1);
    }

    public static string CachedString8813()
    {
        return Cache[8813] ?? DecodeAndCache(8813, -1, -1);
    }

    public static string CachedString8814()
    {
        return Cache[8814] ?? DecodeAndCache(8814, -1, -1);
    }

    public static string CachedString8815()
    {
        return Cache[8815] ?? DecodeAndCache(8815, -1, -1);
    }

    public static string CachedString8816()
    {
        return Cache[8816] ?? DecodeAndCache(8816, -1, -1);
    }

    public static string CachedString8817()
    {
        return Cache[8817] ?? DecodeAndCache(8817, -1, -1);
    }

    public static string CachedString8818()
    {
        return Cache[8818] ?? DecodeAndCache(8818, -1, -1);
    }

    public static string CachedString8819()
    {
        return Cache[8819] ?? DecodeAndCache(8819, -1, -1);
    }

    public static string CachedString8820()
    {
        return Cache[8820] ?? DecodeAndCache(8820, -1, -1);
    }

    public static string CachedString8821()
    {
        return Cache[8821] ?? DecodeAndCache(8821, -1, -1);
    }

    public static string CachedString8822()
    {
        return Cache[8822] ?? DecodeAndCache(8822, -1, -1);
    }

    public static string CachedString8823()
    {
        return Cache[8823] ?? DecodeAndCache(8823, -1, -1);
    }

    public static string CachedString8824()
    {
        return Cache[8824] ?? DecodeAndCache(8824, -1, -1);
    }

    public static string CachedString8825()
    {
        return Cache[8825] ?? DecodeAndCache(8825, -1, -1);
    }

    public static string CachedString8826()
    {
        return Cache[8826] ?? DecodeAndCache(8826, -1, -1);
    }

    public static string CachedString8827()
    {
        return Cache[8827] ?? DecodeAndCache(8827, -1, -1);
    }

    public static string CachedString8828()
    {
        return Cache[8828] ?? DecodeAndCache(8828, -1, -1);
    }

    public static string CachedString8829()
    {
        return Cache[8829] ?? DecodeAndCache(8829, -1, -1);
    }

    public static string CachedString8830()
    {
        return Cache[8830] ?? DecodeAndCache(8830, -1, -1);
    }

    public static string CachedString8831()
    {
        return Cache[8831] ?? DecodeAndCache(8831, -1, -1);
    }

    public static string CachedString8832()
    {
        return Cache[8832] ?? DecodeAndCache(8832, -1, -1);
    }

    public static string CachedString8833()
    {
        return Cache[8833] ?? DecodeAndCache(8833, -1, -1);
    }

    public static string CachedString8834()
    {
        return Cache[8834] ?? DecodeAndCache(8834, -1, -1);
    }

    public static string CachedString8835()
    {
        return Cache[8835] ?? DecodeAndCache(8835, -1, -1);
    }

    public static string CachedString8836()
    {
        return Cache[8836] ?? DecodeAndCache(8836, -1, -1);
    }

    public static string CachedString8837()
    {
        return Cache[8837] ?? DecodeAndCache(8837, -1, -1);
    }

    public static string CachedString8838()
    {
        return Cache[8838] ?? DecodeAndCache(8838, -1, -1);
    }

    public static string CachedString8839()
    {
        return Cache[8839] ?? DecodeAndCache(8839, -1, -1);
    }

    public static string @or()
    {
        return Cache[8840] ?? DecodeAndCache(8840, -1, -1);
    }

    // The image loaders' load error messages, by error code (fenbeTix.LoadErrorMessages): texts that the
    // program's files read but name by no accessor.
    public static string LoadErrorMessage0()
    {
        return Cache[8841] ?? DecodeAndCache(8841, -1, -1);
    }

    public static string LoadErrorMessage1()
    {
        return Cache[8842] ?? DecodeAndCache(8842, -1, -1);
    }

    public static string LoadErrorMessage2()
    {
        return Cache[8843] ?? DecodeAndCache(8843, -1, -1);
    }

    public static string LoadErrorMessage3()
    {
        return Cache[8844] ?? DecodeAndCache(8844, -1, -1);
    }

    public static string LoadErrorMessage4()
    {
        return Cache[8845] ?? DecodeAndCache(8845, -1, -1);
    }

    public static string LoadErrorMessage5()
    {
        return Cache[8846] ?? DecodeAndCache(8846, -1, -1);
    }

    public static string LoadErrorMessage6()
    {
        return Cache[8847] ?? DecodeAndCache(8847, -1, -1);
    }

    public static string LoadErrorMessage7()
    {
        return Cache[8848] ?? DecodeAndCache(8848, -1, -1);
    }

    public static string LoadErrorMessage8()
    {
        return Cache[8849] ?? DecodeAndCache(8849, -1, -1);
    }

    public static string LoadErrorMessage9()
    {
        return Cache[8850] ?? DecodeAndCache(8850, -1, -1);
    }

    public static string LoadErrorMessage10()
    {
        return Cache[8851] ?? DecodeAndCache(8851, -1, -1);
    }
    }
}

/// <summary>
/// STAND-IN for the second hidden-string accessor (FormStatus, the Susie loader): like
/// StringTable.DecodeAndCache it decodes nothing and gives a placeholder naming its key. Its
/// placeholders carry an I as their third letter (K_I3082973098_), because the Susie loader
/// keeps only a plug-in whose version text, which it also compares with one of these texts,
/// has that letter there.
/// </summary>
internal static class al
{
    private static readonly Dictionary<int, string> Cache = new Dictionary<int, string>();

    public static string agl(int key)
    {
        string text;
        if (!Cache.TryGetValue(key, out text))
        {
            Cache[key] = text = Resources.StringTable.Placeholder("K_I", (uint)key);
        }
        return text;
    }
}
