/*
 * Stores the three doubles P, Df and Db of one SP37_13330_2012ReductionFactor on a node; on load,
 * a missing value becomes 0.0.
 */
using App.Tree;
using Documents3;
using RoadBed.Calculations.Loadings;

namespace App.Serialization.SP37ReductionFactors {
  class SP37ReductionFactorSerializer : DocumentMapper<SP37_13330_2012ReductionFactor> {
    public static readonly SP37ReductionFactorSerializer Instance = new SP37ReductionFactorSerializer();

    public override void LoadFromDocument(ConfigNode reader, SP37_13330_2012ReductionFactor factor) {
      factor.P = reader.GetDouble("_x40_d762c858-e786-42eb-8640-a63c555dc46c", 0.0);
      factor.Df = reader.GetDouble("_x40_5232a67e-d3b7-4639-bead-9acaab475c41", 0.0);
      factor.Db = reader.GetDouble("_x40_3dc1de29-2c86-492c-bb4a-e06c6bf4839c", 0.0);
    }

    /// <summary>
    /// Writes into the fresh child node that SP37ReductionFactorsSerializer creates for each entry.
    /// </summary>
    public override void SaveToDocument(ConfigNode writer, SP37_13330_2012ReductionFactor factor) {
      writer.AddDouble("_x40_a68ff7d1-37c0-44ea-895b-503b8ce3381a", factor.P);
      writer.AddDouble("_x40_0bd9fdfe-07c4-4a44-9e2e-e6158697dd33", factor.Df);
      writer.AddDouble("_x40_ddfe3614-14d7-4403-94f5-fd99f6c151db", factor.Db);
    }
  }
}
