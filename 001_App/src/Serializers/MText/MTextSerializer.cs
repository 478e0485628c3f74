/*
 * Encodes a multiline text entity from its position, a fixed Z extrusion, a direction vector built
 * from its rotation, box sizes, attachment point, content and line spacing. Writer versions above
 * 6 also get a background fill block chosen by the fill type. WriteEntityExtra adds the handle of
 * the text style, taken from the shared handle map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using BitStreams;
using EntityCodecs;
namespace Serializers.MText
{
    internal class MTextSerializer : EntityWriter
    {
        public static readonly MTextSerializer Default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgMText dwgMText = (DwgMText)entity;
            writer.WritePoint3D(dwgMText.Position);
            writer.WritePoint3D(Vector3D.UnitZ);
            // The text's X axis is UnitX rotated by Rotation; a rotation of 0 writes (1, 0, 0).
            Vector2D direction = Vector2D.UnitX;
            direction.Rotate(dwgMText.Rotation);
            writer.WritePoint3D((Vector3D)direction);
            writer.WriteBitDouble(dwgMText.RectangleWidth);
            writer.WriteBitDouble(dwgMText.Height);
            writer.WriteBitShort((short)dwgMText.AttachmentPoint);
            writer.WriteBitShort(1);
            writer.WriteBitDouble(dwgMText.RectangleHeight);
            // RectangleWidth is written a second time here, after the rectangle height.
            writer.WriteBitDouble(dwgMText.RectangleWidth);
            writer.WriteTextString(dwgMText.Content);
            writer.WriteBitShort(1);
            writer.WriteBitDouble(dwgMText.LineSpacingFactor);
            writer.WriteBit(0);
            bool isNewVersion = (int)writer.Version > 6;
            if (isNewVersion)
            {
                BackgroundFillType backgroundFillType = dwgMText.BackgroundFillType;
                // Not writes only 0. Fill and Mask write 1 or 3, each followed by the same scale,
                // colour and inverted transparency. Any other enum value writes nothing.
                switch (backgroundFillType)
                {
                    case BackgroundFillType.Not:
                        writer.WriteBitLong(0);
                        break;
                    case BackgroundFillType.Fill:
                        writer.WriteBitLong(1);
                        writer.WriteBitDouble(dwgMText.FillBoxScale);
                        writer.WriteEntityColor(dwgMText.BackgroundColor);
                        // Transparency is inverted against 255: 0 writes 255, and 255 writes 0.
                        writer.WriteBitLong(255 - dwgMText.TransparencyOfBackgroundFillColor);
                        break;
                    case BackgroundFillType.Mask:
                        writer.WriteBitLong(3);
                        writer.WriteBitDouble(dwgMText.FillBoxScale);
                        writer.WriteEntityColor(dwgMText.BackgroundColor);
                        writer.WriteBitLong(255 - dwgMText.TransparencyOfBackgroundFillColor);
                        break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteEntityExtra(DwgEntity entity, Dictionary<object, int> handles, BitWriter writer)
        {
            DwgMText dwgMText = (DwgMText)entity;
            // Throws KeyNotFoundException if the style has no handle in the map.
            writer.WriteHandle(5, handles[dwgMText.Style]);
        }
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 44;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MTextSerializer() { Default = new MTextSerializer(); }
    }
}
