/*
 * Declares three internal enums: comparison operators, each tagged with a Description attribute
 * holding its symbol; logical conjunctions, with NONE as the first value; and time kinds named
 * atime, mtime and ctime.
 */
using System.ComponentModel;

namespace Ionic
{
    internal enum ComparisonOperator : int
    {
        [Description(">")]
        GreaterThan,
        [Description(">=")]
        GreaterThanOrEqualTo,
        [Description("<")]
        LesserThan,
        [Description("<=")]
        LesserThanOrEqualTo,
        [Description("=")]
        EqualTo,
        [Description("!=")]
        NotEqualTo
    }

    internal enum LogicalConjunction : int
    {
        NONE,
        AND,
        OR,
        XOR
    }

    internal enum WhichTime : int
    {
        atime,
        mtime,
        ctime
    }
}
