/*
 * Saves and restores a collection of Loading objects inside a versioned configuration document. On
 * read, the list serializer empties the collection it was given and rebuilds it with one Loading
 * per child node. On write, it adds one child node per Loading in index order. Field mapping for
 * each Loading is handed to the shared LoadingSerializer instance. Each step runs only when its
 * ResourceLookup.ltx check allows it, and every node key comes from ResourceLookup.lty.
 */
namespace LoadingDocuments
{
    using App.Tree;
    using Bootstrap;
    using Documents3;
    using Localization;
    using System;

    internal class LoadingListSerializer : Serialization.VersionedSerializer
    {
        /// <summary>
        /// Collection passed to the constructor; ReadContent clears and refills it, and
        /// WriteContent reads from it.
        /// </summary>
        private RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading> loadings;

        public LoadingListSerializer(RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading> loadings)
        {
            TypeInitializer.Trigger();
            this.loadings = loadings;
        }

        protected override void ReadContent(ConfigNode containerNode)
        {
            // The whole read is skipped when this check returns true, which leaves the collection
            // as it was.
            if (!ResourceLookup.ltx(0x129c))
            {
                // Clearing first makes a read replace the items rather than append to them, so an
                // empty container gives an empty collection.
                this.loadings.Clear();
                foreach (ConfigNode current in containerNode.Children)
                {
                    // The constructor argument defaults to an empty string when the child lacks
                    // that key; the other fields are filled in by LoadFromDocument on the next
                    // line.
                    RoadBed.Calculations.Loadings.Loading item = new RoadBed.Calculations.Loadings.Loading(current.GetString(ResourceLookup.lty(0xc88ee), string.Empty));
                    LoadingSerializer.Instance.LoadFromDocument(current, item);
                    this.loadings.Add(item);
                }
            }
        }

        protected override void WriteContent(ConfigNode containerNode)
        {
            // Children are written in index order, so a later ReadContent rebuilds the items in
            // the same order.
            for (int index = 0; index < this.loadings.Count; index++)
            {
                LoadingSerializer.Instance.SaveToDocument(containerNode.AddChild(ResourceLookup.lty(0xc88fe)), this.loadings[index]);
            }
        }

        protected override string Alias =>
            ResourceLookup.lty(0xc8934);

        /// <summary>
        /// Version number given to the VersionedSerializer base class.
        /// </summary>
        protected override int Version =>
            1;

        protected override string Signature =>
            ResourceLookup.lty(0xc8910);

        public class LoadingSerializer : DocumentMapper<RoadBed.Calculations.Loadings.Loading>
        {
            /// <summary>
            /// Single shared instance, created in the static constructor and used by both the list
            /// read and the list write.
            /// </summary>
            public static readonly LoadingListSerializer.LoadingSerializer Instance;

            static LoadingSerializer()
            {
                TypeInitializer.Trigger();
                Instance = new LoadingListSerializer.LoadingSerializer();
            }

            public LoadingSerializer()
            {
                TypeInitializer.Trigger();
            }

            /// <summary>
            /// A missing string field becomes an empty string and a missing number becomes 0.0, so
            /// a partial node still loads.
            /// </summary>
            public override void LoadFromDocument(ConfigNode containerNode, RoadBed.Calculations.Loadings.Loading item)
            {
                if (ResourceLookup.ltx(0x12a0))
                {
                    item.Name = containerNode.GetString(ResourceLookup.lty(0xc8948), string.Empty);
                    item.Description = containerNode.GetString(ResourceLookup.lty(0xc8954), string.Empty);
                    item.P = containerNode.GetDouble(ResourceLookup.lty(0xc896e), 0.0);
                    item.Q = containerNode.GetDouble(ResourceLookup.lty(0xc8974), 0.0);
                    item.Ddynamic = containerNode.GetDouble(ResourceLookup.lty(0xc897a), 0.0);
                    item.Dstatic = containerNode.GetDouble(ResourceLookup.lty(0xc898e), 0.0);
                    item.C = containerNode.GetDouble(ResourceLookup.lty(0xc89a0), 0.0);
                }
            }

            public override void SaveToDocument(ConfigNode containerNode, RoadBed.Calculations.Loadings.Loading item)
            {
                if (!ResourceLookup.ltx(0x12a4))
                {
                    // Each item is written as three strings followed by five doubles, each under
                    // its own looked-up key.
                    containerNode.AddString(ResourceLookup.lty(0xc89a6), item.Name);
                    containerNode.AddString(ResourceLookup.lty(0xc89b2), item.Description);
                    containerNode.AddString(ResourceLookup.lty(0xc89cc), item.Handle);
                    containerNode.AddDouble(ResourceLookup.lty(0xc89dc), item.P);
                    containerNode.AddDouble(ResourceLookup.lty(0xc89e2), item.Q);
                    containerNode.AddDouble(ResourceLookup.lty(0xc89e8), item.Ddynamic);
                    containerNode.AddDouble(ResourceLookup.lty(0xc89fc), item.Dstatic);
                    containerNode.AddDouble(ResourceLookup.lty(0xc8a0e), item.C);
                }
            }
        }
    }
}
