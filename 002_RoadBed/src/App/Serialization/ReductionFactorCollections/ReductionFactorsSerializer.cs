/*
 * Reads and writes a list of ReductionFactors sets as a document tree. On read, the outer
 * serializer empties the shared RoadBedCollection and refills it. On write, it emits one child
 * node per set in index order, storing the set's Handle on that node. Each set node then goes to
 * the nested ReductionFactorsSerializer, which stores the name, the description and a keyed table
 * of ReductionFactor entries. Each entry's body goes to ReductionFactorSerializer.Instance, so
 * three mappers chain from collection to set to single factor.
 */
using System;
using System.Text;
using App.Serialization.ReductionFactors;
using App.Tree;
using Documents3;
using RoadBed.FoundationClasses;
using Serialization;

namespace App.Serialization.ReductionFactorCollections {
  using RoadBed.Calculations.Loadings;

  class ReductionFactorsCollectionSerializer : VersionedSerializer {
    /// <summary>
    /// ReadContent clears and refills whatever collection this field refers to, so the caller sees
    /// the loaded sets.
    /// </summary>
    RoadBedCollection<ReductionFactors> reductionFactors;

    public ReductionFactorsCollectionSerializer(RoadBedCollection<ReductionFactors> factors) {
      this.reductionFactors = factors;
    }


    protected override void ReadContent(ConfigNode reader) {
      // Clearing first makes a read replace the current sets instead of adding to them; a node
      // with no children leaves the collection empty.
      reductionFactors.Clear();
      foreach (var subReader in reader.Children) {
        // Every child counts as one set, whatever its name; the string read here, empty when
        // absent, goes to the constructor.
        var factors = new ReductionFactors(subReader.GetString("_x40_f0d0be13-6437-436f-81b4-a42eb363a2f8", string.Empty));
        ReductionFactorsSerializer.Instance.LoadFromDocument(subReader, factors);
        reductionFactors.Add(factors);
      }
    }

    protected override void WriteContent(ConfigNode writer) {
      for (int i = 0; i < reductionFactors.Count; i++) {
        var factors = reductionFactors[i];
        var factorsWriter = writer.AddChild("_x40_b460bfae-1f71-4c90-831f-ec7483113647");
        factorsWriter.AddString("_x40_6d24c063-685d-46f6-8eef-f30bd7e2c503", factors.Handle);
        ReductionFactorsSerializer.Instance.SaveToDocument(factorsWriter, factors);
      }
    }

    protected override string Signature {
      get { return "_x40_495cd6f4-e203-4413-bb92-66e342a71c23";  }
    }

    protected override int Version {
      get { return 1;  }
    }

    protected override string Alias {
      get { return "_x40_0727144a-07ed-4e90-8f45-2d739fef3a232";  }
    }

    public class ReductionFactorsSerializer: DocumentMapper<ReductionFactors> {
      /// <summary>
      /// The mapper has no fields, so one shared instance serves every call.
      /// </summary>
      public static readonly ReductionFactorsSerializer Instance = new ReductionFactorsSerializer();

      public override void LoadFromDocument(ConfigNode reader, ReductionFactors factors) {
        factors.Name = reader.GetString("_x40_8c894057-52d7-4950-a30c-37f124d3d8de", string.Empty);
        factors.Description = reader.GetString("_x40_5934f96e-17cf-40a0-b64f-5d9a2cb9cbbf", string.Empty);
        // The entries node is optional on read; without it the set keeps only its name and
        // description.
        var reader2 = reader.FindChild("_x40_414b03bd-1c78-45ad-a880-86014962ac1b");
        if (reader2 != null) {
          foreach (var reader3 in reader2.Children) { var factor = new ReductionFactor();
            // If IsEmpty reports true for this key, the entry is loaded as a bare user value,
            // flagged as set and defaulting to 0.0; otherwise its nested node goes to
            // ReductionFactorSerializer.
            if (reader3.IsEmpty("_x40_16a68df2-20c9-4800-a735-c163eba4c0c6")) {
              factor.HasUserValue = true;
              factor.UserValue = reader3.GetDouble("_x40_f53926eb-508c-4b20-899b-65563d77ecc9", 0.0);
            } else
              ReductionFactorSerializer.Instance.LoadFromDocument(reader3.FindChild("_x40_50c59de1-2a2c-4ae9-88e1-cda6735b3aaf"), factor);
            factors.Add(reader3.GetString("_x40_e2cab28f-7796-4f47-b56e-fe61273204f6", string.Empty), factor);
          }
        }
      }

      public override void SaveToDocument(ConfigNode writer, ReductionFactors factors) {
        writer.AddString("_x40_0bf353ee-878b-4d40-abd4-8be5ac98f166", factors.Name);
        writer.AddString("_x40_1ba08c91-3a82-4100-aa49-0309405d4f7b", factors.Description);
        var writer2 = writer.AddChild("_x40_4e89a240-1e44-4bc4-8f05-2ef63b16a259");
        // Each key-value pair becomes one child holding the key plus a nested node for the factor;
        // saving always writes this nested form.
        foreach (var pair in factors) { var writer3 = writer2.AddChild("_x40_c2d5d748-1fb0-48b6-9e58-179db51ee97a");
          writer3.AddString("_x40_6c22f4d5-583b-4f00-95ce-2e757cbc33c7", pair.Key);
          ReductionFactorSerializer.Instance.SaveToDocument(writer3.AddChild("_x40_98093014-0e01-4d85-b941-67b2e765ca31"), pair.Value);
        }
      }
    }
  }
}
