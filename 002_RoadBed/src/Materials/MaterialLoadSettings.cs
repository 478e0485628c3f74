/*
 * Holds three integer-keyed string maps and moves them to and from a ConfigNode tree through the
 * VersionedSerializer overrides. ReadContent finds one child node per map and fills that map from
 * the node's children. WriteContent adds one child node per map and writes one entry node for each
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using App.Tree;
using Serialization;

namespace Materials
{
	internal class MaterialLoadSettings : VersionedSerializer
	{
		private IDictionary<int, string> loadings;
		private IDictionary<int, string> factors;
		private IDictionary<int, string> materials;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MaterialLoadSettings(IDictionary<int, string> loadings, IDictionary<int, string> factors, IDictionary<int, string> materials)
		{
			this.loadings	= null;
			this.factors		= null;
			this.materials		= null;

			// Keeps references, not copies, so ReadContent fills the dictionaries the caller
			// passed in.
			this.loadings	= loadings;
			this.materials		= materials;
			this.factors		= factors;
		}

		protected override string Alias
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Localization.ResourceLookup.lty(835254);
			}
		}

		protected override string Signature
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Localization.ResourceLookup.lty(835272);
			}
		}

		protected override int Version
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadMap(ConfigNode node, IDictionary<int, string> dict)
		{
			// Clearing first leaves the map holding only what this node lists.
			dict.Clear();

			foreach (ConfigNode child in node.Children)
			{
				// A child without a key entry lands on key 0. When keys repeat, the later child
				// overwrites the earlier one, so two children keyed 5 leave only the second one's
				// text.
				dict[child.GetInt(Localization.ResourceLookup.lty(835318), 0)] = child.GetString(Localization.ResourceLookup.lty(835330), string.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteMap(ConfigNode node, IDictionary<int, string> dict)
		{
			foreach (KeyValuePair<int, string> keyValuePair in dict)
			{
				ConfigNode child = node.AddChild(Localization.ResourceLookup.lty(835346));
				child.AddInt(Localization.ResourceLookup.lty(835362), keyValuePair.Key);
				child.AddString(Localization.ResourceLookup.lty(835374), keyValuePair.Value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ReadContent(ConfigNode node)
		{
			ReadMap(node.FindChild(Localization.ResourceLookup.lty(835390)), loadings);
			ReadMap(node.FindChild(Localization.ResourceLookup.lty(835422)), materials);
			ReadMap(node.FindChild(Localization.ResourceLookup.lty(835456)), factors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WriteContent(ConfigNode node)
		{
			// Writes in the order loadings, materials, factors, which is the same order
			// ReadContent reads them.
			WriteMap(node.AddChild(Localization.ResourceLookup.lty(835504)), loadings);
			WriteMap(node.AddChild(Localization.ResourceLookup.lty(835536)), materials);
			WriteMap(node.AddChild(Localization.ResourceLookup.lty(835570)), factors);
		}
	}
}
