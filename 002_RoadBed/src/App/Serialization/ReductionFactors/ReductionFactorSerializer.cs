/*
 * Maps one ReductionFactor to and from a node: a user-value flag and value, a method number, and a
 * list of items, each holding Q, an axis and a distance between axes. Loading appends items to the
 * factor it is given, and the callers shown pass a newly built one.
 */
using System;
using System.Text;
using App.Tree;
using Documents3;
using RoadBed.Calculations.Loadings;
using Serialization;

namespace App.Serialization.ReductionFactors {
  class ReductionFactorSerializer: DocumentMapper<ReductionFactor> {
    public static readonly ReductionFactorSerializer Instance = new ReductionFactorSerializer();

    public override void LoadFromDocument(ConfigNode reader, ReductionFactor factor) {
      // This boolean only picks the default for Method. If the method entry is absent, true gives
      // 0 and false gives 1; for example, a node with the flag set and no method loads as Method
      // 0.
      var isMax = reader.GetBool("_x40_ff989e8-dc3c-465d-a23d-81c9294126af", false);
      factor.HasUserValue = reader.GetBool("_x40_c8c7e747-0220-4727-bc1e-3d0900938155", false);
      factor.UserValue = reader.GetDouble("_x40_e7d24e64-8825-4b5c-957d-9be9cb3bd2bf", 0.0);
      factor.Method = reader.GetInt("_x40_e57fdb5e-fc8e-40bb-bfa9-d32e664b3737", isMax ? 0 : 1);


      var itemsReader = reader.FindChild("_x40_08183555-0de4-4554-831e-19cdc0cafea5");
      foreach (var itemReader in itemsReader.Children) {
        // Children under the items node with any other name are skipped.
        if (itemReader.Name == "_x40_7f562005-ade6-4e3f-855a-7fe0ea539a13") {
          var item = new ReductionFactor.Item();
          item.Q = itemReader.GetDouble("_x40_546b3819-2b84-4041-82bf-d84936cf5b68", 0.0);
          // default(AxisType) is passed to ParseEnum as the fallback value.
          item.Axis = VersionedSerializer.ParseEnum<AxisType>(itemReader.GetString("_x40_de107c12-a364-4a40-8fef-65a4abe511a9", "_x40_3b2f7c1e-9a4d-4e6b-8c15-2d7f0a9e6b41"), default(AxisType));
          item.DistanceBetweenAxis = itemReader.GetDouble("_x40_4c313c05-4bdc-44f3-83a1-cc7412ff3441", 0.0);
          factor.Items.Add(item);
        }
      }
    }


    public override void SaveToDocument(ConfigNode writer, ReductionFactor factor) {
      writer.AddBool("_x40_c8c7e747-0220-4727-bc1e-3d0900938155", factor.HasUserValue);
      // The flag is derived from Method, so the two agree on save: Method 0 writes true, and any
      // other value writes false. On load, a stored Method takes priority over the flag.
      writer.AddBool("_x40_ff989e8-dc3c-465d-a23d-81c9294126af", factor.Method == 0);
      writer.AddDouble("_x40_e7d24e64-8825-4b5c-957d-9be9cb3bd2bf", factor.UserValue);
      writer.AddInt("_x40_e57fdb5e-fc8e-40bb-bfa9-d32e664b3737", factor.Method);

      var itemsWriter = writer.AddChild("_x40_08183555-0de4-4554-831e-19cdc0cafea5");
      for (int i = 0; i < factor.Items.Count; i++) {
        var item = factor.Items[i];
        var itemWriter = itemsWriter.AddChild("_x40_7f562005-ade6-4e3f-855a-7fe0ea539a13");
        itemWriter.AddDouble("_x40_546b3819-2b84-4041-82bf-d84936cf5b68", item.Q);
        // Enum.GetName returns null for a value not defined in AxisType, and that null is what
        // AddString receives.
        itemWriter.AddString("_x40_de107c12-a364-4a40-8fef-65a4abe511a9", Enum.GetName(typeof(AxisType), item.Axis));
        itemWriter.AddDouble("_x40_4c313c05-4bdc-44f3-83a1-cc7412ff3441", item.DistanceBetweenAxis);
      }
    }
  }
}
