/*
 * Holds a fixed name, description and arbitrary tag object for a tree node. The name and
 * description are shown as localized read-only properties in the General category, while the tag
 * is hidden from browsing.
 */
using System.ComponentModel;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;

namespace RoadBed.Wrappers
{
	[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
	internal class TreeNodeWrapper
	{
		/// <summary>
		/// The string.Empty and null defaults are overwritten at once, so a null name or
		/// description passes through as null.
		/// </summary>
		public TreeNodeWrapper(string name, string description, object tag)
		{
			this.m_Name = string.Empty;
			this.m_Description = string.Empty;
			this.m_Tag = null;
			this.m_Name = name;
			this.m_Description = description;
			this.m_Tag = tag;
		}

		[LocalizedDescription("descrName")]
		[LocalizedDisplayName("nName")]
		[LocalizedCategory("nGeneral")]
		public string Name
		{
			get
			{
				return this.m_Name;
			}
		}

		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrDescription")]
		[LocalizedDisplayName("nDescription")]
		public string Description
		{
			get
			{
				return this.m_Description;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public object Tag
		{
			get
			{
				return this.m_Tag;
			}
		}

		private string m_Name;

		private string m_Description;

		private object m_Tag;
	}
}
