using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Properties;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Strength
{
	/// <summary>
	/// Static strength check of a non-rigid road construction. For each layer it compares a
	/// strength factor Kpr, the ratio of allowed to acting stress, with a required value Krs chosen
	/// by category and safety factor.
	/// </summary>
	public class StaticCalculation : StrengthCalculation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StaticCalculation(CalculationManager manager)
			: base(manager)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double GetKrsByCategory(double P, Category constructionCategory)
		{
			LinearExtrapolation get = new LinearExtrapolation();
			switch (constructionCategory)
			{
				case Category.I:
				case Category.II:
				case Category.III:
					get.Add(0.98, 1.10);
					get.Add(0.95, 1.0);
					get.Add(0.9, 0.94);
					get.Add(0.85, 0.9);
					get.Add(0.8, 0.87);
					get.Add(0.7, 0.8);
					break;
				case Category.IV:
					get.Add(0.98, 1.10);
					get.Add(0.95, 1.0);
					get.Add(0.9, 0.94);
					get.Add(0.85, 0.9);
					get.Add(0.8, 0.87);
					get.Add(0.7, 0.8);
					break;
				case Category.V:
					get.Add(0.98, 1.10);
					get.Add(0.95, 1.0);
					get.Add(0.9, 0.94);
					get.Add(0.8, 0.87);
					get.Add(0.7, 0.8);
					break;
				default:
					throw new NotSupportedException();
			}
			double result;
			if (get.Get(P, out result))
				return result;
			throw new ArgumentException();
		}
		/// <summary>
		/// A missing input returns false with a message. Later problems, such as a layer without a
		/// required value or a failed CalculateItems, are written as a message plus a false flag,
		/// and the method still returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool DoCalculation(CalculationResult result)
		{
			CalculationOptions calculationOptions;
			if (!result.TryGetValue("1fm8YTVQtuKZwi3b8BA", out calculationOptions))
			{
				result.AppendMessage(Resources.sCalculationErrorCalculationOptions);
				return false;
			}
			IList<MaterialParametersLayer> constructions;
			if (!result.TryGetValue("1fm8YTVQtuKZwi3b8a8", out constructions))
			{
				result.AppendMessage(Resources.sCalculationErrorConstruction);
				return false;
			}
			Category constructionCategory;
			if (!result.TryGetValue("1fm8YTVQtuKZwi3b8EZ8nshvz9", out constructionCategory))
			{
				result.AppendMessage(Resources.sCalculationErrorCategory);
				return false;
			}
			double safetyFactor;
			if (!result.TryGetValue("1fm8YTVQtuKZwi3b8b9v4QBk", out safetyFactor))
			{
				result.AppendMessage(Resources.sCalculationErrorSafetyFactor);
				return false;
			}
			ConstructionType constructionType;
			if (!result.TryGetValue("1fm8YTVQ2wKG4YFWbeHg", out constructionType))
			{
				result.AppendMessage(Resources.sCalculationErrorConstructionType);
				return false;
			}
			RoadBed.Calculations.Loadings.Loading loading;
			if (!result.TryGetValue("1fm8YTVQ2wKG4i1veYfJ", out loading))
			{
				result.AppendMessage(Resources.sCalculationErrorLoading);
				return false;
			}
			// Rigid constructions are not checked here. The failure flag and message are set, but
			// the calculation counts as done.
			if (constructionType == ConstructionType.Rigid)
			{
				result.AppendValue("1fm8YTVQ2wKG4YIZX9CK", Resources.sCalculationErrorRigidStaticCalculation);
				result.AppendValue("1fm8YTVQ2wKG4YIZXSFx2KVg", false);
				return true;
			}
			var Krs = GetKrsByCategory(safetyFactor, constructionCategory);
			double Dstatic = loading.Dstatic;
			double P = loading.P;
			var items = new List<DisplCalculationItem>();
			bool result2 = true;
			// Layers are visited from the last index down to 0, so items end up in that reverse
			// order. A layer without parameter 8 or 7 is skipped without a message.
			for (int layerIndex = constructions.Count - 1; layerIndex >= 0; layerIndex--)
			{
				MaterialParametersLayer materialParameterLayer = constructions[layerIndex];
				double v0;
				double fi;
				if ((!materialParameterLayer.TryGetValue(8, out v0)) || (!materialParameterLayer.TryGetValue(7, out fi)))
				{
					continue;
				}
				int layerIndexForMessage = layerIndex;
				double h = 0.0;
				double E = 0.0;
				double c = 0.0;
				// E and c are averaged over the layers above this one, weighted by height, with
				// geosynthetics skipped. For example, heights 0.1 and 0.2 with E values 300 and
				// 150 give (30 + 30) / 0.3 = 200.
				for (int j = 0; j < layerIndex; j++)
				{
					MaterialParametersLayer materialParameterLayer2 = constructions[j];
					if (materialParameterLayer2.Material is RoadBedGeosynthetics)
					{
						continue;
					}
					h += materialParameterLayer2.Height;
					double E2;
					if (!materialParameterLayer2.TryGetValue(3, out E2))
					{
						result.AppendValue("1fm8YTVQ2wKG4YIZYIV6wewcv4NALo2H", string.Format(Resources.sCalculationErrorMaterialHasNoE, materialParameterLayer2.Material.Name));
						result.AppendValue("1fm8YTVQ2wKG4YIZZZ18inkEfWNtKsXWhA", false);
						return true;
					}
					double c2;
					// A missing parameter 4 is reported with the same format string as a missing
					// E.
					if (!materialParameterLayer2.TryGetValue(4, out c2))
					{
						result.AppendValue("1fm8YTVQ2wKG4YIZZ_2l5yIk8wMO1yIjAmEgyOFK9mnpD7Zd6aL4NTJ54m2pky7vFGRbxeR41Lnry_2eyM2A", string.Format(Resources.sCalculationErrorMaterialHasNoE, materialParameterLayer2.Material.Name));
						result.AppendValue("1fm8YTVQ2wKG4YIZZ_2l5yJYlXnd4qQjqfytTYFjF6kgQ2EsxBB_2yDWslszidqo3V", false);
						return true;
					}
					E += E2 * materialParameterLayer2.Height;
					c += c2 * materialParameterLayer2.Height;
				}
				// When nothing counts above the layer, such as at index 0, h stays 0 and E and c
				// stay 0. The 1E-06 factor is applied to c only after averaging.
				if (h > 0.0)
				{
					E /= h;
					c = c / h * 1E-06;
				}
				List<StrengthCalculationItem> strengthItems;
				double q;
				string message;
				if (!CalculateItems(calculationOptions, constructions, 3, layerIndex, Dstatic, false, out strengthItems, out q, out message))
				{
					result.AppendValue("1fm8YTVQ2wKG4YIZX9CK", message);
					result.AppendValue("1fm8YTVQ2wKG4YIZXSFx2KVg", false);
					return true;
				}
				double relativeE = E / q;
				double relativeH = h / Dstatic;
				double tau;
				// The nomogram is used only when that option is set, and CalcTau11 is the fallback
				// when the nomogram lookup fails.
				if ((calculationOptions & CalculationOptions.UseNomogrammForTwoLevelModuleCalculation) == CalculationOptions.UseNomogrammForTwoLevelModuleCalculation)
				{
					if (!TryGetTau11FromNomogramm(relativeE, relativeH, fi, out tau))
					{
						tau = CalcTau11(relativeE, relativeH, fi);
					}
				}
				else
				{
					tau = CalcTau11(relativeE, relativeH, fi);
				}
				double T = tau * P;
				double Kd = 1.0;
				// Kd depends on the material directly above. The top layer has nothing above, so
				// it keeps 1.0.
				if (layerIndex > 0)
				{
					Kd = CalcKd(calculationOptions, constructions[layerIndex - 1].Material, materialParameterLayer.Material);
				}
				// With UseMODN, Kd scales the whole sum. Otherwise it scales only v0. For v0 =
				// 0.02, a cohesion term of 0.01 and Kd = 0.6, this gives 0.018 versus 0.022.
				double Tpr = (calculationOptions & CalculationOptions.UseMODN) == CalculationOptions.UseMODN
					? (v0 + 0.1 * c * h * Math.Tan(fi * Math.PI / 180.0)) * Kd
					: v0 * Kd + 0.1 * c * h * Math.Tan(fi * Math.PI / 180.0);
				double Kpr = Tpr / T;
				// The comparison is strict, so Kpr equal to Krs counts as not strong.
				bool isStrong = Kpr > Krs;
				items.Add(new DisplCalculationItem(layerIndex, h, v0, E, q, c, tau, T, Kd, fi, fi, Kpr, Tpr, isStrong, strengthItems));
				// The shared result list is optional. Rows are added only when an earlier step has
				// stored it.
				IList<ResultCalculationItem> resultItems = result.GetValue<IList<ResultCalculationItem>>("ResultCalculationItems", null);
				if (resultItems != null)
				{
					resultItems.Add(new ResultCalculationItem(layerIndexForMessage, "StaticStrength", ValueConverter.FloatToStr(Tpr, 5), ValueConverter.FloatToStr(T, 5), ValueConverter.FloatToStr(Kpr, 2), ValueConverter.FloatToStr(Krs, 2)));
				}
				// One weak layer makes the overall verdict false, but the loop still checks the
				// rest.
				if (!isStrong)
				{
					result2 = false;
				}
			}
			result.AppendValue("1fm8YTVQ2wKG4YIb34Tf0nefMcR3", items);
			result.AppendValue("1fm8YTVQ2wKG4YIb38ic", Krs);
			result.AppendValue("1fm8YTVQ2wKG4YIb3fWj", result2);
			return true;
		}
	}
}
