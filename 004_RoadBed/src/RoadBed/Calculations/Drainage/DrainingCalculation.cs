using System;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

#pragma warning disable 618

namespace RoadBed.Calculations.Drainage
{
	/// <summary>
	/// Defines style and syntax of the new calculations.
	/// </summary>
	public abstract class DrainingCalculation : BaseCalculation
	{
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DrainingCalculation( CalculationManager manager )
			: base( manager )
		{
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private static int IndexByZoneTerraType( Zone zone, TerraType terraType )
		{
            switch( zone )
            {
                case Zone.Zone_I_1:
                case Zone.Zone_I_2:
                case Zone.Zone_I_3:
                case Zone.Zone_II_1:
                case Zone.Zone_II_2:
                case Zone.Zone_II_3:
                case Zone.Zone_II_4:
                case Zone.Zone_II_5:
                case Zone.Zone_II_6:
                {
                    switch( terraType )
                    {
                        case TerraType.Type1:
                            return 0;

                        case TerraType.Type2:
                            return 1;

                        case TerraType.Type3:
                            return 2;
                    }

                    break;
                }
				
                case Zone.Zone_III_1:
                case Zone.Zone_III_2:
                case Zone.Zone_III_3:
                {
                    switch( terraType )
                    {
                        case TerraType.Type1:
                            return 3;

                        case TerraType.Type2:
                            return 4;

                        case TerraType.Type3:
                            return 5;
                    }

                    break;
                }

                case Zone.Zone_IV:
                case Zone.Zone_V:
                {
                    if( terraType == TerraType.Type2 )
                        return 6;

                    break;
                }
            }

			return -1;
		}

		// by 1.0
		// Использование коэффициентов fи Q
		// распечатка - С-23
		private static double[,] qTable =
		{
			{ 2.5, 2.0, 3.0, 3.5 },
			{ 3.0, 3.0, 4.0, 4.5 },
			{ 3.5, 4.0, 4.5, 5.0 },
			{ 1.5, 1.5, 2.0, 3.0 },
			{ 2.0, 2.0, 2.5, 3.0 },
			{ 2.5, 2.5, 3.5, 4.0 },
			{ 2.0, 2.0, 2.5, 3.0 }
		};

		/// <summary>
		/// Returns 1.5 outright in the zone II cases checked first; otherwise it looks the value up
		/// in qTable. For light loam the embankment-height threshold is 1.1 on Type3 terrain and 0.9 on
		/// the other types. For the clay-loam group it is 2.2 on Type3 and 1.6 on the others.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double Q( LinkedGroundType groundType, Zone zone, TerraType terraType, double moundElevation )
		{
			if( zone == Zone.Zone_II_1 || zone == Zone.Zone_II_2 || zone == Zone.Zone_II_3
			    || zone == Zone.Zone_II_4 || zone == Zone.Zone_II_5 || zone == Zone.Zone_II_6 )
			{
				if( groundType == LinkedGroundType.LightLoam )
				{
					if( terraType == TerraType.Type3 )
					{
						if( moundElevation >= 1.1 )
							return 1.5;
					}
					else
					{
						if( moundElevation >= 0.9 )
							return 1.5;
					}
				}
				else
				{
					if( groundType == LinkedGroundType.LightClayLoam ||
					    groundType == LinkedGroundType.HeavyClayLoam || groundType == LinkedGroundType.Clay )
					{
						if( terraType == TerraType.Type3 )
						{
							if( moundElevation >= 2.2 )
								return 1.5;
						}
						else
						{
							if( moundElevation >= 1.6 )
								return 1.5;
						}
					}
				}
			}

			// Throws if either index is unresolved. A ground type missing from the switch leaves
			// column at -1.
			int row = IndexByZoneTerraType( zone, terraType );
			int column = -1;

			switch( groundType )
			{
				// Silty sand and light loam share column 0.
				case LinkedGroundType.SiltySand:
                        column = 0;
                        break;

                    case LinkedGroundType.LightLoam:
                        column = 0;
                        break;

                    case LinkedGroundType.DustyLoam:
                    case LinkedGroundType.HeavyDustyLoam:
                        column = 3;
                        break;

                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        column = 1;
                        break;

                    case LinkedGroundType.DustyLightClayLoam:
                    case LinkedGroundType.DustyHeavyClayLoam:
                        column = 2;
                        break;
			}

			if( row >= 0 && column >= 0 )
				return qTable[ row, column ];

			throw new ArgumentException();
		}

		// by 1.1
		// Использование коэффициентов fи Q
		// распечатка - С-23
		private static double[,] pikeAndSupplyFactors =
		{
			{ 1.5, 1.5, 1.0, 1.0 },
			{ 1.5, 1.6, 1.2, 1.2 },
			{ 1.6, 1.7, 1.3, 1.2 },
			{ 1.4, 1.5, 1.0, 1.0 },
			{ 1.4, 1.5, 1.1, 1.0 },
			{ 1.5, 1.6, 1.2, 1.1 },
			{ 1.5, 1.3, 1.1, 1.0 }
		};

		/// <summary>
		/// Reads columns 0-1 of pikeAndSupplyFactors. Columns 2-3 of the same table belong to
		/// HydrologicalSuppliesFactor.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double PikeFactor( LinkedGroundType groundType, Zone zone, TerraType terraType )
		{
			int row = IndexByZoneTerraType( zone, terraType );
			int column = -1;

			switch( groundType )
			{
				case LinkedGroundType.LightLoam:
				case LinkedGroundType.LightClayLoam:
				case LinkedGroundType.HeavyClayLoam:
				case LinkedGroundType.Clay:
					column = 0;
					break;

				case LinkedGroundType.SiltySand:
				case LinkedGroundType.DustyLoam:
				case LinkedGroundType.HeavyDustyLoam:
				case LinkedGroundType.DustyLightClayLoam:
				case LinkedGroundType.DustyHeavyClayLoam:
					column = 1;
					break;
			}

			if( row >= 0 && column >= 0 )
				return pikeAndSupplyFactors[ row, column ];

			throw new ArgumentException();
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double HydrologicalSuppliesFactor( LinkedGroundType groundType, Zone zone, TerraType terraType, Category category )
		{
			int row = -1, column = -1;

			switch( groundType )
			{
				case LinkedGroundType.LightLoam:
				case LinkedGroundType.LightClayLoam:
				case LinkedGroundType.HeavyClayLoam:
				case LinkedGroundType.Clay:
					return 1;

				case LinkedGroundType.SiltySand:
				case LinkedGroundType.DustyLoam:
				case LinkedGroundType.HeavyDustyLoam:
				case LinkedGroundType.DustyLightClayLoam:
				case LinkedGroundType.DustyHeavyClayLoam:
					row = IndexByZoneTerraType( zone, terraType );
					column = ( category == Category.I || category == Category.II ) ? 2 : 3;
					break;
			}

			if( row >= 0 && column >= 0 )
				return pikeAndSupplyFactors[ row, column ];

			throw new ArgumentException();
		}

		/// <summary>
		/// Combines the side-strengthening and monolithic-layer reductions. The result is
		/// layerFactor + monolithicLayersFactor - 1, so two reductions add their shortfalls.
		/// Example: 0.8 and 0.9 give 0.7. Small non-MODN values can make the result negative: 0.15
		/// and 0.1 give -0.75.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double ReducingFlowFactor( CalculationOptions options, Zone zone, LinkedGroundType groundType,
		                                            TerraType terraType, ArrangementsType arangementsType )
		{
            // With no arrangements, both factors would stay at 1 anyway, so this return only
            // shortcuts the work.
            if( arangementsType == ArrangementsType.None )
                return 1;

            double layerFactor = 1;

			if(
				( arangementsType & ArrangementsType.StrengtheningSides ) == ArrangementsType.StrengtheningSides )
			{
				// Dusty loams get no side-strengthening reduction. Their layerFactor stays at 1.
				switch( groundType )
				{
					case LinkedGroundType.DustyLoam:
						// skip
						break;

					case LinkedGroundType.HeavyDustyLoam:
						// skip
						break;

					case LinkedGroundType.HeavyClayLoam:
						if( ( options & CalculationOptions.UseMODN ) == CalculationOptions.UseMODN )
						{
							switch( terraType )
							{
								case TerraType.Type1:
									layerFactor = 0.8;
									break;

								case TerraType.Type2:
								case TerraType.Type3:
									layerFactor = 0.95;
									break;
							}
						}
						else
						{
							if( zone == Zone.Zone_I_1 || zone == Zone.Zone_I_2 || zone == Zone.Zone_I_3
							    || zone == Zone.Zone_II_1 || zone == Zone.Zone_II_2 || zone == Zone.Zone_II_3
							    || zone == Zone.Zone_II_4 || zone == Zone.Zone_II_5 || zone == Zone.Zone_II_6 )
							{
								layerFactor = 0.15;
							}
						}

						break;

					case LinkedGroundType.Clay:
						if( ( options & CalculationOptions.UseMODN ) == CalculationOptions.UseMODN )
						{
							switch( terraType )
							{
								case TerraType.Type1:
									layerFactor = 0.8;
									break;

								case TerraType.Type2:
								case TerraType.Type3:
									layerFactor = 0.95;
									break;
							}
						}
						else
						{
							if( zone == Zone.Zone_I_1 || zone == Zone.Zone_I_2 || zone == Zone.Zone_I_3
							    || zone == Zone.Zone_II_1 || zone == Zone.Zone_II_2 || zone == Zone.Zone_II_3
							    || zone == Zone.Zone_II_4 || zone == Zone.Zone_II_5 || zone == Zone.Zone_II_6 )
							{
								layerFactor = 0.15;
							}
						}

						break;

					case LinkedGroundType.LightLoam:
						if( ( options & CalculationOptions.UseMODN ) == CalculationOptions.UseMODN )
						{
							switch( terraType )
							{
								case TerraType.Type1:
									layerFactor = 0.7;
									break;

								case TerraType.Type2:
								case TerraType.Type3:
									layerFactor = 0.895;
									break;

								default:
									break;
							}
						}
						else
						{
							switch( zone )
							{
								case Zone.Zone_I_1:
								case Zone.Zone_I_2:
								case Zone.Zone_I_3:
								case Zone.Zone_II_1:
								case Zone.Zone_II_2:
								case Zone.Zone_II_3:
								case Zone.Zone_II_4:
								case Zone.Zone_II_5:
								case Zone.Zone_II_6:
									layerFactor = 0.45;
									break;

								case Zone.Zone_III_1:
								case Zone.Zone_III_2:
								case Zone.Zone_III_3:
									layerFactor = 0.4;
									break;

								case Zone.Zone_IV:
								case Zone.Zone_V:
									layerFactor = 0.35;
									break;

								default:
									break;
							}
						}
						break;

					case LinkedGroundType.LightClayLoam:
						if( ( options & CalculationOptions.UseMODN ) == CalculationOptions.UseMODN )
						{
							switch( terraType )
							{
								case TerraType.Type1:
									layerFactor = 0.75;
									break;

								case TerraType.Type2:
								case TerraType.Type3:
									layerFactor = 0.9;
									break;

								default:
									break;
							}
						}
						else
						{
							if( zone == Zone.Zone_I_1 || zone == Zone.Zone_I_2 || zone == Zone.Zone_I_3
							    || zone == Zone.Zone_II_1 || zone == Zone.Zone_II_2 || zone == Zone.Zone_II_3
							    || zone == Zone.Zone_II_4 || zone == Zone.Zone_II_5 || zone == Zone.Zone_II_6 )
							{
								layerFactor = 0.3;
							}
						}
						break;

					default:
						break;
				}
			}

			double monolithicLayersFactor = 1;

			// Applies only to the four non-dusty soil types listed below.
			if( ( arangementsType & ArrangementsType.MonolithicLayers ) == ArrangementsType.MonolithicLayers )
			{
				// by 1.0
				// Согласно примечанию 7 к таблице 15 п. 6.8
				switch( groundType )
				{
					case LinkedGroundType.HeavyClayLoam:
					case LinkedGroundType.Clay:
					case LinkedGroundType.LightLoam:
					case LinkedGroundType.LightClayLoam:
						if( ( options & CalculationOptions.UseMODN ) == CalculationOptions.UseMODN )
						{
							switch( terraType )
							{
								case TerraType.Type1:
									monolithicLayersFactor = 0.8;
									break;

								case TerraType.Type2:
								case TerraType.Type3:
									monolithicLayersFactor = 0.9;
									break;
							}
						}
						else
							monolithicLayersFactor = 0.1;

						break;

					default:
						break;
				}
			}

			// Algebraically equal to layerFactor + monolithicLayersFactor - 1.
			return 1 - ( 1 - layerFactor + ( 1 - monolithicLayersFactor ) );
		}

		// by 1.0
		// Определение параметров фильтрационного потока в сооружении с дренажным слоем.
		// распечатка - С-23. Таблица 22а.
		// распечатка 2 - С-23. Таблица 22б.
		private static double[,] waterAccumulationTable =
		{
			{ 0.10, 	 1.2, 	            1.24, 	           1.32, 	          1.58, 	         2.10    },
			{ 0.20, 	 1.18, 	            1.20, 	           1.24, 	          1.44, 	         1.86    },
			{ 0.40, 	 1.14, 	            1.18, 	           1.20, 	          1.32, 	         1.66    },
			{ 0.60, 	 1.08, 	            1.15, 	           1.18, 	          1.24, 	         1.50    },
			{ 0.80, 	 1.06, 	            1.10, 	           1.15, 	          1.19, 	         1.38    },
			{ 1.00, 	 1.05, 	            1.07, 	           1.09, 	          1.14, 	         1.38    },
			{ -1.0, 	 0.20, 	            0.25, 	           0.30, 	          0.50, 	         1.00    }
		};

		/// <summary>
		/// Grades are in per-mille and are scaled by 0.001 below. Profiles where water does not
		/// collect give 1. A crest, with the grade above at or above 0 and the grade below at or
		/// below 0, uses the closed formula. Other grade-change cases interpolate in waterAccumulationTable, first over
		/// q along each column, then over i along the row-6 keys. Throws if any lookup falls
		/// outside the table.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double WaterAccumulationFactor( double gradeAbove, double gradeBelow, double filtrationFactor,
		                                                 double delayTime, double sponginessFactor )
		{
			if( (
			    gradeAbove == 0 && gradeBelow == 0 )
			    || ( ( gradeAbove <= 0 && gradeBelow >= 0 )
			         || ( gradeAbove >= 0 && gradeBelow >= 0 && gradeAbove <= gradeBelow )
			         || ( gradeAbove <= 0 && gradeBelow <= 0 && Math.Abs( gradeAbove ) >= Math.Abs( gradeBelow ) ) ) )
			{
				return 1;
			}

			// Converts per-mille grades to fractions. Example: 20 becomes 0.02.
			double upperPart = Math.Abs( gradeAbove ) * 0.001;
			double lowerPart = Math.Abs( gradeBelow ) * 0.001;

			if( gradeAbove >= 0 && gradeBelow <= 0 )
			{
				return 1 + filtrationFactor * ( delayTime + 1 ) * ( upperPart + lowerPart ) / ( 2 * sponginessFactor );
			}

			double i;
			double q;

			if( ( gradeAbove >= 0 && gradeBelow >= 0 && gradeBelow < gradeAbove )
			    ||
			    ( gradeAbove <= 0 && gradeBelow <= 0 && Math.Abs( gradeBelow ) > Math.Abs( gradeAbove ) ) )
			{
				// The grade values here are the raw per-mille ones, not the scaled parts. With a
				// gradeBelow of 0, the division gives infinity, and the lookup then fails.
				i = Math.Abs( gradeAbove - gradeBelow ) / Math.Abs( gradeBelow );
				q = filtrationFactor * Math.Abs( gradeBelow ) / sponginessFactor;

				LinearInterpolation[] g = new[] {
					new LinearInterpolation(),
					new LinearInterpolation(),
					new LinearInterpolation(),
					new LinearInterpolation(),
					new LinearInterpolation(),
					new LinearInterpolation()
				};

				// Column 0 of waterAccumulationTable holds the q keys for rows 0-5. Row 6 holds the i keys for columns
				// 1-5, so row 6 is kept out of this loop.
				for( int j = 1; j < 6; j++ )
					for( int p = 0; p < 6; p++ )
						g[ j ].Add( waterAccumulationTable[ p, 0 ], waterAccumulationTable[ p, j ] );

				double tmp;

				for( int j = 1; j < 6; j++ )
				{
					// Columns whose q is out of range are skipped. The row-6 interpolation then
					// uses only the points that succeeded.
					if( g[ j ].Get( q, out tmp ) )
						g[ 0 ].Add( waterAccumulationTable[ 6, j ], tmp );
				}

				double result;

				if( g[ 0 ].Get( i, out result ) )
					return result;
			}

			throw new ArgumentException();
		}

		// by 1.0
		// Таблица 23б слой - песок крупный
		// распечатка - С-23 Таблица 23а
		private static double[ , ] coarseSandBlanketHeights =
		{
			{ 0.004, 0.04, 0.0 },
			{ 0.006, 0.08, 0.04 },
			{ 0.008, 0.12, 0.08 },
			{ 0.010, 0.16, 0.12 },
			{ 0.012, 0.20, 0.16 },
			{ 0.014, 0.24, 0.18 },
			{ 0.016, 0.28, 0.22 },
			{ 0.018, 0.32, 0.26 },
			{ 0.020, 0.36, 0.29 },
			{ 0.022, 0.40, 0.33 },
			{ 0.024, 0.44, 0.36 },
			{ -1.0, 0.02, 0.04 }
		};

		// by 1.1
		// Таблица 23б слой - песок средний
		// распечатка - С-23 Таблица 23б
		private static double[,] mediumSandBlanketHeights =
		{
			  { 0.0009,     0,              0,              0,              0.04        },
			  { 0.0013,     0,              0,              0.04, 	      0.07        },
			  { 0.0017,     0,              0.04, 	      0.07, 	      0.10        },
			  { 0.0021,     0.04, 	      0.08, 	      0.11, 	      0.13        },
			  { 0.004,      0.09, 	      0.12, 	      0.14, 	      0.16        },
			  { 0.008,      0.19, 	      0.21, 	      0.23, 	      0.25        },
			  { 0.012,      0.23, 	      0.26, 	      0.29, 	      0.32        },
			  { 0.016,      0.25, 	      0.28, 	      0.31, 	      0.34        },
			  { -1.0,       0.05, 	      0.04, 	      0.03, 	      0.02        }
		};

		// by 1.1
		// Таблица 23в коэффициенты m, n, p, r, C, и α
		// распечатка - С-23 Таблица 23в
		private static double[,] poreFillingFactors =
		{
		//                      I        ||     II     ||      III  ||    IV
			{ 0.4, 0.5, 0.6, 0.7 },
			{ 0.35, 0.4, 0.5, 0.6 },
			{ 0.3, 0.35, 0.45, 0.55 }
		};

		/// <summary>
		/// Sets the drainage-layer height. A filtration factor of 10 or less uses the coarse-sand
		/// table coarseSandBlanketHeights; a larger one uses the medium-sand table mediumSandBlanketHeights. The two-step interpolation is
		/// keyed first on q / filtrationFactor, then on the blanket grade read from the last table
		/// row.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double DrainageBlanketHeight( double q, double filtrationFactor, double gradeDrainageBlanket )
		{
			double i = gradeDrainageBlanket * 0.001;

			// прияти за шаг высоту дренирующего слоя
			if( filtrationFactor <= 10 )
			{
				// слой - песок крупный, таблица 23а
				var mapping1 = new LinearInterpolation[ 3 ];
				mapping1[ 0 ] = new LinearInterpolation();
				mapping1[ 1 ] = new LinearInterpolation();
				mapping1[ 2 ] = new LinearInterpolation();

				double tmp;

				// Only coarseSandBlanketHeights rows 0-9 are used as keys. Row 10 (0.024) is never loaded, and row 11
				// holds the grade keys. The ratio q / filtrationFactor is keyed in thousandths, as LinearInterpolation takes keys
				// within ValueConverter.Epsilon (0.001) for one point.
				for( int j = 1; j < 3; j++ )
					for( int k = 0; k < 10; k++ )
						mapping1[ j ].Add( coarseSandBlanketHeights[ k, 0 ] * 1000, coarseSandBlanketHeights[ k, j ] );

				// A filtration factor of 0 gives infinity here, so the interpolation fails.
				double r = q / filtrationFactor * 1000;

				for( int j = 1; j < 3; j++ )
				{
					if( mapping1[ j ].Get( r, out tmp ) )
						mapping1[ 0 ].Add( coarseSandBlanketHeights[ 11, j ], tmp );
				}

				double result;

				if( mapping1[ 0 ].Get( i, out result ) )
					return result;

				throw new ArgumentException();
			}

			// слой - песок средний, таблица 23б
			var mapping = new LinearInterpolation[ 5 ];
			mapping[ 0 ] = new LinearInterpolation();
			mapping[ 1 ] = new LinearInterpolation();
			mapping[ 2 ] = new LinearInterpolation();
			mapping[ 3 ] = new LinearInterpolation();
			mapping[ 4 ] = new LinearInterpolation();

			double temp;

			// Reads mediumSandBlanketHeights rows 0-7, keyed in thousandths as above; row 8 holds the grade keys.
			for( int j = 1; j < 5; j++ )
				for( int k = 0; k < 8; k++ )
					mapping[ j ].Add( mediumSandBlanketHeights[ k, 0 ] * 1000, mediumSandBlanketHeights[ k, j ] );

			double w = q / filtrationFactor * 1000;

			for( int j = 1; j < 5; j++ )
			{
				if( mapping[ j ].Get( w, out temp ) )
					mapping[ 0 ].Add( mediumSandBlanketHeights[ 8, j ], temp );
			}

			double r2;

			if( mapping[ 0 ].Get( i, out r2 ) )
				return r2;

			throw new ArgumentException();
		}

		// by 1.1
		// Определение параметров фильтрационного потока в сооружении с дренажным слоем.
		// распечатка - С-23 Таблица 24a
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double StockThickness( SandType sandType )
		{
			// Any sand type outside these three throws.
			switch( sandType )
			{
				case SandType.LargeSand:
					return 0.12;
					
				case SandType.AverageSand:
					return 0.15;

				case SandType.MinorSand:
					return 0.2;

				default:
					throw new ArgumentException();
			}
		}

		// by 1.1
		// Определение параметров фильтрационного потока в сооружении с дренажным слоем.
		// распечатка - С-23 п 7.5.10
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double SaturationThickness( double qr, double stockThickness, double filtrationLength,
		                                             double drainageBlanketGrade, double trenchWidth, double pipeHeight,
		                                             double pipeDiameter, double beta, double filtrationFactor )
		{
			// z is the pipe's mid-height plus the rise of the blanket over filtrationLength minus
			// half the trench width, with the grade in per-mille. The return value is the positive
			// root of h² + (z + z1)h + z·z1 - q = 0.
			double z = pipeHeight - pipeDiameter / 2.0 + (filtrationLength - trenchWidth / 2.0) * drainageBlanketGrade * 0.001;
			double z1  = stockThickness * beta;
			double q = qr * filtrationLength * filtrationLength / filtrationFactor;

			return -( z + z1 )/ 2 + Math.Sqrt( Math.Pow( ( z + z1 ) / 2, 2 ) + q - z1 * z );
		}

		// by 1.1
		// Определение порозаполняющего суффозионного фактора
		// распечатка - С-23 Таблица 25a
		private static double[,] qGeneralTable =
		{
			{ 15, 20, 35, 80 },
			{ 25, 50, 80, 130 },
			{ 60, 90, 130, 180 },
			{ 10, 10, 15, 30 },
			{ 15, 25, 30, 40 },
			{ 25, 40, 50, 60 },
			{ 20, 20, 30, 40 }
		};

		/// <summary>
		/// The porosity bands pick the poreFillingFactors column: above 0.38 gives 0, above 0.34 gives 1, above 0.3
		/// gives 2, otherwise 3. The height bands pick the row: below 20 gives 0, up to and
		/// including 40 gives 1, above that 2. Zones III to V divide the result by 1.2. Example:
		/// 0.35 and 30 give poreFillingFactors[1,1] = 0.4.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double PoreFillingFactor( Zone zone, double sponginessFactor, double height )
		{
			int r = 3;

			if( sponginessFactor > 0.38 )
				r = 0;
			else if( sponginessFactor > 0.34 )
				r = 1;
			else if( sponginessFactor > 0.3 )
				r = 2;

			int c = 2;

			if( height < 20 )
				c = 0;
			else if( height <= 40 )
				c = 1;

			if( zone == Zone.Zone_III_1 || zone == Zone.Zone_III_2 || zone == Zone.Zone_III_3 || zone == Zone.Zone_IV || zone == Zone.Zone_V )
				return poreFillingFactors[ c, r ] / 1.2;

			return poreFillingFactors[ c, r ];
		}

		/// <summary>
		/// Has the same structure as Q but reads qGeneralTable. In the clay-loam group its height thresholds
		/// are swapped: 1.6 applies on Type3 and 2.2 on the others.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected static double Qgeneral( LinkedGroundType groundType, Zone zone, TerraType terraType, double moundElevation )
		{
			if( zone == Zone.Zone_II_1 || zone == Zone.Zone_II_2 || zone == Zone.Zone_II_3
			    || zone == Zone.Zone_II_4 || zone == Zone.Zone_II_5 || zone == Zone.Zone_II_6 )
			{
				if( groundType == LinkedGroundType.LightLoam )
				{
					if( terraType == TerraType.Type3 )
					{
						if( moundElevation >= 1.1 )
							return 1.5;
					}
					else
					{
						if( moundElevation >= 0.9 )
							return 1.5;
					}
				}
				else
				{
					if( groundType == LinkedGroundType.LightClayLoam ||
					    groundType == LinkedGroundType.HeavyClayLoam || groundType == LinkedGroundType.Clay )
					{
						if( terraType == TerraType.Type3 )
						{
							if( moundElevation >= 1.6 )
								return 1.5;
						}
						else
						{
							if( moundElevation >= 2.2 )
								return 1.5;
						}
					}
				}
			}

			int row = IndexByZoneTerraType( zone, terraType );
			int column = -1;

			switch( groundType )
			{
				case LinkedGroundType.SiltySand:
				case LinkedGroundType.LightLoam:
					column = 0;
					break;

				case LinkedGroundType.DustyLoam:
				case LinkedGroundType.HeavyDustyLoam:
					column = 3;
					break;

				case LinkedGroundType.LightClayLoam:
				case LinkedGroundType.HeavyClayLoam:
				case LinkedGroundType.Clay:
					column = 1;
					break;

				case LinkedGroundType.DustyLightClayLoam:
				case LinkedGroundType.DustyHeavyClayLoam:
					column = 2;
					break;

				default:
					break;
			}

			if( row >= 0 && column >= 0 )
				return qGeneralTable[ row, column ];

			throw new ArgumentException();
		}
	}
}
