/*
 * Writes the reactor object that sits beside each image. Its handle is the image's handle plus
 * one, and its trailer points back to the image. The object has no fields beyond two constants and
 * a version-dependent bit.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg.Entities;
using BitStreams;
using ObjectCodecs;

namespace App.Dwg.ImageReactors
{
    class ImageReactorSerializer : DwgObjectWriter
    {
        public static readonly ImageReactorSerializer Instance = new ImageReactorSerializer();

        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter bitWriter)
        {
            // Writes a zero, then a 1 bit only for versions above 6, then the constant 2.
            bitWriter.WriteBitLong(0);
            if ((int)bitWriter.Version > 6)
            {
                bitWriter.WriteBit(1);
            }
            bitWriter.WriteBitLong(2);
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter bitWriter)
        {
            DwgImage image = (DwgImage)obj;
            // The back-pointer is the image's own handle, one below this object's handle.
            bitWriter.WriteHandle(4, handles[image]);
            if ((int)bitWriter.Version < 7)
            {
                bitWriter.WriteHandle(3, 0);
            }
        }

        public override short Type
        {
            get { return 502; }
        }

        /// <summary>
        /// Taking the image handle plus one gives the image and its reactor adjacent handle
        /// numbers. ImageSerializer and ImageDefinitionSerializer rely on this to reference it.
        /// </summary>
        public override int GetHandle(object obj, Dictionary<object, int> handles)
        {
            return handles[obj] + 1;
        }
    }
}
