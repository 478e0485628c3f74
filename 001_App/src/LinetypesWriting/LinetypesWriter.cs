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
        protected override int GetHandleCount(object a)
        {
            var lts = (DwgLinetypes)a;

            // ByLayer and ByBlock are left out of the owned list, hence two fewer than the count.
            // The trailer writes them separately, ByBlock first.
            return lts.Count - 2;
        }

        protected override void WriteTrailerData(object a, Dictionary<object, int> handles, BitWriter b)
        {
            if (!FeatureFlags.xn(276)) return;
            base.WriteTrailerData(a, handles, b);
            var lts = (DwgLinetypes)a;

            var byLayer = lts.ByLayer;
            var byBlock = lts.ByBlock;
            for (int n = 0; n < lts.Count; n++)
            {
                var lt = lts[n];
                if (lt != byLayer && lt != byBlock)
                    b.WriteHandle(2, handles[lt]);
            }
            
            b.WriteHandle(3, handles[byBlock]);
            b.WriteHandle(3, handles[byLayer]);
        }

        public override short Type
        {
            get { return 56; }
        }

        public override int GetHandle(object a, Dictionary<object, int> handles)
        {
            // The linetype table always sits at fixed handle 5, which the linetype trailers use as
            // owner.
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
