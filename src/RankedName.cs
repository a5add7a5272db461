/*
 * Pairs a name with a rank of at least 1 and orders instances by rank alone, lowest rank first.
 */
using System;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class RankedName : IComparable {
    private string name;
    private int rank;

    /// <summary>
    /// A rank of zero or less throws ArgumentOutOfRangeException. The name is stored unchecked, so
    /// null is kept.
    /// </summary>
    public RankedName(string name, int rank) {
        this.name = name;
        if (rank > 0) {
            this.rank = rank;
            return;
        }
        int num = 10;
        string paramName = Module.Decode("", num);
        string message = Module.Decode("", num);
        throw new ArgumentOutOfRangeException(paramName, rank, message);
    }

    public string GetName() {
        return name;
    }

    public int GetRank() {
        return rank;
    }

    /// <summary>
    /// Two instances with equal rank compare as 0 whatever their names, and anything that is not a
    /// RankedName, null included, throws ArgumentException. Example: rank 2 compared against rank 5
    /// returns -1.
    /// </summary>
    public int CompareTo(object obj) {
        RankedName other;
        if ((other = (obj as RankedName)) != null) {
            if (GetRank() < other.GetRank()) {
                return -1;
            }
            if (GetRank() > other.GetRank()) {
                return 1;
            }
            return 0;
        }
        string paramName = Module.Decode("", 0);
        string message = Module.Decode("", 0);
        throw new ArgumentException(message, paramName);
    }
}
