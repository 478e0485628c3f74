using Elvora.Dwg;
using Elvora.Dwg.Entities;

namespace ao
{
    /// <summary>
    /// What the entity writers get for one entity: the entity, the drawing's model and paper space blocks, the handle
    /// of the entity's field and the entity's position in its block.
    /// </summary>
    internal class DimensionRecord
    {
        private DwgEntity entity;
        private DwgBlock modelSpace;
        private DwgBlock paperSpace;
        private int fieldHandle;
        private int index;

        public DimensionRecord(DwgEntity entity, DwgBlock modelSpace, DwgBlock paperSpace, int fieldHandle, int index)
        {
            this.entity = entity;
            this.modelSpace = modelSpace;
            this.paperSpace = paperSpace;
            this.fieldHandle = fieldHandle;
            this.index = index;
        }

        /// <summary>The entity.</summary>
        public DwgEntity GetEntity()
        {
            return entity;
        }

        /// <summary>Model space.</summary>
        public DwgBlock GetModelSpace()
        {
            return modelSpace;
        }

        /// <summary>Paper space.</summary>
        public DwgBlock GetPaperSpace()
        {
            return paperSpace;
        }

        /// <summary>Handle of the entity's field, 0 for none.</summary>
        public int GetFieldHandle()
        {
            return fieldHandle;
        }

        /// <summary>Position of the entity in its block.</summary>
        public int GetIndex()
        {
            return index;
        }
    }
}
