using Properties = RoadBed.Calculations.Properties.Resources;
using General = RoadBed.Calculations.General;
using Materials = RoadBed.Calculations.Materials;
using System;
using System.Runtime.CompilerServices;

namespace Drainage
{
	/// <summary>
	/// Содержит набор расчётных формул, использующихся при расчетах систем искусственного дренажа.
	/// </summary>
	class DrainageFactorCalculator : RoadBed.Calculations.Drainage.DrainingCalculator 
	{
		/// <summary>
		/// Значения коэффициентов qк и qиз для разных зон, типов местности и грунтов.
		/// </summary>
		private static readonly double[,] PikeAndSuppliesTable = new double[,] {
			{ 1.5, 1.5, 1.0, 1.0 },
			{ 1.5, 1.6, 1.2, 1.2 },
			{ 1.6, 1.7, 1.3, 1.2 },
			{ 1.4, 1.5, 1.0, 1.0 },
			{ 1.4, 1.5, 1.1, 1.0 },
			{ 1.5, 1.6, 1.2, 1.1 },
			{ 1.5, 1.3, 1.1, 1.0 }
		};

		/// <summary>
		/// Узловые значения аргумента для интерполяции коэффициента qn.
		/// </summary>
		private static readonly double[] InterpolationNodes = new[] {
			0.4, 0.36, 0.32, 0.28
		};

		/// <summary>
		/// Пороговые значения, при достижении которых коэффициент qn пересчитывается.
		/// </summary>
		private static readonly int[] HdrThresholds = new[] { 
			10, 20, 30, 40, 50
		};

		/// <summary>
		/// Таблица значений коэффициента qn по диапазонам увлажнения грунта.
		/// </summary>
		private static readonly double[,] PoreFillingTable = new[,] {
			{ 0.49, 0.59, 0.68, 0.78 },
			{ 0.43, 0.52, 0.62, 0.71 },
			{ 0.37, 0.46, 0.55, 0.65 },
			{ 0.30, 0.40, 0.49, 0.58 },
			{ 0.24, 0.33, 0.42, 0.51 }
		};

		/// <summary>
		/// Таблица значений коэффициента Q.
		/// </summary>
		private static readonly double[,] QTable = new double[,] {
			{ 2.5, 2.0, 3.0, 3.5 },
			{ 3.0, 3.0, 4.0, 4.5 },
			{ 3.5, 4.0, 4.5, 5.0 },
			{ 1.5, 1.5, 2.0, 3.0 },
			{ 2.0, 2.0, 2.5, 3.0 },
			{ 2.5, 2.5, 3.5, 4.0 },
			{ 2.0, 2.0, 2.5, 3.0 }
		};

		/// <summary>
		/// Таблица значений дренажно-компенсирующего потока.
		/// </summary>
		private static readonly double[,] DrainageFlowTable = new double[,] {
			{ 15.0, 20.0, 35.0, 80.0 },
			{ 25.0, 50.0, 80.0, 130.0 },
			{ 60.0, 90.0, 130.0, 180.0 },
			{ 10.0, 10.0, 15.0, 30.0 },
			{ 15.0, 25.0, 30.0, 40.0 },
			{ 25.0, 40.0, 50.0, 60.0 },
			{ 20.0, 20.0, 30.0, 40.0 }
		};

		/// <summary>
		/// Получает индекс строки расчётных таблиц по типу зоны и типу местности.
		/// </summary>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="terraType">Тип местности.</param>
		/// <returns>Индекс строки расчётных таблиц или -1, если сочетание не предусмотрено.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Int32 GetRowIndex(General.Zone zone, General.TerraType terraType) {
			switch (zone) {
				case General.Zone.Zone_I_1:
				case General.Zone.Zone_I_2:
				case General.Zone.Zone_I_3:
				case General.Zone.Zone_II_1:
				case General.Zone.Zone_II_2:
				case General.Zone.Zone_II_3:
				case General.Zone.Zone_II_4:
				case General.Zone.Zone_II_5:
				case General.Zone.Zone_II_6: {
					switch (terraType) {
						case General.TerraType.Type1:
							return 0;
						case General.TerraType.Type2:
							return 1;
						case General.TerraType.Type3:
							return 2;
					}
					break;
				}
				case General.Zone.Zone_III_1:
				case General.Zone.Zone_III_2:
				case General.Zone.Zone_III_3: {
					switch (terraType) {
						case General.TerraType.Type1:
							return 3;
						case General.TerraType.Type2:
							return 4;
						case General.TerraType.Type3:
							return 5;
					}
					break;
				}
				case General.Zone.Zone_IV:
				case General.Zone.Zone_V: {
					// Zones IV and V have a row only for terrain Type3.
					if(terraType == General.TerraType.Type3) {
						return 6;
					}
					break;
				}
			}
			// Any other zone or terrain gives −1, and each caller then throws ArgumentException.
			return -1;
		}

		/// <summary>
		/// Определяет значение коэффициента qк, учитывающий количество проникающих атмосферных осадков.
		/// </summary>
		/// <param name="groundType">Тип грунта по водопроницаемости.</param>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="terraType">Тип местности.</param>
		/// <returns>Значение коэффициента qк.</returns>
		/// <exception cref="System.ArgumentException">Ошибка в таблице.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double PikeFactor(Materials.LinkedGroundType groundType, General.Zone zone, General.TerraType terraType) {
			// FakeLinked is read from the LightLoam entries.
			if(groundType == Materials.LinkedGroundType.FakeLinked) {
				groundType = Materials.LinkedGroundType.LightLoam;
			}

			var row = GetRowIndex(zone, terraType);

			Int32 column = -1;
			switch (groundType) {
				case Materials.LinkedGroundType.LightLoam:
				case Materials.LinkedGroundType.LightClayLoam:
				case Materials.LinkedGroundType.HeavyClayLoam:
				case Materials.LinkedGroundType.Clay:
					column = 0;
					break;
				case Materials.LinkedGroundType.SiltySand:
				case Materials.LinkedGroundType.DustyLoam:
				case Materials.LinkedGroundType.HeavyDustyLoam:
				case Materials.LinkedGroundType.DustyLightClayLoam:
				case Materials.LinkedGroundType.DustyHeavyClayLoam:
					column = 1;
					break;
			}

			// Ground types outside both column groups, and unsupported zone or terrain
			// combinations, end in ArgumentException.
			if(row >= 0 && column >= 0) {
				return PikeAndSuppliesTable[row, column];
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Вычисляет значение коэффициента qиз, учитывающий сроки поступления верховодки и грунтовых вод в земляное полотно.
		/// </summary>
		/// <param name="groundType">Тип грунта по водопроницаемости.</param>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="terraType">Тип местности.</param>
		/// <param name="category">Категория автомобильной дороги.</param>
		/// <returns>Значение коэффициента qиз.</returns>
		/// <exception cref="System.ArgumentException">Ошибка в таблице.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double HydrologicalSuppliesFactor(Materials.LinkedGroundType groundType, General.Zone zone, General.TerraType terraType, General.Category category) {
			if(groundType == Materials.LinkedGroundType.FakeLinked) {
				groundType = Materials.LinkedGroundType.LightLoam;
			}

			var row = -1;
			var column = -1;
			switch (groundType) {
				case Materials.LinkedGroundType.LightLoam:
				case Materials.LinkedGroundType.LightClayLoam:
				case Materials.LinkedGroundType.HeavyClayLoam:
				case Materials.LinkedGroundType.Clay: {
					// Clay-type grounds return 1.0 before the row lookup, so no zone or terrain
					// combination throws for them.
					return 1.0;
				}
				case Materials.LinkedGroundType.SiltySand:
				case Materials.LinkedGroundType.DustyLoam:
				case Materials.LinkedGroundType.HeavyDustyLoam:
				case Materials.LinkedGroundType.DustyLightClayLoam:
				case Materials.LinkedGroundType.DustyHeavyClayLoam: {
					row = GetRowIndex(zone, terraType);
					column = category == General.Category.I || category == General.Category.II ? 2 : 3;
					break;
				}
			}

			if(row >= 0 && column >= 0) {
				return PikeAndSuppliesTable[row, column];
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Вычисляет значение коэффициента qn, учитывающий заполнение порового пространства грунтов земляного полотна.
		/// </summary>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="value">Величина At.</param>
		/// <param name="moisture">Увлажнение грунта Wp.</param>
		/// <returns>Значение коэффициента qn.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double PoreFillingFactor(General.Zone zone, Double value, Double moisture) {
			// Moisture bands are < 10 for row 0, then 10–20, 20–30 and 30–40 with upper bounds
			// inclusive, and anything above 40 stays on row 4.
			var row = 4;
			if(moisture < 10) {
				row = 0;
			} else if(moisture <= 20) {
				row = 1;
			} else if(moisture <= 30) {
				row = 2;
			} else if(moisture <= 40) {
				row = 3;
			}

			var interpolation = new RoadBed.FoundationClasses.LinearInterpolation();

			Int32 k;
			// The nodes run in descending order from 0.4 to 0.28, and each pairs with the matching
			// column of the selected moisture row.
			for(k = 0; k < InterpolationNodes.Length; k++) {
				interpolation.Add(InterpolationNodes[k], PoreFillingTable[row, k]);
			}

			// When the value lies outside the node range, no extrapolation is done. The result is
			// one of the two end columns of the row.
			if(!interpolation.Get(value, out var result)) {
				result = value > InterpolationNodes[0] ? PoreFillingTable[row, 0] : PoreFillingTable[row, InterpolationNodes.Length - 1];
			}

			// Zone III values are scaled down, so 0.49 becomes 0.392.
			if(zone == General.Zone.Zone_III_1 || zone == General.Zone.Zone_III_2 || zone == General.Zone.Zone_III_3) {
				return 0.8 * result;
			}
			return result;
		}

		/// <summary>
		/// Вычисляет значение коэффициента Q.
		/// </summary>
		/// <param name="groundType">Тип грунта по водопроницаемости.</param>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="terraType">Тип местности.</param>
		/// <param name="moisture">Показатель увлажнения.</param>
		/// <param name="flag">Не используется.</param>
		/// <returns>Значение коэффициента Q.</returns>
		/// <exception cref="System.ArgumentException">Ошибка в таблице.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double Q(Materials.LinkedGroundType groundType, General.Zone zone, General.TerraType terraType, Double moisture, Boolean flag) {
			// Here FakeLinked is treated as SiltySand, not LightLoam as in the qк and qиз methods.
			if(groundType == Materials.LinkedGroundType.FakeLinked) {
				groundType = Materials.LinkedGroundType.SiltySand;
			}

			// In the zone II subzones, loam and clay grounds at or above the moisture limits give
			// Q = 1.5 without a table lookup. The limit is higher for terrain Type3.
			if(zone == General.Zone.Zone_II_1 || zone == General.Zone.Zone_II_2 || zone == General.Zone.Zone_II_3 || zone == General.Zone.Zone_II_4 || zone == General.Zone.Zone_II_5 || zone == General.Zone.Zone_II_6) {
				if(groundType == Materials.LinkedGroundType.LightLoam && terraType == General.TerraType.Type3 && moisture >= 1.1) {
					return 1.5;
				}
				if(groundType == Materials.LinkedGroundType.LightLoam && terraType != General.TerraType.Type3 && moisture >= 0.9) {
					return 1.5;
				}
				if(groundType == Materials.LinkedGroundType.LightClayLoam || groundType == Materials.LinkedGroundType.HeavyClayLoam || groundType == Materials.LinkedGroundType.Clay) {
					if(terraType == General.TerraType.Type3 && moisture >= 2.2) {
						return 1.5;
					}
					if(terraType != General.TerraType.Type3 && moisture >= 1.6) {
						return 1.5;
					}
				}
			}

			var row = GetRowIndex(zone, terraType);

			var column = -1;
			// Column order differs from the qк table: 0 is sand and light loam, 1 is clay-type
			// grounds, 2 is dusty clay loams, 3 is dusty loams.
			switch (groundType) {
				case Materials.LinkedGroundType.SiltySand:
				case Materials.LinkedGroundType.LightLoam: {
					column = 0;
					break;
				}
				case Materials.LinkedGroundType.DustyLoam:
				case Materials.LinkedGroundType.HeavyDustyLoam: {
					column = 3;
					break;
				}
				case Materials.LinkedGroundType.LightClayLoam:
				case Materials.LinkedGroundType.HeavyClayLoam:
				case Materials.LinkedGroundType.Clay: {
					column = 1;
					break;
				}
				case Materials.LinkedGroundType.DustyLightClayLoam:
				case Materials.LinkedGroundType.DustyHeavyClayLoam: {
					column = 2;
					break;
				}
			}

			if(row >= 0 && column >= 0) {
				return QTable[row, column];
			}

			throw new ArgumentException();
		}

		/// <summary>
		/// Вычисляет значение дренажно-компенсирующего потока.
		/// </summary>
		/// <param name="groundType">Тип грунта по водопроницаемости.</param>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="terraType">Тип местности.</param>
		/// <param name="moisture">Увлажнение грунта.</param>
		/// <returns>Значение дренажно-компенсирующего потока.</returns>
		/// <exception cref="System.ArgumentException">Ошибка в таблице.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double Qgeneral(Materials.LinkedGroundType groundType, General.Zone zone, General.TerraType terraType, Double moisture) {
			if(groundType == Materials.LinkedGroundType.FakeLinked) {
				groundType = Materials.LinkedGroundType.SiltySand;
			}

			var row = GetRowIndex(zone, terraType);

			var column = -1;
			switch (groundType) {
				case Materials.LinkedGroundType.SiltySand:
				case Materials.LinkedGroundType.LightLoam: {
					column = 0;
					break;
				}
				case Materials.LinkedGroundType.DustyLoam:
				case Materials.LinkedGroundType.HeavyDustyLoam: {
					column = 3;
					break;
				}
				case Materials.LinkedGroundType.LightClayLoam:
				case Materials.LinkedGroundType.HeavyClayLoam:
				case Materials.LinkedGroundType.Clay: {
					column = 1;
					break;
				}
				case Materials.LinkedGroundType.DustyLightClayLoam:
				case Materials.LinkedGroundType.DustyHeavyClayLoam: {
					column = 2;
					break;
				}
			}

			if(row >= 0 && column >= 0) {
				return DrainageFlowTable[row, column];
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Вычисляет коэффициент пониженной проницаемости конструктивных слоев дорожной одежды.
		/// </summary>
		/// <param name="options">Условия работы конструктивных слоев дорожной одежды.</param>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="groundType">Тип грунта по водопроницаемости.</param>
		/// <param name="terraType">Тип местности.</param>
		/// <param name="arrangements">Конструктивные требования к дорожной одежде.</param>
		/// <returns>Значение коэффициента пониженной проницаемости конструктивных слоев дорожной одежды.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double ReducingFlowFactor(General.CalculationOptions options, General.Zone zone, Materials.LinkedGroundType groundType, General.TerraType terraType, General.ArrangementsType arrangements) {
			Double sidesFactor;

			if(groundType == Materials.LinkedGroundType.FakeLinked) {
				groundType = Materials.LinkedGroundType.LightLoam;
			}

			// With no arrangements the factor is exactly 1. Flags not tested below also leave it
			// at 1.
			if(arrangements == General.ArrangementsType.None) {
				return 1d;
			}

			sidesFactor = 1.0;
			// The arrangements are tested as bit flags, so several measures can be combined.
			if((arrangements & General.ArrangementsType.StrengtheningSides) == General.ArrangementsType.StrengtheningSides) {
				switch (groundType) {
					// Dusty loams get no reduction from strengthened sides, and sidesFactor stays
					// 1.0.
					case Materials.LinkedGroundType.DustyLoam:
					case Materials.LinkedGroundType.HeavyDustyLoam: {
						break;
					}
					case Materials.LinkedGroundType.LightLoam: {
						switch (terraType) {
							case General.TerraType.Type1: {
								sidesFactor = 0.7;
								break;
							}
							case General.TerraType.Type2:
							case General.TerraType.Type3: {
								sidesFactor = 0.89;
								break;
							}
						}
						break;
					}
					case Materials.LinkedGroundType.LightClayLoam: {
						switch (terraType) {
							case General.TerraType.Type1: {
								sidesFactor = 0.75;
								break;
							}
							case General.TerraType.Type2:
							case General.TerraType.Type3: {
								sidesFactor = 0.9;
								break;
							}
						}
						break;
					}
					case Materials.LinkedGroundType.HeavyClayLoam:
					case Materials.LinkedGroundType.Clay: {
						switch (terraType) {
							case General.TerraType.Type1: {
								sidesFactor = 0.8;
								break;
							}
							case General.TerraType.Type2:
							case General.TerraType.Type3: {
								sidesFactor = 0.95;
								break;
							}
						}
						break;
					}
				}
			}

			var layersFactor = 1.0;
			if((arrangements & General.ArrangementsType.MonolithicLayers) == General.ArrangementsType.MonolithicLayers) {
				switch (groundType) {
					case Materials.LinkedGroundType.LightLoam:
					case Materials.LinkedGroundType.LightClayLoam:
					case Materials.LinkedGroundType.HeavyClayLoam:
					case Materials.LinkedGroundType.Clay: {
						switch (terraType) {
							case General.TerraType.Type1: {
								layersFactor = 0.8;
								break;
							}
							case General.TerraType.Type2:
							case General.TerraType.Type3: {
								layersFactor = 0.9;
								break;
							}
						}
						break;
					}
				}
			}

			// This is checked after MonolithicLayers, so when both flags are set its values
			// replace the earlier layersFactor.
			if((arrangements & General.ArrangementsType.MonolithicLayers10) == General.ArrangementsType.MonolithicLayers10) {
				switch (groundType) {
					case Materials.LinkedGroundType.LightLoam:
					case Materials.LinkedGroundType.LightClayLoam:
					case Materials.LinkedGroundType.HeavyClayLoam:
					case Materials.LinkedGroundType.Clay: {
						switch (terraType) {
							case General.TerraType.Type1: {
								layersFactor = 0.9;
								break;
							}
							case General.TerraType.Type2:
							case General.TerraType.Type3: {
								layersFactor = 0.95;
								break;
							}
						}
						break;
					}
				}
			}

			// The reductions add rather than multiply. Sides 0.7 with layers 0.8 give 1 − (0.3 +
			// 0.2) = 0.5.
			return 1.0 - ((1.0 - sidesFactor) + (1.0 - layersFactor));
		}

		/// <summary>
		/// Вычисляет толщину водонасыщенного слоя.
		/// </summary>
		/// <param name="kIz">Kиз.</param>
		/// <param name="qDrt">Qдрт.</param>
		/// <param name="ln">Ln.</param>
		/// <param name="tPl">Tnл(t1+t3).</param>
		/// <param name="tSlHalf">Tсл+(t2+t4)/2.</param>
		/// <param name="restoration">Восст-lp/2+(Ст-H/2)*Tnл</param>
		/// <param name="tSl">Tcл.</param>
		/// <param name="qDr1">Qдр1.</param>
		/// <param name="filtrationDivisor">1/(2*Kф*t1/2).</param>
		/// <returns>Толщина водонасыщенного слоя.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double SaturationThickness(Double kIz, Double qDrt, Double ln, Double tPl, Double tSlHalf, Double restoration, Double tSl, Double qDr1, Double filtrationDivisor) {
			// Only the ln term is scaled by 0.001. The other terms enter unscaled.
			var q = restoration - tSl / 2.0 + ((ln - (tSlHalf / 2.0)) * tPl * 0.001);
			var r = qDrt * qDr1;
			var t = kIz * ln * ln / filtrationDivisor;
			// Returns the positive root of h² + (q + r)·h + (r·q − t) = 0. If the term under the
			// square root is negative, Math.Sqrt yields NaN and no exception is thrown.
			return -(q + r) / 2.0 + Math.Sqrt(Math.Pow((q + r) / 2.0, 2.0) + t - r * q);
		}

		/// <summary>
		/// Вычисляет полную толщину конструктивного слоя дорожной одежды по её расчетному показателю прочности.
		/// </summary>
		/// <param name="groundType">Тип основания дорожной одежды.</param>
		/// <param name="strength">Величина расчётного показателя прочности конструктивного слоя дорожной одежды.</param>
		/// <param name="elasticModulus">Модуль упругости для материала грунтового основания.</param>
		/// <param name="wheelLoad">Нагрузка на колесо.</param>
		/// <param name="printDiameter">Расчётный диаметр отпечатка следа колеса.</param>
		/// <returns>Полная толщина конструктивного слоя дорожной одежды по её расчетному показателю прочности.</returns>
		/// <exception cref="System.ArgumentException">Ошибка.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double FullThickness(Materials.NotLinkedGroundType groundType, Double strength, Double elasticModulus, Double wheelLoad, Double printDiameter) {
			Double thickness;
			// A failed nomogram lookup is reported as ArgumentException and never as a default
			// thickness.
			if(Nomograms.NomogramTables.TryInterpolateByGroundType(groundType, strength, printDiameter, elasticModulus, wheelLoad, out thickness)) {
				return thickness;
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Вычисляет толщину слоя фильтра.
		/// </summary>
		/// <param name="groundType">Тип материала.</param>
		/// <returns>Толщину слоя фильтра в метрах.</returns>
		/// <exception cref="ArgumentException">Ошибка.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double StockThickness(Materials.NotLinkedGroundType groundType) {
			// Thicknesses are in metres. Only the three sand grades are supported, and any other
			// material throws.
			switch (groundType) {
				case Materials.NotLinkedGroundType.LargeSand: {
					return 0.1;
				}
				case Materials.NotLinkedGroundType.AverageSand: {
					return 0.15;
				}
				case Materials.NotLinkedGroundType.MinorSand: {
					return 0.2;
				}
				default: {
					throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// Вычисляет коэффициент водонакопления, учитывающий фильтрационно-проточные условия системы и характеристики дренажа.
		/// </summary>
		/// <param name="baseHead">Напор подземных вод на уровне подошвы дренажного слоя (с учётом капиллярного поднятия уровня грунтовых вод).</param>
		/// <param name="contourHead">Напор на контуре дренажа на уровне дна траншеи; при летнем подпоре z2=0, при зимнем подпоре z1=0.</param>
		/// <param name="filtrationFactor">Коэффициент фильтрации грунтов основания.</param>
		/// <param name="interfaceHeight">Высота положения поверхностей раздела, начиная от водоупора.</param>
		/// <param name="layerWidth">Ширина дренажного слоя по осевой линии дренажа.</param>
		/// <param name="note">Примечание к результату: пустая строка или сообщение об экстраполяции.</param>
		/// <returns>Коэффициент водонакопления, учитывающий фильтрационно-проточные условия системы и характеристики дренажа.</returns>
		/// <exception cref="System.ArgumentException">Ошибка.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double WaterAccumulationFactor(Double baseHead, Double contourHead, Double filtrationFactor, Double interfaceHeight, Double layerWidth, out String note) {
			Double baseHeadMeters; Double contourHeadMeters;

			note = String.Empty;

			// These sign combinations of the two heads take no correction and give exactly 1: both
			// zero, base ≤ 0 with contour ≥ 0, both non-negative with base ≤ contour, or both
			// non-positive with |base| ≥ |contour|.
			if(baseHead == 0 && contourHead == 0 || (baseHead <= 0 && contourHead >= 0) || (baseHead >= 0 && contourHead >= 0 && (baseHead <= contourHead)) || (baseHead <= 0.0 && contourHead <= 0 && (Math.Abs(baseHead) >= Math.Abs(contourHead)))) {
				return 1;
			}

			// Both heads are scaled by 0.001 into the metre values the formulas use. Their signs
			// were already consumed by the case tests above.
			baseHeadMeters = Math.Abs(baseHead) * 0.001;
			contourHeadMeters = Math.Abs(contourHead) * 0.001;

			// Heads of opposite sign use a closed formula. Example: filtrationFactor 1,
			// interfaceHeight 1, base 500, contour −300, layerWidth 4 gives 1 + 1·2·(0.5 + 0.3) /
			// 8 = 1.2.
			if(baseHead >= 0 && contourHead <= 0) {
				return 1 + (filtrationFactor * (interfaceHeight + 1) * (baseHeadMeters + contourHeadMeters) / (2 * layerWidth));
			}

			if((baseHead >= 0 && contourHead >= 0 && contourHead < baseHead) || (baseHead <= 0.0 && contourHead <= 0 && Math.Abs(contourHead) > Math.Abs(baseHead))) {
				// contourHead cannot be zero here, because a zero contour with a non-negative base
				// was already handled by the opposite-sign branch. The raw heads are used since
				// the 0.001 scale cancels in the ratio.
				var ratio = Math.Abs(baseHead - contourHead) / Math.Abs(contourHead);
				var flow = (filtrationFactor * contourHeadMeters) / layerWidth;
				Double result;
				Boolean extrapolated;
				if(Nomograms.NomogramTables.TryLookupByRatio(ratio, flow, out result, out extrapolated)) {
					// note stays empty unless the lookup reports extrapolation.
					if(extrapolated) {
						note = Properties.sPnstImage17Extrapolated;
					}
					return result;
				}
			}

			// This is reached when no formula applies or the nomogram lookup fails.
			throw new ArgumentException();
		}

		/// <summary>
		/// Вычисляет расчетную толщину снежного покрова hсн в зависимости от плотности проветриваемости местности Hдр.
		/// </summary>
		/// <param name="zone">Тип зоны.</param>
		/// <param name="shoulderSnow">Наибольшая из трех определяющих толщину снежного покрова на обочинах (hоб).</param>
		/// <param name="kIz">Kиз.</param>
		/// <param name="shoulderWidth">Ширина укрепленной части обочины bукр.</param>
		/// <param name="poreFilling">Qn.</param>
		/// <returns>Расчетная толщина снежного покрова hсн в зависимости от плотности проветриваемости местности Hдр.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Double CalculateHdr(General.Zone zone, Double shoulderSnow, Double kIz, Double shoulderWidth, Double poreFilling) {
			// Example: shoulderSnow = 300, kIz = 1.0, shoulderWidth = 1.0, poreFilling = 0.5 gives
			// (0.3 + 0.3) / 0.5 × 100 = 120. The divisor 1 − poreFilling must stay above zero, or
			// the result is infinite or negative.
			var result = (((shoulderSnow / (1000.0 * kIz) + (0.3 * shoulderWidth))) / (1.0 - poreFilling)) * 100.0;

			for(Int32 n = 0; n < HdrThresholds.Length; n++) {
				if(result < HdrThresholds[n]) {
					break;
				}

				// Each threshold reached re-reads qn with a moisture just above it (11, 21, 31,
				// 41, 51), so the table row moves down one band per step; both 41 and 51 fall in
				// the last band. The loop stops at the first threshold the new result does not
				// reach, so there are at most five recalculations.
				poreFilling = PoreFillingFactor(zone, kIz, HdrThresholds[n] + 1);
				result = (((shoulderSnow / (1000.0 * kIz) + (0.3 * shoulderWidth))) / (1.0 - poreFilling)) * 100.0;
			}

			return result;
		}
	}
}
