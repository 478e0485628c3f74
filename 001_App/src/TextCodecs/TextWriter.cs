/*
 * Writes text entities. WriteEntityData packs geometry and formatting after a flag byte whose bits
 * say which optional fields follow, and WriteEntityExtra adds the text style's handle to the
 * trailer. The point order, Z and alignment codes are all worked out before anything is written,
 * so the flag byte and the fields after it agree.
 */
namespace TextCodecs
{
    using System.Runtime.CompilerServices;
    using Elvora.Dwg;
    using Elvora.Dwg.Entities;
    using Elvora.Cad.Foundation;
    using EntityCodecs;
    using BitStreams;
    
    
    class TextWriter : EntityWriter
    {
        /// <summary>
        /// Shared instance created by the static constructor. AttdefWriter reaches this layout
        /// through inheritance instead.
        /// </summary>
        public static readonly TextWriter Instance;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        override protected void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgText text = (DwgText)entity;
            int flags = 0;
            Vector3D position = text.Position;
            Vector3D alignmentPoint = text.TextAlignmentPoint;
            // The alignment point takes the Z of Position, so the single Z written under flag 1
            // serves both points.
            alignmentPoint.Z = position.Z;
            TextAlignment alignment = text.Justify;
            // The bottom alignments are folded onto their baseline forms for the point handling;
            // the alignment codes below are taken from the original justification.
            if (alignment == TextAlignment.BottomLeft)
            {
                alignment = TextAlignment.Left;
            }
            else
            {
                if (alignment == TextAlignment.BottomCenter)
                {
                    alignment = TextAlignment.Center;
                }
                else
                {
                    if (alignment == TextAlignment.BottomRight)
                    {
                        alignment = TextAlignment.Right;
                    }
                }
            }
            // For every alignment except Aligned and Fit the two points swap, so the first point
            // written is TextAlignmentPoint and the second is Position. Aligned and Fit keep
            // Position first.
            switch (alignment)
            {
                case TextAlignment.Aligned:
                case TextAlignment.Fit:
                    break;
                default:
                {
                    position = alignmentPoint;
                    alignmentPoint = text.Position;
                    break;
                }
            }
            // Each flag is set when a field differs from its default: 1 nonzero Z, 2 a second
            // point, 4 oblique, 8 rotation, 16 a ratio other than 1, 32 mirroring, 64 a horizontal
            // code, 128 a vertical code.
            if (position.Z != 0d)
            {
                flags |= 1;
            }
            // When EqualsEps reports the two points equal, flag 2 stays clear and only the first
            // point is written.
            if (!position.EqualsEps(alignmentPoint) || alignment == TextAlignment.BottomLeft)
            {
                flags |= 2;
            }
            if (text.Oblique != 0d)
            {
                flags |= 4;
            }
            if (text.Rotation != 0d)
            {
                flags |= 8;
            }
            if (text.Ratio != 1d)
            {
                flags |= 16;
            }
            byte mirrorFlags = 0;
            if (text.Backward)
            {
                mirrorFlags |= 2;
            }
            if (text.UpsideDown)
            {
                mirrorFlags |= 4;
            }
            // Codes as the switch sets them: horizontal 0 left, 1 center, 2 right, 3 Aligned, 4
            // Middle, 5 Fit. Vertical is 0 for Left, Center, Right, Aligned, Middle and Fit, 1
            // bottom, 2 middle and 3 top. Any Justify not listed keeps 0 and 0.
            short horizontalAlignment = 0;
            short verticalAlignment = 0;
            switch (text.Justify)
            {
                case TextAlignment.BottomCenter:
                {
                    horizontalAlignment = 1;
                    verticalAlignment = 1;
                    break;
                }
                case TextAlignment.BottomLeft:
                {
                    horizontalAlignment = 0;
                    verticalAlignment = 1;
                    break;
                }
                case TextAlignment.BottomRight:
                {
                    horizontalAlignment = 2;
                    verticalAlignment = 1;
                    break;
                }
                case TextAlignment.MiddleCenter:
                {
                    horizontalAlignment = 1;
                    verticalAlignment = 2;
                    break;
                }
                case TextAlignment.MiddleLeft:
                {
                    horizontalAlignment = 0;
                    verticalAlignment = 2;
                    break;
                }
                case TextAlignment.MiddleRight:
                {
                    horizontalAlignment = 2;
                    verticalAlignment = 2;
                    break;
                }
                case TextAlignment.TopCenter:
                {
                    horizontalAlignment = 1;
                    verticalAlignment = 3;
                    break;
                }
                case TextAlignment.TopLeft:
                {
                    horizontalAlignment = 0;
                    verticalAlignment = 3;
                    break;
                }
                case TextAlignment.TopRight:
                {
                    horizontalAlignment = 2;
                    verticalAlignment = 3;
                    break;
                }
                case TextAlignment.Aligned:
                {
                    horizontalAlignment = 3;
                    verticalAlignment = 0;
                    break;
                }
                case TextAlignment.Center:
                {
                    horizontalAlignment = 1;
                    verticalAlignment = 0;
                    break;
                }
                case TextAlignment.Fit:
                {
                    horizontalAlignment = 5;
                    verticalAlignment = 0;
                    break;
                }
                case TextAlignment.Left:
                {
                    horizontalAlignment = 0;
                    verticalAlignment = 0;
                    break;
                }
                case TextAlignment.Middle:
                {
                    horizontalAlignment = 4;
                    verticalAlignment = 0;
                    break;
                }
                case TextAlignment.Right:
                {
                    horizontalAlignment = 2;
                    verticalAlignment = 0;
                    break;
                }
            }
            if (mirrorFlags != 0)
            {
                flags |= 32;
            }
            if (horizontalAlignment != 0)
            {
                flags |= 64;
            }
            if (verticalAlignment != 0)
            {
                flags |= 128;
            }
            // The byte is written inverted, so a set bit means the field is left out. Left text
            // with Z 0, no oblique, rotation or mirroring, ratio 1 and equal points has flags 0
            // and writes 255.
            writer.WriteRawByte((byte)~flags);
            if ((flags & 1) == 1)
            {
                writer.WriteRawDouble(position.Z);
            }
            writer.WriteRawPoint2D(position.Pos);
            if ((flags & 2) == 2)
            {
                // The second point is stored against the first, so each coordinate of the first
                // point is passed as the default.
                writer.WriteBitDoubleWithDefault(alignmentPoint.X, position.X);
                writer.WriteBitDoubleWithDefault(alignmentPoint.Y, position.Y);
            }
            // Default extrusion, zero thickness, height and content are written whatever the flags
            // say.
            writer.WriteDefaultExtrusion();
            writer.WriteThickness(0.0);
            if ((flags & 4) == 4)
            {
                writer.WriteRawDouble(text.Oblique);
            }
            if ((flags & 8) == 8)
            {
                writer.WriteRawDouble(text.Rotation);
            }
            writer.WriteRawDouble(text.Height);
            if ((flags & 16) == 16)
            {
                writer.WriteRawDouble(text.Ratio);
            }
            writer.WriteTextString(text.Content);
            if ((flags & 32) == 32)
            {
                // Mirroring bits are 2 for Backward and 4 for UpsideDown, so text that is both is
                // written as 6.
                writer.WriteBitShort(mirrorFlags);
            }
            if ((flags & 64) == 64)
            {
                writer.WriteBitShort(horizontalAlignment);
            }
            if ((flags & 128) == 128)
            {
                writer.WriteBitShort(verticalAlignment);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        override protected void WriteEntityExtra(DwgEntity entity, System.Collections.Generic.Dictionary<object, int> handles, BitWriter writer)
        {
            DwgText text = (DwgText)entity;
            // The style must already have a handle in the map, or the dictionary indexer throws
            // KeyNotFoundException.
            writer.WriteHandle(5, handles[text.Style]);
        }
        
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 1;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TextWriter()
        {
            Instance = new TextWriter();
        }
    }
}
