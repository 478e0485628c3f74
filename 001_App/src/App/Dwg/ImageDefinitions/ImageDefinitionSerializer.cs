/*
 * Writes an image definition object. The list of image inserts that refer to the definition is
 * held from construction. The header writes a count, the pixel size and the file name. The trailer
 * links the definition to its owner and to each insert's reactor by handle.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using BitStreams;
using ObjectCodecs;

namespace App.Dwg.ImageDefinitions
{
    class ImageDefinitionSerializer : DwgObjectWriter
    {
        /// <summary>
        /// The caller's list is kept by reference, so inserts added or removed after construction
        /// change what later writes emit.
        /// </summary>
        private List<DwgImage> m_inserts;
        public ImageDefinitionSerializer(List<DwgImage> inserts)
        {
            // A null list is rejected at once instead of failing later when Count is read.
            if (inserts == null)
                throw new ArgumentNullException("inserts", "陣列參數不能為null。");
            this.m_inserts = inserts;
        }

        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter bitWriter)
        {
            DwgImageDefinition image = (DwgImageDefinition)obj;
            // The count written is one more than the number of inserts, so an empty list writes 1.
            bitWriter.WriteBitLong(m_inserts.Count + 1);
            if ((int)bitWriter.Version > 6)
            {
                bitWriter.WriteBit(1);
            }
            bitWriter.WriteBitLong(0);
            // The pixel width and height are packed into one raw 2D point.
            bitWriter.WriteRawPoint2D(new Vector2D(image.Width, image.Height));
            bitWriter.WriteTextString(image.Filename);
            bitWriter.WriteBit(1);
            bitWriter.WriteRawByte((Byte)5);
            bitWriter.WriteRawPoint2D(new Vector2D(0.0846666666666667, 0.0846666666666667));
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter bitWriter)
        {
            DwgImageDefinition image = (DwgImageDefinition)obj;
            bitWriter.WriteHandleReference(3, handles[image], 100);
            bitWriter.WriteHandle(4, 100);
            for (int i = 0; i < m_inserts.Count; i++)
            {
                // Each insert's handle plus one is the same number
                // ImageReactorSerializer.GetHandle gives that insert's reactor, so these handles
                // point at reactors and not at the images themselves.
                bitWriter.WriteHandle(4, handles[m_inserts[i]] + 1);
            }
            // Versions below 7 take one more zero handle at the end of the trailer.
            if ((int)bitWriter.Version < 7)
            {
                bitWriter.WriteHandle(3, 0);
            }
        }

        /// <summary>
        /// The handle is the map entry itself; an object missing from the map throws
        /// KeyNotFoundException.
        /// </summary>
        public override int GetHandle(object obj, Dictionary<object, int> handles)
        {
            return handles[obj];
        }

        public override short Type
        {
            get { return 509; }
        }
    }
}
