/*
 * Holds a text element of the report model, typed as a text node, with its content, colour, bold
 * flag and line spacing.
 */
namespace RoadBed.Report
{
	using System;
	using System.Drawing;

	public class TextNode : AlignedNode
	{
		private string text;
		private float _linesSpacing;		
		private Color color;
		private bool bold;
		
		/// <summary>
		/// New nodes start with empty text, black colour, line spacing 1.5 and bold off.
		/// </summary>
		internal TextNode()
			: base(DocumentNodeType.Text)
		{
			this.text = String.Empty;
			_linesSpacing = 1.5f;
			this.color = Color.Black;
		}
		
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}
		
		public Color Color
		{
			get { return this.color; }
			set { this.color = value; }
		}
		
		public bool Bold
		{
			get { return this.bold; }
			set { this.bold = value; }
		}

		public float LineSpacing
		{
			get { return _linesSpacing; }
			set { _linesSpacing = value; }
		}
	}
}
