/*
 * Holds fourteen fixed tables of decimal values, each three rows by nine columns, and hands them
 * to the base class through two overridden accessors. One accessor returns a single table by its
 * position and the other returns the whole ordered set. The tables are built once, when the
 * class's static fields are first initialized, and every instance shares them, so nothing is
 * copied per object or per call. Across all tables the values range from 5.621 in Table0 up to
 * 18.132 in Table13.
 */
using System.Runtime.CompilerServices;


namespace App.Tables3
{
	internal partial class LineTable : Core.LineTableBase
	{
		/// <summary>
		/// Indexed as [row, column], with rows 0 to 2 and columns 0 to 8; for example Table0[1, 3]
		/// is 6.068. All fourteen tables share this 3 by 9 shape.
		/// </summary>
		private static readonly double[,] Table0 = new double[,]
		{
			{
				6.044,
				6.181,
				6.044,
				5.906,
				5.956,
				6.165,
				5.830,
				5.904,
				5.774
			},
			{
				5.905,
				6.024,
				5.885,
				6.068,
				6.018,
				5.806,
				5.688,
				5.752,
				5.746
			},
			{
				6.035,
				6.145,
				5.950,
				6.100,
				6.081,
				5.671,
				5.697,
				5.821,
				5.621
			}
		};

		/// <summary>
		/// Sits at position 1 of AllTables, so GetLine(1) returns this table.
		/// </summary>
		private static readonly double[,] Table1 = new double[,]
		{
			{
				6.439,
				6.226,
				6.439,
				6.607,
				6.591,
				6.427,
				6.811,
				6.690,
				6.834
			},
			{
				6.590,
				6.381,
				6.688,
				6.400,
				6.349,
				6.597,
				6.455,
				6.409,
				6.508
			},
			{
				6.404,
				6.256,
				6.500,
				6.319,
				6.380,
				6.440,
				6.404,
				6.363,
				6.537
			}
		};

		private static readonly double[,] Table2 = new double[,]
		{
			{
				7.131,
				6.720,
				7.162,
				7.391,
				7.321,
				6.831,
				7.477,
				7.579,
				7.737
			},
			{
				7.350,
				6.969,
				7.452,
				6.982,
				7.121,
				6.961,
				6.952,
				7.391,
				7.014
			},
			{
				7.002,
				6.726,
				7.182,
				6.853,
				7.150,
				6.731,
				7.422,
				7.378,
				6.991
			}
		};

		private static readonly double[,] Table3 = new double[,]
		{
			{
				7.997,
				7.781,
				8.074,
				8.533,
				8.320,
				7.623,
				8.975,
				8.909,
				9.152
			},
			{
				8.619,
				8.355,
				8.447,
				8.143,
				8.538,
				7.824,
				8.111,
				8.189,
				8.005
			},
			{
				7.940,
				7.360,
				7.973,
				8.956,
				8.333,
				7.538,
				8.726,
				8.237,
				7.964
			}
		};

		private static readonly double[,] Table4 = new double[,]
		{
			{
				9.707,
				9.145,
				9.745,
				9.949,
				9.927,
				8.747,
				9.638,
				10.069,
				10.433
			},
			{
				10.082,
				9.454,
				9.926,
				9.229,
				9.648,
				8.707,
				9.005,
				9.044,
				8.543
			},
			{
				9.019,
				7.826,
				9.206,
				10.128,
				9.465,
				8.550,
				9.905,
				8.874,
				8.595
			}
		};

		private static readonly double[,] Table5 = new double[,]
		{
			{
				10.899,
				9.972,
				11.018,
				10.982,
				11.024,
				9.564,
				10.911,
				11.108,
				11.517
			},
			{
				11.114,
				10.096,
				10.907,
				10.441,
				10.725,
				9.215,
				10.136,
				9.949,
				9.217
			},
			{
				9.620,
				8.663,
				10.046,
				10.918,
				10.177,
				9.283,
				10.756,
				9.270,
				9.039
			}
		};

		private static readonly double[,] Table6 = new double[,]
		{
			{
				11.678,
				10.654,
				11.758,
				11.556,
				11.618,
				10.075,
				11.298,
				11.790,
				12.309
			},
			{
				11.825,
				10.511,
				11.545,
				11.180,
				11.547,
				9.671,
				10.933,
				10.739,
				10.012
			},
			{
				10.077,
				9.878,
				10.280,
				11.364,
				10.746,
				9.905,
				11.137,
				9.831,
				9.565
			}
		};

		private static readonly double[,] Table7 = new double[,]
		{
			{
				12.213,
				10.856,
				12.049,
				11.716,
				11.867,
				10.324,
				11.588,
				12.100,
				12.656
			},
			{
				12.039,
				10.766,
				11.807,
				11.580,
				11.939,
				9.999,
				11.387,
				11.156,
				10.513
			},
			{
				10.705,
				10.413,
				10.573,
				11.551,
				11.132,
				10.402,
				11.487,
				10.025,
				9.898
			}
		};

		private static readonly double[,] Table8 = new double[,]
		{
			{
				13.021,
				10.532,
				12.697,
				12.252,
				12.370,
				10.936,
				12.277,
				12.383,
				13.258
			},
			{
				12.573,
				10.637,
				12.072,
				11.600,
				12.107,
				10.468,
				11.353,
				11.014,
				10.575
			},
			{
				11.213,
				11.684,
				10.784,
				11.469,
				11.204,
				10.892,
				11.433,
				9.827,
				10.434
			}
		};

		private static readonly double[,] Table9 = new double[,]
		{
			{
				12.784,
				10.264,
				12.720,
				12.011,
				12.023,
				11.337,
				12.574,
				12.690,
				13.630
			},
			{
				13.215,
				11.098,
				12.544,
				12.130,
				12.632,
				11.238,
				11.654,
				11.281,
				11.078
			},
			{
				11.584,
				12.878,
				11.249,
				11.232,
				10.915,
				11.460,
				11.472,
				9.871,
				10.471
			}
		};

		private static readonly double[,] Table10 = new double[,]
		{
			{
				13.254,
				9.771,
				12.755,
				11.805,
				11.670,
				11.857,
				12.970,
				13.310,
				13.887
			},
			{
				13.553,
				11.840,
				13.710,
				12.972,
				13.183,
				12.283,
				11.640,
				11.967,
				11.816
			},
			{
				12.050,
				13.778,
				11.857,
				11.075,
				10.597,
				12.245,
				12.462,
				10.107,
				11.207
			}
		};

		private static readonly double[,] Table11 = new double[,]
		{
			{
				13.668,
				9.422,
				12.815,
				11.688,
				11.276,
				12.377,
				13.474,
				13.827,
				14.262
			},
			{
				13.905,
				12.586,
				15.266,
				13.678,
				13.850,
				13.152,
				11.400,
				13.198,
				12.760
			},
			{
				12.403,
				14.709,
				12.714,
				11.113,
				10.121,
				13.390,
				13.509,
				10.847,
				12.416
			}
		};

		private static readonly double[,] Table12 = new double[,]
		{
			{
				13.772,
				8.978,
				12.810,
				11.547,
				10.836,
				12.865,
				13.855,
				14.316,
				14.585
			},
			{
				14.122,
				13.373,
				16.789,
				14.352,
				14.471,
				13.999,
				11.010,
				14.411,
				13.639
			},
			{
				12.862,
				16.164,
				14.615,
				11.424,
				9.974,
				15.257,
				14.038,
				11.999,
				13.959
			}
		};

		/// <summary>
		/// The last table, at position 13 of AllTables, which is the highest index GetLine accepts.
		/// </summary>
		private static readonly double[,] Table13 = new double[,]
		{
			{
				13.858,
				8.453,
				12.786,
				11.353,
				10.309,
				13.292,
				14.255,
				14.991,
				14.792
			},
			{
				14.422,
				13.853,
				18.132,
				14.843,
				14.894,
				14.879,
				10.887,
				15.477,
				14.462
			},
			{
				13.586,
				17.536,
				16.728,
				11.723,
				10.543,
				16.861,
				14.621,
				14.007,
				15.516
			}
		};

		/// <summary>
		/// Static field initializers run in textual order, so Table0 through Table13 already exist
		/// when this array is filled; moving this declaration above them would store null entries.
		/// Each table's array position equals its number, so index 5 yields Table5. Being readonly
		/// stops the field from being reassigned, but not its elements from being replaced or
		/// changed.
		/// </summary>
		private static readonly double[][,] AllTables = new double[][,]
		{
			LineTable.Table0,
			LineTable.Table1,
			LineTable.Table2,
			LineTable.Table3,
			LineTable.Table4,
			LineTable.Table5,
			LineTable.Table6,
			LineTable.Table7,
			LineTable.Table8,
			LineTable.Table9,
			LineTable.Table10,
			LineTable.Table11,
			LineTable.Table12,
			LineTable.Table13
		};

		/// <summary>
		/// NoInlining keeps the JIT from folding this method into its callers, so it always runs as
		/// a separate call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			// Valid indexes are 0 to 13; any other value, negative ones included, makes the array
			// access throw IndexOutOfRangeException. For example, GetLine(2)[1, 0] traces to
			// Table2, row 1, column 0, which is 7.350.
			return LineTable.AllTables[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Returns the same array instance on every call, not a copy, so an element replaced or
			// a value written through it is seen by every later GetLine and GetLines call on any
			// instance.
			return LineTable.AllTables;
		}

		/// <summary>
		/// The body is empty, so construction does only what the base class constructor does; the
		/// tables need no per-instance setup because they are static.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineTable()
		{
		}
	}
}
