/*
 * Maps a GeneralCalculation held by a ComparisonDocument to and from a ConfigNode tree.
 * LoadFromDocument and SaveToDocument fetch the calculation from the document and pass it to
 * ReadFromNode or WriteToNode, and they do nothing when the document yields no calculation.
 * Writing stores each scalar value only when the calculation holds it. It then adds a variants
 * child with one entry per ComparsionVariant, plus one transport child per variant placed directly
 * under the root. Reading clears the calculation, appends the scalars that are present, and
 * rebuilds the variants, pairing each one with a transport child by position.
 */
using App.Tree;
using Bootstrap;
using Comparison;
using Documents3;
using LayerSolver;
using Localization;
using RoadBed.Calculations.Comparsion;
using RoadBed.Calculations.General;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.Persistence
{
	internal class GeneralCalculationSerializer : DocumentMapper<ComparisonDocument>
	{
		/// <summary>
		/// Shared instance, built once by the static constructor, so callers need not construct
		/// their own mapper.
		/// </summary>
		public static readonly GeneralCalculationSerializer Instance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadFromNode(GeneralCalculation calculation, ConfigNode node)
		{
			// When this check returns true, the method exits before Clear, so the calculation
			// keeps whatever values it already had.
			if (ResourceLookup.ltx(4680))
			{
				return;
			}
			// Clearing first means that keys absent from the node end up absent from the
			// calculation, rather than keeping values from an earlier load.
			calculation.Clear();
			// Integers stored for enum values are cast back to Zone, Category, Strips and
			// ComparsionType. A missing entry leaves the nullable empty, and nothing is appended
			// for that key.
			int? nullable = node.GetNullableInt(ResourceLookup.lty(793998));
			if (nullable.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794010), (Zone)nullable.Value);
			}
			nullable = node.GetNullableInt(ResourceLookup.lty(794022));
			if (nullable.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794042), (Category)nullable.Value);
			}
			nullable = node.GetNullableInt(ResourceLookup.lty(794062));
			if (nullable.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794078), (Strips)nullable.Value);
			}
			nullable = node.GetNullableInt(ResourceLookup.lty(794094));
			if (nullable.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794126), (ComparsionType)nullable.Value);
			}
			double? num = node.GetNullableDouble(ResourceLookup.lty(794160));
			if (num.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794168), num.Value);
			}
			num = node.GetNullableDouble(ResourceLookup.lty(794198));
			if (num.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794204), num.Value);
			}
			num = node.GetNullableDouble(ResourceLookup.lty(794210));
			if (num.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794230), num.Value);
			}
			// These two entries are appended as plain int values, unlike the four earlier integers
			// that are cast to enums.
			nullable = node.GetNullableInt(ResourceLookup.lty(794272));
			if (nullable.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794278), nullable.Value);
			}
			nullable = node.GetNullableInt(ResourceLookup.lty(794284));
			if (nullable.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794310), nullable.Value);
			}
			num = node.GetNullableDouble(ResourceLookup.lty(794338));
			if (num.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794374), num.Value);
			}
			num = node.GetNullableDouble(ResourceLookup.lty(794412));
			if (num.HasValue)
			{
				calculation.AppendValue(ResourceLookup.lty(794444), num.Value);
			}
			// With no variants stored, the method stops here and the calculation gets no variant
			// list at all.
			if (node.IsEmpty(ResourceLookup.lty(794480)))
			{
				return;
			}
			List<ComparsionVariant> list = new List<ComparsionVariant>();
			ConfigNode variantsNode = node.FindChild(ResourceLookup.lty(794500));
			// The writer puts one transport child per variant under the root, in variant order.
			List<ConfigNode> transportNodes = new List<ConfigNode>();
			// Matching children are gathered in Children order, and the index lookup inside the
			// loop below depends on that order.
			foreach (ConfigNode child in node.Children)
			{
				if (child.Name == ResourceLookup.lty(795012))
				{
					transportNodes.Add(child);
				}
			}
			using (IEnumerator<ConfigNode> enumerator = variantsNode.Children.GetEnumerator())
			{
				ConfigNode current;
				ComparsionVariant comparsionVariant;
				ConfigNode transportNode;
				ConfigNode itemNode;
				TransportItem item;
				while (enumerator.MoveNext())
				{
					current = enumerator.Current;
					comparsionVariant = new ComparsionVariant();
					// Each field falls back to zero or an empty string when its entry is missing,
					// so a partly written variant still loads with defaults.
					comparsionVariant.Name = current.GetString(ResourceLookup.lty(794520), string.Empty);
					comparsionVariant.RoadBedType = (ComparsionRoadBedType)current.GetInt(ResourceLookup.lty(794532), 0);
					comparsionVariant.AsphaltType = (ComparsionAsphaltType)current.GetInt(ResourceLookup.lty(794578), 0);
					comparsionVariant.CarpetType = (ComparsionCarpetType)current.GetInt(ResourceLookup.lty(794624), 0);
					comparsionVariant.ComparsionOptions = (ComparsionOptions)current.GetInt(ResourceLookup.lty(794668), 0);
					comparsionVariant.UserRenewalTime = current.GetInt(ResourceLookup.lty(794706), 0);
					comparsionVariant.UserRepairTime = current.GetInt(ResourceLookup.lty(794740), 0);
					comparsionVariant.TransportDays = current.GetInt(ResourceLookup.lty(794772), 0);
					comparsionVariant.TransportYear = current.GetInt(ResourceLookup.lty(794802), 0);
					comparsionVariant.Price = current.GetDouble(ResourceLookup.lty(794832), 0.0);
					comparsionVariant.UserRepairPercent = current.GetDouble(ResourceLookup.lty(794846), 0.0);
					comparsionVariant.UserRenewalPercent = current.GetDouble(ResourceLookup.lty(794884), 0.0);
					comparsionVariant.UserMaintenancePercent = current.GetDouble(ResourceLookup.lty(794924), 0.0);
					comparsionVariant.UserTransportPrice = current.GetDouble(ResourceLookup.lty(794972), 0.0);
					// The variant's position is list.Count before it is added: the first variant
					// reads transportNodes[0], the second reads transportNodes[1], and so on. The
					// transport children must therefore line up one to one with the variant
					// children.
					transportNode = transportNodes[list.Count];
					using (IEnumerator<ConfigNode> enumerator2 = transportNode.Children.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							itemNode = enumerator2.Current;
							item = new TransportItem();
							// Each item child becomes a TransportItem with Name, N and Price,
							// defaulting to empty and zero, and items are appended in child order.
							item.Name = itemNode.GetString(ResourceLookup.lty(795044), string.Empty);
							item.N = itemNode.GetDouble(ResourceLookup.lty(795056), 0.0);
							item.Price = itemNode.GetDouble(ResourceLookup.lty(795062), 0.0);
							comparsionVariant.TransportItems.Add(item);
						}
					}
					list.Add(comparsionVariant);
				}
			}
			// The list is appended only when it holds at least one variant, so a variants child
			// with no children adds nothing to the calculation.
			if (list.Count > 0)
			{
				calculation.AppendValue(ResourceLookup.lty(795076), list);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteToNode(GeneralCalculation calculation, ConfigNode node)
		{
			// Nothing is written when this check returns true. Otherwise each value is written
			// only if TryGetValue finds it, so a missing setting produces no entry rather than a
			// default.
			if (!ResourceLookup.ltx(4684))
			{
				Zone value;
				if (calculation.TryGetValue<Zone>(ResourceLookup.lty(795118), out value))
				{
					node.AddInt(ResourceLookup.lty(795130), (int)value);
				}
				Category value2;
				if (calculation.TryGetValue<Category>(ResourceLookup.lty(795142), out value2))
				{
					node.AddInt(ResourceLookup.lty(795162), (int)value2);
				}
				Strips value3;
				if (calculation.TryGetValue<Strips>(ResourceLookup.lty(795182), out value3))
				{
					node.AddInt(ResourceLookup.lty(795198), (int)value3);
				}
				ComparsionType value4;
				if (calculation.TryGetValue<ComparsionType>(ResourceLookup.lty(795214), out value4))
				{
					node.AddInt(ResourceLookup.lty(795248), (int)value4);
				}
				// value5 and value6 are reused across several lookups. Each write happens only
				// inside its own successful TryGetValue, so a value left over from an earlier key
				// is never written under a later one.
				double value5;
				if (calculation.TryGetValue<double>(ResourceLookup.lty(795280), out value5))
				{
					node.AddDouble(ResourceLookup.lty(795310), value5);
				}
				if (calculation.TryGetValue<double>(ResourceLookup.lty(795318), out value5))
				{
					node.AddDouble(ResourceLookup.lty(795324), value5);
				}
				if (calculation.TryGetValue<double>(ResourceLookup.lty(795330), out value5))
				{
					node.AddDouble(ResourceLookup.lty(795372), value5);
				}
				int value6;
				if (calculation.TryGetValue<int>(ResourceLookup.lty(795392), out value6))
				{
					node.AddInt(ResourceLookup.lty(795398), value6);
				}
				if (calculation.TryGetValue<int>(ResourceLookup.lty(795404), out value6))
				{
					node.AddInt(ResourceLookup.lty(795432), value6);
				}
				if (calculation.TryGetValue<double>(ResourceLookup.lty(795458), out value5))
				{
					node.AddDouble(ResourceLookup.lty(795496), value5);
				}
				if (calculation.TryGetValue<double>(ResourceLookup.lty(795532), out value5))
				{
					node.AddDouble(ResourceLookup.lty(795568), value5);
				}
				IList<ComparsionVariant> value7;
				// Without a stored variant list the method returns here, and the node gets no
				// variants child.
				if (!calculation.TryGetValue<IList<ComparsionVariant>>(ResourceLookup.lty(795600), out value7))
				{
					return;
				}
				ConfigNode variantsNode = node.AddChild(ResourceLookup.lty(795642));
				for (int i = 0; i < value7.Count; i++)
				{
					ComparsionVariant comparsionVariant = value7[i];
					// One variant child is added per list entry in index order, and ReadFromNode
					// rebuilds the list in that same order.
					ConfigNode variantNode = variantsNode.AddChild(ResourceLookup.lty(795662));
					variantNode.AddString(ResourceLookup.lty(795680), comparsionVariant.Name);
					variantNode.AddInt(ResourceLookup.lty(795692), (int)comparsionVariant.RoadBedType);
					variantNode.AddInt(ResourceLookup.lty(795738), (int)comparsionVariant.AsphaltType);
					variantNode.AddInt(ResourceLookup.lty(795784), (int)comparsionVariant.CarpetType);
					variantNode.AddInt(ResourceLookup.lty(795828), (int)comparsionVariant.ComparsionOptions);
					variantNode.AddInt(ResourceLookup.lty(795866), comparsionVariant.UserRenewalTime);
					variantNode.AddInt(ResourceLookup.lty(795900), comparsionVariant.UserRepairTime);
					variantNode.AddInt(ResourceLookup.lty(795932), comparsionVariant.TransportDays);
					variantNode.AddInt(ResourceLookup.lty(795962), comparsionVariant.TransportYear);
					variantNode.AddDouble(ResourceLookup.lty(795992), comparsionVariant.Price);
					variantNode.AddDouble(ResourceLookup.lty(796006), comparsionVariant.UserRepairPercent);
					variantNode.AddDouble(ResourceLookup.lty(796044), comparsionVariant.UserRenewalPercent);
					variantNode.AddDouble(ResourceLookup.lty(796084), comparsionVariant.UserMaintenancePercent);
					variantNode.AddDouble(ResourceLookup.lty(796132), comparsionVariant.UserTransportPrice);
					// The transport child goes on the root node, not the variant node. One is
					// added per variant even when it has no items, which keeps the positional
					// pairing in ReadFromNode in step: three variants give three transport
					// children in the same order.
					ConfigNode transportNode = node.AddChild(ResourceLookup.lty(796172));
					for (int j = 0; j < comparsionVariant.TransportItems.Count; j++)
					{
						TransportItem transportItem = comparsionVariant.TransportItems[j];
						// Items are written in list order under their variant's transport child,
						// with Name, N and Price as separate entries.
						ConfigNode itemNode = transportNode.AddChild(ResourceLookup.lty(796204));
						itemNode.AddString(ResourceLookup.lty(796216), transportItem.Name);
						itemNode.AddDouble(ResourceLookup.lty(796228), transportItem.N);
						itemNode.AddDouble(ResourceLookup.lty(796234), transportItem.Price);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadFromDocument(ConfigNode node, ComparisonDocument document)
		{
			// When GetGeneralCalculation returns null, loading does nothing and the node's
			// contents are ignored.
			GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(document);
			if (generalCalculation != null)
			{
				ReadFromNode(generalCalculation, node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveToDocument(ConfigNode node, ComparisonDocument document)
		{
			// With no calculation, nothing is added to the node.
			GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(document);
			if (generalCalculation != null)
			{
				WriteToNode(generalCalculation, node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralCalculationSerializer()
		{
			TypeInitializer.Trigger();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static GeneralCalculationSerializer()
		{
			TypeInitializer.Trigger();
			// The static constructor runs before any static member is first used, so Instance is
			// already set when outside code reads it.
			Instance = new GeneralCalculationSerializer();
		}
	}
}
