/*
 * Writes the linetype table object. It lists the handles of the regular linetypes, then ByBlock
 * and ByLayer separately.
 */
using System.Collections.Generic;
using App.Startup;
using BitStreams;
using cl;
using OwnedCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;

namespace LinetypesWriting
{
    internal class LinetypesWriter : OwnedObjectWriter
    {
        public const int ObjectSubtype = 5;
        public static readonly LinetypesWriter Instance;

        #region Overrides

        /// <inheritdoc />
        protected override int GetHandleCount(object item)
        {
            var lts = (DwgLinetypes)item;

            // ByLayer and ByBlock are left out of the regular list. The count matches the loop
            // below only when each appears once in the collection.
            return lts.Count - 2;
        }

        protected override void WriteTrailerData(object item, Dictionary<object, int> handles, BitWriter writer)
        {
            // Nothing, not even the base trailer, is written unless FeatureFlags.xn(276) returns
            // true.
            if (!FeatureFlags.xn(276)) return;
            base.WriteTrailerData(item, handles, writer);
            var lts = (DwgLinetypes)item;

            var byLayer = lts.ByLayer;
            var byBlock = lts.ByBlock;
            for (int n = 0; n < lts.Count; n++)
            {
                var lt = lts[n];
                if (lt != byLayer && lt != byBlock)
                    writer.WriteHandle(2, handles[lt]);
            }
            
            // ByBlock is written before ByLayer, after all regular entries.
            writer.WriteHandle(3, handles[byBlock]);
            writer.WriteHandle(3, handles[byLayer]);
        }

        public override short Type
        {
            get { return 56; }
        }

        public override int GetHandle(object item, Dictionary<object, int> handles)
        {
            // Fixed handle 5, the owner each LinetypeWriter trailer writes.
            return 5;
        }

        #endregion // Overrides

        #region CTor

        public LinetypesWriter()
        {
            WarmupHelper.Warmup();
        }

        static LinetypesWriter()
        {
            WarmupHelper.Warmup();
            Instance = new LinetypesWriter();
        }

        #endregion // CTor
    }
}
