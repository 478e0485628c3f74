/*
 * Stores fourteen fixed tables of number pairs and serves them to the LineSource base class
 * through two overrides. Each table is a double[,] with two columns and between three and twelve
 * rows, and all fourteen are collected in order into one static jagged array. GetLine picks a
 * single table from that array by zero-based position, and GetLines hands back the whole array.
 * Because the tables are static, every instance shares the same arrays, and neither method copies
 * them before returning.
 */
using System.Runtime.CompilerServices;

using Geometry3;

namespace App.Tables2
{
  internal partial class LineTables5 : LineSource
  {
    /// <summary>
    /// Four rows of two values each, read as Line1[row, 0] and Line1[row, 1]. Both columns rise
    /// from row to row, from 0.35 to 0.50 and from 0.90 to 1.55.
    /// </summary>
    private static readonly double[,] Line1 = new[,]
    {
            {
                0.35,
                0.90
            },
            {
                0.40,
                1.10
            },
            {
                0.45,
                1.30
            },
            {
                0.50,
                1.55
            }
        };

    /// <summary>
    /// Holds the same eight values as Line1 in the same order but is a separate array object, so a
    /// write to one leaves the other unchanged. Reached through GetLine(1).
    /// </summary>
    private static readonly double[,] Line2 = new[,]
    {
            {
                0.35,
                0.90
            },
            {
                0.40,
                1.10
            },
            {
                0.45,
                1.30
            },
            {
                0.50,
                1.55
            }
        };

    /// <summary>
    /// Seven rows sorted by the first column, then by the second. The values 0.50, 0.55 and 0.60
    /// each appear twice in the first column, so a first-column value does not pick out a single
    /// row.
    /// </summary>
    private static readonly double[,] Line3 = new[,]
    {
            {
                0.45,
                1.90
            },
            {
                0.50,
                1.75
            },
            {
                0.50,
                2.05
            },
            {
                0.55,
                1.80
            },
            {
                0.55,
                2.15
            },
            {
                0.60,
                1.80
            },
            {
                0.60,
                2.20
            }
        };

    /// <summary>
    /// Ten rows grouped by the first column: 0.40 has two rows, 0.50 three, 0.55 three and 0.60
    /// two. Within each group the second column rises.
    /// </summary>
    private static readonly double[,] Line4 = new[,]
    {
            {
                0.40,
                1.90
            },
            {
                0.40,
                2.45
            },
            {
                0.50,
                1.75
            },
            {
                0.50,
                2.05
            },
            {
                0.50,
                2.50
            },
            {
                0.55,
                1.90
            },
            {
                0.55,
                2.15
            },
            {
                0.55,
                2.55
            },
            {
                0.60,
                1.80
            },
            {
                0.60,
                2.20
            }
        };

    /// <summary>
    /// Three rows, and the first column is not unique here either: 0.40 is paired with both 1.60
    /// and 2.10.
    /// </summary>
    private static readonly double[,] Line5 = new[,]
    {
            {
                0.35,
                2.10
            },
            {
                0.40,
                1.60
            },
            {
                0.40,
                2.10
            }
        };

    /// <summary>
    /// Same three-row shape as Line5, with each first-column value 0.10 lower (0.35 to 0.25, 0.40
    /// to 0.30). The second column also differs: 2.10 becomes 2.05 and 1.60 becomes 1.45.
    /// </summary>
    private static readonly double[,] Line6 = new[,]
    {
            {
                0.25,
                2.05
            },
            {
                0.30,
                1.45
            },
            {
                0.30,
                2.05
            }
        };

    /// <summary>
    /// Five rows. The values 0.40 and 0.45 each pair with 1.05 and 1.35, while 0.50 appears only
    /// with 1.35.
    /// </summary>
    private static readonly double[,] Line7 = new[,]
    {
            {
                0.40,
                1.05
            },
            {
                0.40,
                1.35
            },
            {
                0.45,
                1.05
            },
            {
                0.45,
                1.35
            },
            {
                0.50,
                1.35
            }
        };

    /// <summary>
    /// Three rows, and the last two share 0.35 in the first column.
    /// </summary>
    private static readonly double[,] Line8 = new[,]
    {
            {
                0.30,
                1.20
            },
            {
                0.35,
                0.85
            },
            {
                0.35,
                1.20
            }
        };

    /// <summary>
    /// Seven rows whose first column takes only 0.45, 0.50 and 0.60, with two, two and three rows
    /// respectively.
    /// </summary>
    private static readonly double[,] Line9 = new[,]
    {
            {
                0.45,
                0.60
            },
            {
                0.45,
                0.75
            },
            {
                0.50,
                0.75
            },
            {
                0.50,
                1.15
            },
            {
                0.60,
                0.90
            },
            {
                0.60,
                1.05
            },
            {
                0.60,
                1.15
            }
        };

    /// <summary>
    /// Matches Line9 row for row in the second column, with the first column lowered by 0.10: 0.45
    /// becomes 0.35, 0.50 becomes 0.40 and 0.60 becomes 0.50.
    /// </summary>
    private static readonly double[,] Line10 = new[,]
    {
            {
                0.35,
                0.60
            },
            {
                0.35,
                0.75
            },
            {
                0.40,
                0.75
            },
            {
                0.40,
                1.15
            },
            {
                0.50,
                0.90
            },
            {
                0.50,
                1.05
            },
            {
                0.50,
                1.15
            }
        };

    /// <summary>
    /// Twelve rows. The first column runs from 0.30 to 0.50 in steps of 0.05, with two rows each
    /// for the first three values and three rows each for the last two.
    /// </summary>
    private static readonly double[,] Line11 = new[,]
    {
            {
                0.30,
                1.75
            },
            {
                0.30,
                2.35
            },
            {
                0.35,
                1.80
            },
            {
                0.35,
                2.35
            },
            {
                0.40,
                1.90
            },
            {
                0.40,
                2.50
            },
            {
                0.45,
                1.85
            },
            {
                0.45,
                2.25
            },
            {
                0.45,
                2.50
            },
            {
                0.50,
                1.90
            },
            {
                0.50,
                2.25
            },
            {
                0.50,
                2.50
            }
        };

    /// <summary>
    /// Twelve rows with the same two-two-two-three-three grouping of the first column as Line11,
    /// but with its own values throughout, ranging from 0.25 to 0.45 and from 1.15 to 1.75.
    /// </summary>
    private static readonly double[,] Line12 = new[,]
    {
            {
                0.25,
                1.15
            },
            {
                0.25,
                1.60
            },
            {
                0.30,
                1.25
            },
            {
                0.30,
                1.60
            },
            {
                0.35,
                1.35
            },
            {
                0.35,
                1.75
            },
            {
                0.40,
                1.30
            },
            {
                0.40,
                1.50
            },
            {
                0.40,
                1.75
            },
            {
                0.45,
                1.35
            },
            {
                0.45,
                1.60
            },
            {
                0.45,
                1.75
            }
        };

    /// <summary>
    /// Twelve rows whose first column steps through 0.30, 0.40, 0.50, 0.55 and 0.60. The first
    /// three values have two rows each and the last two have three.
    /// </summary>
    private static readonly double[,] Line13 = new[,]
    {
            {
                0.30,
                0.80
            },
            {
                0.30,
                1.05
            },
            {
                0.40,
                0.90
            },
            {
                0.40,
                1.15
            },
            {
                0.50,
                0.95
            },
            {
                0.50,
                1.15
            },
            {
                0.55,
                0.95
            },
            {
                0.55,
                1.15
            },
            {
                0.55,
                1.30
            },
            {
                0.60,
                0.95
            },
            {
                0.60,
                1.15
            },
            {
                0.60,
                1.30
            }
        };

    /// <summary>
    /// Keeps Line13's second column exactly and maps its first column 0.30, 0.40, 0.50, 0.55 and
    /// 0.60 onto 0.20, 0.25, 0.30, 0.35 and 0.40.
    /// </summary>
    private static readonly double[,] Line14 = new[,]
    {
            {
                0.20,
                0.80
            },
            {
                0.20,
                1.05
            },
            {
                0.25,
                0.90
            },
            {
                0.25,
                1.15
            },
            {
                0.30,
                0.95
            },
            {
                0.30,
                1.15
            },
            {
                0.35,
                0.95
            },
            {
                0.35,
                1.15
            },
            {
                0.35,
                1.30
            },
            {
                0.40,
                0.95
            },
            {
                0.40,
                1.15
            },
            {
                0.40,
                1.30
            }
        };

    /// <summary>
    /// The order here sets each table's index: slot 0 is Line1 and slot 13 is Line14, so GetLine(n)
    /// returns Line(n+1). Static field initializers run in textual order, so this field must stay
    /// below the fourteen tables; placed above them, it would capture null references.
    /// </summary>
    private static readonly double[][,] Lines = new[]
    {
            LineTables5.Line1,
            LineTables5.Line2,
            LineTables5.Line3,
            LineTables5.Line4,
            LineTables5.Line5,
            LineTables5.Line6,
            LineTables5.Line7,
            LineTables5.Line8,
            LineTables5.Line9,
            LineTables5.Line10,
            LineTables5.Line11,
            LineTables5.Line12,
            LineTables5.Line13,
            LineTables5.Line14
        };

    /// <summary>
    /// Returns the stored table itself, so the caller and every instance see the same object. Valid
    /// indexes are 0 to 13; any other value makes the array access throw IndexOutOfRangeException,
    /// since nothing checks it first. For example, GetLine(4) yields Line5, a three-row table.
    /// NoInlining tells the JIT to keep this method as a separate call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override double[,] GetLine(int index) { return LineTables5.Lines[index]; }

    /// <summary>
    /// Hands out the jagged array held in the static readonly field. Readonly only stops the field
    /// itself from being reassigned, so writes to its slots, or into any table through this
    /// reference, change the data for all instances.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override double[][,] GetLines()
    {
      // The returned array has fourteen slots, one per table, in the order fixed by the Lines
      // initializer.
      return LineTables5.Lines;
    }

    /// <summary>
    /// The constructor does no work, because the tables are built once by the static initializers
    /// rather than for each instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LineTables5() {
    }
  }
}
