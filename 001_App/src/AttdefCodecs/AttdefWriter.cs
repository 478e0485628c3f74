/*
 * Writes attribute definitions by reusing the text layout of TextWriter and then appending the
 * attribute's own fields.
 */
namespace AttdefCodecs
{
    using System.Runtime.CompilerServices;
    using EntityCodecs;
    using TextCodecs;
    using BitStreams;
    using Elvora.Dwg.Entities;
    
    
    class AttdefWriter : TextWriter
    {
        /// <summary>
        /// Named Instance2 because AttdefWriter.Instance would resolve to the inherited
        /// TextWriter.Instance, which is a plain TextWriter.
        /// </summary>
        public static readonly AttdefWriter Instance2;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        override protected void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgAttdef attdef = (DwgAttdef)entity;
            string content = attdef.Content;
            // The text part is written with DefaultValue in place of Content. The real content is
            // restored afterwards and written as its own string.
            attdef.Content = attdef.DefaultValue;
            base.WriteEntityData(entity, writer);
            attdef.Content = content;
            writer.WriteTextString(content);
            writer.WriteBitShort(0);
            // Bit 16 of Flags is cleared before writing, so Flags 18 is written as 2.
            writer.WriteRawByte((byte)((int)attdef.Flags & ~16));
            writer.WriteTextString(attdef.PromtString);
        }
        
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 3;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AttdefWriter()
        {
            Instance2 = new AttdefWriter();
        }
    }
}
