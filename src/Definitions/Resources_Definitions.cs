/*
 * Holds shared enums, integer constants and delegate signatures, with no executable logic. All
 * values are fixed at compile time and inlined into callers as constants, so changing one requires
 * rebuilding every assembly that reads it.
 */
using System;

namespace Definitions
{
    public enum StatusCode
    {
        /// <summary>
        /// Implicit numbering continues from the last explicit value: Option1 and Option2 are 0,
        /// Option3 and Option4 are 1, Option5 to Option9 run 2 to 6, Option10 repeats 6, and
        /// Option13 and Option14 both equal 9.
        /// </summary>
        Option1, Option2 = 0, Option3, Option4 = 1, Option5, Option6, Option7, Option8, Option9, Option10 = 6, Option11, Option12, Option13, Option14 = 9
    }

    public enum Switch
    {
        Option1, Option2 = 1
    }

    public enum CompressionMode
    {
        Option1 = 0, Option2 = 1, Option3 = 4
    }

    public enum Symbol
    {
        Option1 = 0, Option2 = 1, Option3 = 2, Option4 = 3, Option5 = 4, Option6 = 5, Option7 = 6, Option8 = 7, Option9 = 8, Option10 = 9, Option11 = 10, Option12 = 11, Option13 = 12, Option14 = 13, Option15 = 14, Option16 = 15, Option17 = 16, Option18 = 17, Option19 = 18, Option20 = 19, Option21 = 20, Option22 = 21, Option23 = 22, Option24 = 23
    }

    internal static class Signatures
    {
        public const uint Constant1 = 808471376U;

        public const uint Constant2 = 101075792U;

        public const uint Constant3 = 117853008U;

        public const uint Constant4 = 101010256U;

        public const int Constant5 = 67324752;

        public const int Constant6 = 134695760;

        /// <summary>
        /// Constant7 holds the same value as Constant6, so a switch cannot use both as separate
        /// case labels.
        /// </summary>
        public const int Constant7 = 134695760;

        public const int Constant8 = 33639248;

        public const int Constant9 = 192;

        public const int Constant10 = 128;

        public const ushort Constant11 = 26126;

        public const ushort Constant12 = 26127;

        public const ushort Constant13 = 26128;
    }

    internal enum Position2
    {
        Option1, Option2
    }

    internal enum Tier
    {
        Option1, Option2, Option3
    }

    internal enum ValueKind
    {
        Option1, Option2, Option3, Option4
    }

    internal enum ComparisonOperator
    {
        /// <summary>
        /// Each member's symbol text is attached through DescriptionAttribute and can only be read
        /// by reflection. The underlying values run 0 to 5 in declaration order.
        /// </summary>
        [System.ComponentModel.Description(">")]
        GreaterThan, [System.ComponentModel.Description(">=")]
        GreaterThanOrEqual, [System.ComponentModel.Description("<")]
        LessThan, [System.ComponentModel.Description("<=")]
        LessThanOrEqual, [System.ComponentModel.Description("=")]
        Equal, [System.ComponentModel.Description("!=")]
        NotEqual
    }

    internal enum Toggle
    {
        Option1, Option2, Option3, Option4
    }

    public enum Action
    {
        Option1, Option2, Option3, Option4, Option5
    }

    public enum Choice
    {
        Option1, Option2, Option3
    }

    internal enum Phase
    {
        Option1, Option2, Option3
    }

    public enum Direction
    {
        Option1, Option2, Option3, Option4
    }

    internal enum RecordType
    {
        /// <summary>
        /// Only Option1 is explicit, so Option2 and Option3 follow as 1951 and 1952.
        /// </summary>
        Option1 = 1950, Option2, Option3
    }

    public static class Thresholds
    {
        public const int Setting1 = 15;

        public const int Setting2 = 15;

        public const int Setting3 = 0;

        public const int Setting4 = 1;

        public const int Setting5 = 2;

        public const int Setting6 = -2;

        public const int Setting7 = -3;

        public const int Setting8 = -5;

        public const int Setting9 = 16384;

        public const int Setting10 = 1024;
    }

    /// <summary>
    /// Returns a StatusCode from two strings. Results Option1 and Option2 compare equal, since both
    /// are 0.
    /// </summary>
    public delegate StatusCode KeyResolver(string p0, string p1);

    public delegate System.IO.Stream StreamFactory(string p0);

    public delegate void StreamHandler(string p0, System.IO.Stream p1);

    public delegate void StreamNotifier(string p0, System.IO.Stream p1);
}
