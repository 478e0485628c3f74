/*
 * Abstract base for report sections. Subclasses write a result into a section or into a document,
 * and can call two static helpers. Each helper fills a table node with one row per item, starting
 * at row 1, using centred cells and numbers formatted to two decimals.
 */
using System.Collections.Generic;

using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfTextAlignment = RoadBed.Report.TextAlignment;

using RoadBed.FoundationClasses;
using RoadBed.Calculations.Strength;

namespace ReportSections
{
	abstract class ReportSectionBase
	{
		public abstract void WriteResultSection(CalculationResult result, int index);

		public abstract void WriteDocumentSection(RtfDocument document, CalculationResult result, int index);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected static void FillStrengthTable(RtfTableNode table, IList<StrengthCalculationItem> items)
		{
			// Rows start at 1 but items are read from the end, so the order is reversed: with
			// three items, row 1 gets items[2] and row 3 gets items[0].
			for (int i = 1; i <= items.Count; ++i)
			{
				StrengthCalculationItem item = items[items.Count - i];
				table.AddCell(i, 0, item.Number.ToString(), RtfTextAlignment.MiddleCenter);

				// When Alpha is not 1, the cell shows two values separated by a slash. For
				// example, Ecom 100 with Alpha 0.5 shows Ecom, then 50.
				if (item.Alpha == 1)
					table.AddCell(i, 1, ValueConverter.FloatToStr(item.Ecom, 2), RtfTextAlignment.MiddleCenter);
				else
					table.AddCell(i, 1, string.Format("{0}/{1}", ValueConverter.FloatToStr(item.Ecom, 2),
						ValueConverter.FloatToStr(item.Ecom * item.Alpha, 2)), RtfTextAlignment.MiddleCenter);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected static void FillSummaryTable(RtfTableNode table, IList<SummCalculationItem> items)
		{
			// Unlike the strength table, items keep their order here: row i holds items[i - 1].
			for (int i = 1; i <= items.Count; ++i)
			{
				SummCalculationItem item = items[i - 1];
				table.AddCell(i, 0, item.Number.ToString(), RtfTextAlignment.MiddleCenter);
				table.AddCell(i, 1, ValueConverter.FloatToStr(item.Height, 2), RtfTextAlignment.MiddleCenter);
				table.AddCell(i, 2, ValueConverter.FloatToStr(item.E, 2), RtfTextAlignment.MiddleCenter);
			}
		}
	}
}
