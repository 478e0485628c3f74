/*
 * Supplies fixed tables of four-column double rows to the LineTableBase machinery through two
 * overrides: GetLine returns one table by slot and GetLines returns the whole 19-slot list. The
 * tables are static and built once for the type, so every provider instance shares the same
 * arrays. Several slots reuse one table, so different slots do not always give different arrays.
 */
using System.Runtime.CompilerServices;
using Core;
namespace LineTables
{
	internal partial class LineTableProvider : LineTableBase
	{
		/// <summary>
		/// Every row in every table has four values, and in Table0 to Table2 each of the three rows
		/// ends in 1000.0.
		/// </summary>
		private static readonly double[,] Table0 = new double[3, 4]
		{
			{
				2466.3,
				2128.5,
				5002.5,
				1000.0
			},
			{
				2244.0,
				2009.4,
				4447.5,
				1000.0
			},
			{
				1723.4,
				1387.8,
				3692.7,
				1000.0
			}
		};

		private static readonly double[,] Table1 = new double[3, 4]
		{
			{
				2466.3,
				2128.5,
				5002.5,
				1000.0
			},
			{
				744.0,
				781.2,
				1109.4,
				1000.0
			},
			{
				1277.9,
				916.3,
				3269.4,
				1000.0
			}
		};

		private static readonly double[,] Table2 = new double[3, 4]
		{
			{
				2466.3,
				2128.5,
				5002.5,
				1000.0
			},
			{
				2244.0,
				2009.4,
				4447.5,
				1000.0
			},
			{
				-1271.7,
				-816.5,
				-3299.4,
				1000.0
			}
		};

		/// <summary>
		/// Table3 through Table8 each hold a single row of four zeros.
		/// </summary>
		private static readonly double[,] Table3 = new double[1, 4] { { 0.0, 0.0, 0.0, 0.0 } };

		private static readonly double[,] Table4 = new double[1, 4] { { 0.0, 0.0, 0.0, 0.0 } };

		private static readonly double[,] Table5 = new double[1, 4] { { 0.0, 0.0, 0.0, 0.0 } };

		private static readonly double[,] Table6 = new double[1, 4] { { 0.0, 0.0, 0.0, 0.0 } };

		private static readonly double[,] Table7 = new double[1, 4] { { 0.0, 0.0, 0.0, 0.0 } };

		private static readonly double[,] Table8 = new double[1, 4] { { 0.0, 0.0, 0.0, 0.0 } };

		private static readonly double[,] Table9 = new double[4, 4]
		{
			{
				3188.9,
				2813.9,
				5002.5,
				5991.0
			},
			{
				4187.5,
				4796.8,
				10290.8,
				10000.0
			},
			{
				2164.0,
				1800.6,
				4175.1,
				4466.0
			},
			{
				1943.6,
				1625.0,
				3880.1,
				4007.0
			}
		};

		private static readonly double[,] Table10 = new double[3, 4]
		{
			{
				744.5,
				630.0,
				1546.8,
				1000.0
			},
			{
				2244.0,
				2558.8,
				4447.5,
				1000.0
			},
			{
				-1390.0,
				-1165.0,
				-3499.7,
				-2027.0
			}
		};

		private static readonly double[,] Table11 = new double[2, 4]
		{
			{
				3188.9,
				2813.9,
				5002.5,
				5991.0
			},
			{
				-1481.6,
				-1304.5,
				-3443.7,
				-2494.0
			}
		};

		private static readonly double[,] Table12 = new double[6, 4]
		{
			{
				3188.9,
				2813.9,
				5002.5,
				5991.0
			},
			{
				2164.0,
				1800.6,
				4175.1,
				4466.0
			},
			{
				-1511.3,
				-1387.9,
				-3499.7,
				-2027.0
			},
			{
				744.5,
				630.0,
				1546.8,
				1000.0
			},
			{
				2538.9,
				2235.7,
				5002.5,
				5991.0
			},
			{
				-1293.0,
				-1186.0,
				-3286.0,
				-1821.0
			}
		};

		private static readonly double[,] Table13 = new double[5, 4]
		{
			{
				2164.0,
				1800.6,
				4175.1,
				4466.0
			},
			{
				-1481.6,
				-1304.5,
				-3443.7,
				-2494.0
			},
			{
				744.5,
				630.0,
				1546.8,
				1000.0
			},
			{
				2362.8,
				2045.7,
				4831.3,
				5465.0
			},
			{
				-1293.0,
				-1186.0,
				-3286.0,
				-1821.0
			}
		};

		/// <summary>
		/// Slots 0 to 13 match the table numbers, slots 14 and 15 repeat Table12, and slots 16 to
		/// 18 repeat Table10, so those slots hand out the same array instance.
		/// </summary>
		private static readonly double[][,] Tables = new double[19][,]
		{
			Table0, Table1, Table2, Table3, Table4, Table5, Table6, Table7, Table8, Table9,
			Table10, Table11, Table12, Table13, Table12, Table12, Table10, Table10, Table10
		};

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			// An index outside 0 to 18 throws IndexOutOfRangeException, and the array returned is
			// the shared static one, so a write to it shows up in every later lookup of any slot
			// that holds it.
			return Tables[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Returns the static field itself, so replacing an entry in it changes what GetLine
			// returns afterwards.
			return Tables;
		}

		/// <summary>
		/// The constructor does no work, because all the data lives in the static fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineTableProvider()
		{
		}
	}
}
