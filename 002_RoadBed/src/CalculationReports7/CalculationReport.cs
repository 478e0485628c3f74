/*
 * Fills a report context from a `CalculationResult`, using resource keys from `ResourceLookup.lty`
 * both to read each result value and to name it in the report. `InitalizeValues` clears the
 * contexts, then appends scalar values, several tables and two pavement layer tables to
 * `DefaultContext` in a fixed order. Boolean conditions are added beside the values, mostly chosen
 * by whether an optional result key is present, so the report template can tell which sections
 * apply. `AddLayerInfo` turns a layer list into a table with one row per layer, and
 * `AddLoadOptions` derives four conditions from the loading option flags.
 */
using System;
using System.Collections.Generic;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Reports;
using static RoadBed.Report.Templates.TemplateReportBuilder;
using Localization;
using Labels;
using StrengthReports;

namespace CalculationReports7
{
	/// <summary>
	/// `DefaultContext` and `Contexts` are members the class inherits, and it fills them only from
	/// the result it was built with.
	/// </summary>
	internal class CalculationReport : ReportValueHelpers
	{

		/// <summary>
		/// The result every report value is read from; only the constructor assigns it.
		/// </summary>
		private CalculationResult data;

		/// <summary>
		/// Adds a layer table under `key`, or nothing at all when the list is missing or empty. The
		/// two start indexes split the rows into three kinds by position. For example,
		/// (`int.MaxValue`, 0) marks no row as wear and every row as new, and (0, 0) marks every
		/// row as existing.
		/// </summary>
		private static void AddLayerInfo( Context context, CalculationResult data, string key, int startExistingIndex, int startWearIndex )
		{
			// The null default makes a missing key take the same path as an empty list.
			IList<MaterialParametersLayer> pavementLayers = data.GetValue< IList<MaterialParametersLayer> >( key, null );
			if ( (pavementLayers != null) && (pavementLayers.Count > 0) )
			{
				// The 30 headers fix the width of every row. Columns 0 to 3 hold the row number,
				// caption, height and layer kind, which leaves 26 columns for material parameters.
				string[] columns = new string[]
				{
					ResourceLookup.lty( 745964 ),
					ResourceLookup.lty( 746004 ),
					ResourceLookup.lty( 746028 ),
					ResourceLookup.lty( 746056 ),
					ResourceLookup.lty( 746080 ),
					ResourceLookup.lty( 746114 ),
					ResourceLookup.lty( 746144 ),
					ResourceLookup.lty( 746172 ),
					ResourceLookup.lty( 746204 ),
					ResourceLookup.lty( 746226 ),
					ResourceLookup.lty( 746262 ),
					ResourceLookup.lty( 746282 ),
					ResourceLookup.lty( 746316 ),
					ResourceLookup.lty( 746334 ),
					ResourceLookup.lty( 746360 ),
					ResourceLookup.lty( 746378 ),
					ResourceLookup.lty( 746404 ),
					ResourceLookup.lty( 746424 ),
					ResourceLookup.lty( 746446 ),
					ResourceLookup.lty( 746472 ),
					ResourceLookup.lty( 746508 ),
					ResourceLookup.lty( 746528 ),
					ResourceLookup.lty( 746550 ),
					ResourceLookup.lty( 746570 ),
					ResourceLookup.lty( 746602 ),
					ResourceLookup.lty( 746636 ),
					ResourceLookup.lty( 746672 ),
					ResourceLookup.lty( 746702 ),
					ResourceLookup.lty( 746730 ),
					ResourceLookup.lty( 746762 )
				};

				// The container is sized for exactly one row per layer.
				SimpleRepeatContainer container = new SimpleRepeatContainer( columns, pavementLayers.Count );
				for ( int l = 0 ; l < pavementLayers.Count ; l++ )
				{
					MaterialParametersLayer layer = pavementLayers[ l ];

					string[] row = new string[ columns.Length ];
					// Row numbers shown in the report start at 1, not 0.
					row[ 0 ] = Convert.ToString( ( l + 1 ) );
					row[ 1 ] = layer.Caption;
					row[ 2 ] = ValueConverter.FloatToStr( layer.Height, 2 );

					// The wear test must come first: a row below both indexes counts as wear, even
					// though it is also below `startExistingIndex`.
					if ( l < startWearIndex )
						row[ 3 ] = ReportProperties.sWearLayer;
					else if ( l < startExistingIndex )
						row[ 3 ] = ReportProperties.sNewLayer;
					else
						row[ 3 ] = ReportProperties.sExistingLayer;

					// Parameters go into columns 4 onward, in the order of
					// `MaterialParametersLayer.INDEXES`. Entries past column 29 are dropped by the
					// break. If there are fewer than 26 entries, the trailing cells stay null.
					for ( int li = 0 ; li < MaterialParametersLayer.INDEXES.Length ; li++ )
					{
						int index = li + 4;
						if ( index >= row.Length )
						{
							break;
						}
						double v;
						// A parameter the layer does not have is shown as `ReportProperties.sNone`
						// instead of a number.
						if ( layer.TryGetValue( MaterialParametersLayer.INDEXES[ li ], out v ) )
							row[ index ] = ValueConverter.FloatToStr( v, 4 );
						else
							row[ index ] = ReportProperties.sNone;
					}

					container.AppendValues( row );
				}
				// The table is stored under the same key the layer list was read from.
				context.Tables.Add( key, container );
			}
		}

		/// <summary>
		/// Reads the loading options, falling back to the enum's default value when the key is
		/// missing. It writes them as text, then adds four conditions computed from two flag tests.
		/// </summary>
		private static void AddLoadOptions( Context context, CalculationResult data )
		{
			LoadingOptions options = data.GetValue<LoadingOptions>( ResourceLookup.lty( 746796 ), default( LoadingOptions ) );
			context.Values.AppendValue( ResourceLookup.lty( 746830 ), ReportLabels.LoadingOptionsText( options ) );
			// Each test needs every bit of its flag to be set, not just any one of them.
			bool sduCalculation = ( ( options & LoadingOptions.F1 ) == LoadingOptions.F1 );
			bool staticCalculation = ( ( options & LoadingOptions.F0 ) == LoadingOptions.F0 );
			// The `sduCalculation` flag takes priority. For example, with both flags set the four
			// conditions are false, false, true, false. With only the static flag set they are
			// false, true, false, true. With neither flag set they are true, false, false, true.
			context.Conditions.Add( ResourceLookup.lty( 746864 ),  !sduCalculation && !staticCalculation );
			context.Conditions.Add( ResourceLookup.lty( 746926 ), !sduCalculation? staticCalculation : false );	
			context.Conditions.Add( ResourceLookup.lty( 746968 ), sduCalculation );
			context.Conditions.Add( ResourceLookup.lty( 747004 ), !sduCalculation );
		}	
		
		/// <summary>
		/// Only stores the result; nothing is read until `InitalizeValues` runs.
		/// </summary>
		public CalculationReport( CalculationResult data )
			: base()
		{
			this.data = data;
		}
		
		/// <summary>
		/// Builds the whole report state from `data`. Both contexts are cleared first, so values,
		/// tables and conditions from an earlier call are not left behind.
		/// </summary>
		protected override void InitalizeValues()
		{
			CalculationResult calculation = data;

			this.DefaultContext.Clear();
			this.Contexts.Clear();

			// Each of these five results is shown as either the "done" or the "failed" text.
			AppendBoolValueFromResult( calculation, ResourceLookup.lty( 747052 ), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed );
			AppendBoolValueFromResult( calculation, ResourceLookup.lty( 747104 ), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed );
			AppendBoolValueFromResult( calculation, ResourceLookup.lty( 747156 ), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed );
			AppendBoolValueFromResult( calculation, ResourceLookup.lty( 747218 ), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed );
			AppendBoolValueFromResult( calculation, ResourceLookup.lty( 747270 ), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed );

			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747334 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747358 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747390 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747458 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747498 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747516 ), 2 );
			AppendIntValueFromResult( calculation, ResourceLookup.lty( 747534 ) );
			AppendReinforcementRegionFromResult( calculation, ResourceLookup.lty( 747548 ) );
			AppendProvinceFromResult( calculation, ResourceLookup.lty( 747564 ) );
			AppendStringValueFromResult( calculation, ResourceLookup.lty( 747584 ) );
			AppendZoneFromResult( calculation, ResourceLookup.lty( 747610 ) );
			AppendTerraTypeFromResult( calculation, ResourceLookup.lty( 747622 ) );
			AppendReliefTypeFromResult( calculation, ResourceLookup.lty( 747646 ) );
			AppendEarthBedTypeFromResult( calculation, ResourceLookup.lty( 747672 ) );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747704 ), 3 );
			AppendStripsFromResult( calculation, ResourceLookup.lty( 747740 ) );
			AppendCategoryFromResult( calculation, ResourceLookup.lty( 747756 ) );
			AppendRoadBedTypeFromResult( calculation, ResourceLookup.lty( 747776 ) );
			AppendCalculationOptionsFromResult( calculation, ResourceLookup.lty( 747804 ) );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 747846 ), 2 );
			AppendLoadingDetailsFromResult( calculation, ResourceLookup.lty( 747864 ) );
			// This table is built from three result keys rather than one.
			AppendIntensityTableFromResult( calculation, ResourceLookup.lty( 747882 ), ResourceLookup.lty( 747918 ), ResourceLookup.lty( 747970 ) );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748008 ), 2 );
			AppendIntValueFromResult( calculation, ResourceLookup.lty( 748014 ) );
			AppendIntValueFromResult( calculation, ResourceLookup.lty( 748020 ) );
			AppendIntValueFromResult( calculation, ResourceLookup.lty( 748030 ) );
			AppendConstructionTypeFromResult( calculation, ResourceLookup.lty( 748044 ) );

			// Both layer tables are added here. The start indexes make every row of the first
			// table "new" and every row of the second "existing".
			AddLayerInfo( DefaultContext, calculation, ResourceLookup.lty( 748082 ), int.MaxValue, 0 );
			AddLayerInfo( DefaultContext, calculation, ResourceLookup.lty( 748112 ), 0, 0 );

			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748160 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748188 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748214 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748248 ), 2 );
			AppendConstructionOptionsFromResult( calculation, ResourceLookup.lty( 748274 ) );
			AppendStringValueFromResult( calculation, ResourceLookup.lty( 748318 ) );

			// A nested presence check. The outer key adds a true condition and one value, and the
			// inner key then picks between five extra values with a true condition, or a single
			// false condition. When the outer key is missing, two false conditions are added
			// instead.
			if ( data.HasValue( ResourceLookup.lty( 748344 ) ) )
			{
				DefaultContext.Conditions.Add( ResourceLookup.lty( 748364 ), true );
				AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748392 ), 3 );
				if ( data.HasValue( ResourceLookup.lty( 748412 ) ) )
				{
					DefaultContext.Conditions.Add( ResourceLookup.lty( 748444 ), true );
					AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748496 ), 3 );
					AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748528 ), 3 );
					AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748564 ), 3 );
					AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748600 ), 3 );
					AppendFloatValueFromResult( calculation, ResourceLookup.lty( 748638 ), 3 );
				}
				else
					DefaultContext.Conditions.Add( ResourceLookup.lty( 748670 ), false );
			}
			else
			{
				DefaultContext.Conditions.Add( ResourceLookup.lty( 748722 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 748750 ), false );
			}

			// An optional block: an intensity table, five values and a true condition when the key
			// is present, otherwise only a false condition.
			if ( data.HasValue( ResourceLookup.lty( 748802 ) ) )
			{
				AppendIntensityTableFromResult( calculation, ResourceLookup.lty( 748862 ), ResourceLookup.lty( 748920 ), ResourceLookup.lty( 748994 ) );
				AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749054 ), 2 );
				AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749086 ), 2 );
				AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749126 ), 2 );
				AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749186 ), 2 );
				AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749240 ), 2 );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 749288 ), true );
			}
			else
				DefaultContext.Conditions.Add( ResourceLookup.lty( 749336 ), false );

			// These deformation tables and values are appended whatever the result holds.
			AppendDeformTableFromResult( calculation, ResourceLookup.lty( 749384 ) );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749428 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749454 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749484 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749550 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749596 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749664 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749710 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749762 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749818 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749858 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749892 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749930 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 749972 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750050 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750108 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750166 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750230 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750298 ), 2 );
			AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750350 ), 2 );
			AppendDeformTableFromResult( calculation, ResourceLookup.lty( 750394 ) );

			// The loading-option conditions are added at this point in the sequence, after the
			// deformation data.
			AddLoadOptions( DefaultContext, calculation );

			// When the outer key is present, the inner key selects which value is appended and
			// which of two opposite condition pairs is set. A third condition is then set true.
			// When the outer key is missing, three conditions are set false.
			if ( data.HasValue( ResourceLookup.lty( 750450 ) ) )
			{
				AppendDeformTableFromResult( calculation, ResourceLookup.lty( 750514 ) );
				if ( data.HasValue( ResourceLookup.lty( 750578 ) ) )
				{
					AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750632 ), 2 );
					DefaultContext.Conditions.Add( ResourceLookup.lty( 750686 ), true );
					DefaultContext.Conditions.Add( ResourceLookup.lty( 750724 ), false );
				}
				else
				{
					AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750752 ), 2 );
					DefaultContext.Conditions.Add( ResourceLookup.lty( 750810 ), false );
					DefaultContext.Conditions.Add( ResourceLookup.lty( 750848 ), true );
				}
				AppendFloatValueFromResult( calculation, ResourceLookup.lty( 750876 ), 2 );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 750928 ), true );
			}
			else
			{
				DefaultContext.Conditions.Add( ResourceLookup.lty( 750966 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 750994 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751032 ), false );
			}

			// Each of these three checks adds a single condition whose value matches whether its
			// key is present.
			if ( data.HasValue( ResourceLookup.lty( 751070 ) ) )
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751122 ), true );
			else
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751164 ), false );

			if ( data.HasValue( ResourceLookup.lty( 751206 ) ) )
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751258 ), true );
			else
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751300 ), false );

			if ( data.HasValue( ResourceLookup.lty( 751342 ) ) )
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751404 ), true );
			else
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751456 ), false );

			// When the outer key is present, `v` records whether the inner key is present. The
			// string value is appended only in that case, and the two conditions are `v` and `!v`,
			// so exactly one of them is true. When the outer key is missing, both conditions are
			// false.
			if ( data.HasValue( ResourceLookup.lty( 751508 ) ) )
			{
				bool v = data.HasValue( ResourceLookup.lty( 751560 ) );
				if ( v )
				{
					AppendStringValueFromResult( calculation, ResourceLookup.lty( 751604 ) );
				}
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751648 ), v );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751688 ), !v );
			}
			else
			{
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751730 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751770 ), false );
			}

			// Follows the same pattern as the block above, except that a missing outer key sets
			// five conditions false instead of two.
			if ( data.HasValue( ResourceLookup.lty( 751812 ) ) )
			{
				bool v = data.HasValue( ResourceLookup.lty( 751876 ) );
				if ( v )
				{
					AppendStringValueFromResult( calculation, ResourceLookup.lty( 751932 ) );
				}
				DefaultContext.Conditions.Add( ResourceLookup.lty( 751988 ), v );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 752040 ), !v );
			}
			else
			{
				DefaultContext.Conditions.Add( ResourceLookup.lty( 752094 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 752146 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 752200 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 752228 ), false );
				DefaultContext.Conditions.Add( ResourceLookup.lty( 752266 ), false );
			}
		}
	}
}
