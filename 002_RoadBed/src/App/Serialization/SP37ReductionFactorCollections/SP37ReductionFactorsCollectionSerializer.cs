/*
 * Reads and writes a list of SP37_13330_2012ReductionFactors sets. It follows the same three-level
 * chain as the plain reduction factor serializers, but without a user-value branch. The outer
 * serializer clears and refills the shared collection on read, and writes one child node per set,
 * holding the set's Handle. The nested SP37ReductionFactorsSerializer stores the name, the
 * description and a keyed table of entries. It hands each entry's nested node to
 * SP37ReductionFactorSerializer.Instance.
 */
using System;
using System.Text;
using App.Serialization.SP37ReductionFactors;
using App.Tree;
using Documents3;
using RoadBed.FoundationClasses;
using Serialization;

namespace App.Serialization.SP37ReductionFactorCollections {
  using RoadBed.Calculations.Loadings;

  class SP37ReductionFactorsCollectionSerializer : VersionedSerializer {
    /// <summary>
    /// The same object is cleared and refilled by ReadContent, so the caller's collection shows the
    /// loaded sets.
    /// </summary>
    RoadBedCollection<SP37_13330_2012ReductionFactors> reductionFactors;

    public SP37ReductionFactorsCollectionSerializer(RoadBedCollection<SP37_13330_2012ReductionFactors> factors) {
      this.reductionFactors = factors;
    }


    protected override void ReadContent(ConfigNode reader) {
      // Emptying first means a read replaces existing sets; a node without children leaves the
      // collection empty.
      reductionFactors.Clear();
      foreach (var subReader in reader.Children) {
        // Each child becomes one new set, whatever its name, built from the string read here or
        // from an empty string.
        var factors = new SP37_13330_2012ReductionFactors(subReader.GetString("_x40_ad0d5e71-60ce-4138-a3cb-d4bb0831e841", string.Empty));
        SP37ReductionFactorsSerializer.Instance.LoadFromDocument(subReader, factors);
        reductionFactors.Add(factors);
      }
    }

    protected override void WriteContent(ConfigNode writer) {
      // Sets go out in index order and are added back in that order on read.
      for (int i = 0; i < reductionFactors.Count; i++) {
        var factors = reductionFactors[i];
        var factorsWriter = writer.AddChild("_x40_4a9e963c-c290-4c95-9edc-07c73d2d1813");
        factorsWriter.AddString("_x40_08be01e5-e2bd-4133-9dbb-23b50d0cfbf8", factors.Handle);
        SP37ReductionFactorsSerializer.Instance.SaveToDocument(factorsWriter, factors);
      }
    }

    protected override string Signature {
      get { return "_x40_d26c89fd-7fc6-4eee-a118-47a24eefc55e";  }
    }

    protected override int Version {
      get { return 1;  }
    }

    protected override string Alias {
      get { return "_x40_f15b249a-4a99-46e7-8b44-2042bba56ec25";  }
    }

    public class SP37ReductionFactorsSerializer : DocumentMapper<SP37_13330_2012ReductionFactors> {
      /// <summary>
      /// Stateless, so one static instance is shared by every caller.
      /// </summary>
      public static readonly SP37ReductionFactorsSerializer Instance = new SP37ReductionFactorsSerializer();

      public override void LoadFromDocument(ConfigNode reader, SP37_13330_2012ReductionFactors factors) {
        factors.Name = reader.GetString("_x40_fe96ae4c-6d9e-451f-9427-cabfbcba8ccc", string.Empty);
        factors.Description = reader.GetString("_x40_95ba6963-8d05-43a9-9bce-cb4b202e0e51", string.Empty);
        // When this node is missing, the set gets no entries.
        var reader2 = reader.FindChild("_x40_6b055630-e76b-490a-92ee-dacc31c030af");
        if (reader2 != null) {
          foreach (var reader3 in reader2.Children) { var factor = new SP37_13330_2012ReductionFactor();
            // Unlike the plain reduction factors, every entry is loaded through the nested
            // per-factor node.
            SP37ReductionFactorSerializer.Instance.LoadFromDocument(reader3.FindChild("_x40_d130759b-f083-4b9c-99b2-10d8b6e7c825"), factor);
            factors.Add(reader3.GetString("_x40_45659d53-6a97-4867-9b9e-59c0aadaca4f", string.Empty), factor);
          }
        }
      }

      public override void SaveToDocument(ConfigNode writer, SP37_13330_2012ReductionFactors factors) {
        writer.AddString("_x40_7f6a6c53-9dd4-495c-a438-92aa9b111329", factors.Name);
        writer.AddString("_x40_092db3b9-3b4c-40ee-9ad7-32c143c53be3", factors.Description);
        var writer2 = writer.AddChild("_x40_bddb6536-a7de-436a-897e-2ee3b3769758");
        // Each key-value pair becomes a child holding its key and a nested node for the factor
        // values.
        foreach (var pair in factors) { var writer3 = writer2.AddChild("_x40_86e4041c-5720-4ab0-93fe-21d53edbcdef");
          writer3.AddString("_x40_4fb1fcc7-5f80-4db3-8bc9-03d259ab5a3e", pair.Key);
          SP37ReductionFactorSerializer.Instance.SaveToDocument(writer3.AddChild("_x40_aec49c70-87c3-4507-acaf-4fde97b109ba"), pair.Value);
        }
      }
    }
  }
}
