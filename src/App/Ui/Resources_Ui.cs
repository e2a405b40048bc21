/*
 * Declares plain enums and one flags enum. Some members share a value: Alignment.Option1 and
 * Option2 are both 0, so they compare equal.
 */
using System;

namespace App.Ui
{
    public enum LengthUnit
    {
        Option1, Option2 = 8
    }

    public enum Severity
    {
        Option1, Option2, Option3, Option4
    }

    public enum Alignment
    {
        Option1, Option2 = 0, Option3, Option4 = 2
    }

    [System.Flags]
    public enum Attributes
    {
        /// <summary>
        /// Flag1 is 0, so HasFlag(Flag1) is true for any value, and Flag2 through Flag5 combine to
        /// 15.
        /// </summary>
        Flag1, Flag2 = 1, Flag3 = 2, Flag4 = 0x4, Flag5 = 0x8
    }

    public enum Rank
    {
        Option1, Option2 = 1, Option3 = 2, Option4 = 3, Option5 = 4, Option6 = 5, Option7 = 6
    }

    internal enum Channel
    {
        Option1, Option2
    }
}
