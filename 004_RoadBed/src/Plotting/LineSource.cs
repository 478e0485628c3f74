/*
 * Holds fourteen fixed two-point lines and hands them to LineTableBase through the GetLine and
 * GetLines overrides. Each line is a 2x2 array with one point per row, and all are static, so
 * every instance serves the same data.
 */
using Core;

namespace Plotting {
	internal partial class LineSource : LineTableBase {
		/// <summary>
		/// Indexes the static Lines table directly, so an index outside 0 to 13 throws
		/// IndexOutOfRangeException.
		/// </summary>
		protected override double[,] GetLine(int index) {
			return Lines[index];
		}

		/// <summary>
		/// Returns the shared static array itself rather than a copy, so any write to it or its
		/// elements is seen by every LineSource.
		/// </summary>
		protected override double[][,] GetLines() {
			return Lines;
		}

		public LineSource() {
		}

		private static readonly double[,] Line0 = {
			{
				0.0, 21.0
			},
			{
				66.0, 21.0
			}
		};

		private static readonly double[,] Line1 = {
			{
				0.0, 20.7
			},
			{
				66.6, 20.7
			}
		};

		private static readonly double[,] Line2 = {
			{
				0.0, 0.0
			},
			{
				66.6, 20.7
			}
		};

		private static readonly double[,] Line3 = {
			{
				0.0, 0.0
			},
			{
				66.6, 20.7
			}
		};

		private static readonly double[,] Line4 = {
			{
				0.0, 0.0
			},
			{
				67.2, 20.4
			}
		};

		private static readonly double[,] Line5 = {
			{
				0.0, 0.0
			},
			{
				67.8, 20.1
			}
		};

		private static readonly double[,] Line6 = {
			{
				0.0, 19.8
			},
			{
				66.0, 19.8
			}
		};

		private static readonly double[,] Line7 = {
			{
				0.0, 31.0
			},
			{
				68.4, 31.0
			}
		};

		private static readonly double[,] Line8 = {
			{
				0.0, 0.0
			},
			{
				69.0, 30.7
			}
		};

		private static readonly double[,] Line9 = {
			{
				0.0, 0.0
			},
			{
				67.8, 30.7
			}
		};

		private static readonly double[,] Line10 = {
			{
				0.0, 0.0
			},
			{
				67.8, 30.7
			}
		};

		private static readonly double[,] Line11 = {
			{
				0.0, 0.0
			},
			{
				68.4, 30.4
			}
		};

		private static readonly double[,] Line12 = {
			{
				0.0, 0.0
			},
			{
				69.0, 30.1
			}
		};

		private static readonly double[,] Line13 = {
			{
				0.0, 29.8
			},
			{
				68.4, 29.8
			}
		};

		/// <summary>
		/// Order here sets each line's index for GetLine. This field must stay below Line0 to
		/// Line13, because static initializers run in textual order and an earlier placement would
		/// capture null references.
		/// </summary>
		private static readonly double[][,] Lines = {
			Line0,
			Line1,
			Line2,
			Line3,
			Line4,
			Line5,
			Line6,
			Line7,
			Line8,
			Line9,
			Line10,
			Line11,
			Line12,
			Line13
		};
	}
}
