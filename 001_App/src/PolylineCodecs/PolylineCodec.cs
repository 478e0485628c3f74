/*
 * Encodes a DwgPolyline's body. It first writes a flag word built from the polyline's properties,
 * then only the optional fields those flags announce, then the vertex list, then bulges if any
 * vertex has one. The flag bits are tested again while writing, so the flag word always matches
 * the fields that follow.
 */
using System;
using System.Linq;
using Elvora.Dwg.Entities;
using Elvora.Dwg;
using BitStreams;
using EntityCodecs;

namespace PolylineCodecs
{
    internal class PolylineCodec : EntityWriter
    {
        public static readonly PolylineCodec Instance = new PolylineCodec();
        
        #region Overriden EntityWriter Methods

        protected override void WriteEntityData(DwgEntity obj, BitWriter owner)
        {
            DwgPolyline instance = (DwgPolyline)obj;

            int options = 0;
            if(instance.Closed)
                options |= 512;
            if(instance.Width != 0.0)
                options |= 4;
            if(instance.Elevation != 0.0)
                options |= 8;
            // The loop stops at the first nonzero Bugle; one is enough to make every vertex's
            // Bugle be written.
            for(int i = 0; i < instance.Count; ++i)
            {
                if(instance[i].Bugle != 0.0)
                {
                    options |= 16;
                    break;
                }
            }
            // Example: a closed polyline with width 0.5, elevation 0 and no bulges gives 512 | 4 |
            // 256 = 772, so only the width comes before the vertex count.
            options |= 256;            
            owner.WriteBitShort((short)options);
            
            if((options & 4) == 4)
                owner.WriteBitDouble(instance.Width);
            if((options & 8) == 8)
                owner.WriteBitDouble(instance.Elevation);
                
            owner.WriteBitLong(instance.Count);
            
            if((options & 16) == 16)
                owner.WriteBitLong(instance.Count);

            for(int i = 0; i < instance.Count; ++i)
            {
                var tmp = instance[i].Vertex;
                // The first vertex is stored raw; each later X and Y is written with the previous
                // vertex's coordinate as its default.
                if(i == 0)
                    owner.WriteRawPoint2D(tmp);
                else
                {
                    var tmp2 = instance[i-1].Vertex;
                    owner.WriteBitDoubleWithDefault(tmp.X, tmp2.X);
                    owner.WriteBitDoubleWithDefault(tmp.Y, tmp2.Y);
                }
            }
            
            if((options & 16) == 16)
                for(int i = 0; i < instance.Count; ++i)
                    owner.WriteBitDouble(instance[i].Bugle);
        }
        
        public override short Type
        {
            get
            {
                return 77;
            }
        }

        #endregion
    }
}
