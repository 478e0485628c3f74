/*
 * Writes a raster image entity. Before the image itself it writes the image's reactor object. The
 * entity data holds position, per-pixel u and v vectors, pixel size, display flags and a clip
 * boundary in pixel coordinates. The extra handles point to the image definition and to the
 * reactor at the image's handle plus one.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using ao;
using App.Dwg.ImageReactors;
using BitStreams;
using EntityCodecs;

namespace App.Dwg.Images
{
    class ImageSerializer : EntityWriter
    {
        public static readonly ImageSerializer Instance = new ImageSerializer();

        /// <summary>
        /// The reactor is written before the image, so in the output stream it comes right before
        /// the entity it belongs to.
        /// </summary>
        public override void WriteObject(Object obj, Dictionary<Object, Int32> handles, System.IO.BinaryWriter writer, BitWriter bitWriter, List<KeyValuePair<Int32, Int32>> map)
        {
            DimensionRecord record = (DimensionRecord)obj;
            ImageReactorSerializer.Instance.WriteObject(record.GetEntity(), handles, writer, bitWriter, map);
            base.WriteObject(obj, handles, writer, bitWriter, map);
        }

        protected override void WriteEntityData(DwgEntity entity, BitWriter bitWriter)
        {
            DwgImage image = (DwgImage)entity;
            bitWriter.WriteBitLong(0);
            bitWriter.WritePoint3D(image.Position);
            DwgImageDefinition imageRef = image.ImageDefinitions;
            int imageWidth = imageRef.Width;
            int imageHeight = imageRef.Height;
            Vector2D uVec, vVec;
            uVec = new Vector2D();
            // The u vector is the world width divided by the pixel width, then rotated. For
            // example, width 200 over 100 pixels gives (2,0) before rotation.
            uVec.X = image.Width / imageWidth;
            uVec.Rotate(image.Rotation);
            bitWriter.WritePoint3D((Vector3D)uVec);
            vVec = new Vector2D();
            vVec.Y = image.Height / imageHeight;
            vVec.Rotate(image.Rotation);
            bitWriter.WritePoint3D((Vector3D)vVec);
            // uVec is reused after it has been written, this time to carry the pixel size.
            uVec.X = imageWidth;
            uVec.Y = imageHeight;
            bitWriter.WriteRawPoint2D(uVec); // 影像的尺寸
            // The base flags 0x0A are always set; visibility adds 0x01 and clipping adds 0x04, so
            // a visible, clipped image writes 0x0F.
            Int32 displayprops = 0x0A;
            if (image.Visible)
            {
                displayprops |= 0x01;
            }
            if (image.UseClip)
            {
                displayprops |= 0x04;
            }
            Vector2F[] clips = image.Clip;
            bitWriter.WriteBitShort((Int16)displayprops); // identify the display properties
            // Clipping is switched on only for at least three clip points; fewer points, or none,
            // fall back to the full-image rectangle below.
            bitWriter.WriteBit((Byte)((clips != null && clips.Length >= 3) ? 0x01 : 0x00));
            bitWriter.WriteRawByte((Byte)50);		// brightness
            bitWriter.WriteRawByte((Byte)50);		// contrast
            // Brightness and contrast are fixed at 50, and the transparency value is narrowed to a
            // byte.
            bitWriter.WriteRawByte((Byte)image.Transparency.Value);

            if (clips != null && clips.Length >= 3)
            {
                bitWriter.WriteBitShort((Int16)0x02);
                // If the first and last points lie within 0.001 of each other (squared 1e-6), the
                // polygon is already closed and written as is. Otherwise the first point is
                // appended, so the count becomes Length + 1.
                Boolean needregeneration = (clips[0] - clips[clips.Length - 1]).LengthSquared < 1e-06;
                bitWriter.WriteBitLong(needregeneration ? clips.Length : clips.Length + 1);
                for (int i = 0; i < clips.Length; i++)
                {
                    Vector2F clip = clips[i];
                    // Normalised clip coordinates become pixel coordinates with Y flipped and a
                    // half-pixel shift. For example, (0.5, 0.25) on a 100x80 image gives (49.5,
                    // 59.5).
                    Double u = clip.X * imageWidth - 0.5;
                    Double v = (1.0 - clip.Y) * imageHeight - 0.5;
                    bitWriter.WriteRawPoint2D(new Vector2D(u, v));
                }
                if (!needregeneration)
                {
                    Vector2F clip = clips[0];
                    Double u = clip.X * imageWidth - 0.5;
                    Double v = (1.0 - clip.Y) * imageHeight - 0.5;
                    bitWriter.WriteRawPoint2D(new Vector2D(u, v));
                }
            }
            else
            {
                // With no usable polygon, a rectangle from (-0.5,-0.5) to (width-0.5, height-0.5)
                // covers every pixel.
                bitWriter.WriteBitShort((Int16)0x01);
                bitWriter.WriteRawPoint2D(new Vector2D(-0.5, -0.5));
                bitWriter.WriteRawPoint2D(new Vector2D(imageWidth - 0.5, imageHeight - 0.5));
            }
        }

        protected override void WriteEntityExtra(DwgEntity entity, Dictionary<object, int> handles, BitWriter bitWriter)
        {
            DwgImage image = (DwgImage)entity;
            Int32 definehandle;
            // The definition must already have a handle in the map. The second handle is the
            // reactor's, which is the image handle plus one.
            definehandle = handles[image.ImageDefinitions];
            bitWriter.WriteHandle(5, definehandle);
            bitWriter.WriteHandle(3, handles[image] + 1);
        }

        public override short Type
        {
            get { return 503; }
        }
    }
}
