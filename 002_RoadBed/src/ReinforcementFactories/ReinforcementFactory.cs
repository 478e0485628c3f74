/*
 * Registers the reinforcement solution type: it supplies a description, an identifier and icons,
 * writes one setting when constructed, and maps a module name to a step object in CreateModule.
 * Each plain step loads a collection of materials, loadings or reduction factors from a value
 * looked up on the solution and returns that collection from GetObjectCore; its Refresh does
 * nothing. Each sync step loads the same kind of data from looked-up text and, in Refresh, saves
 * its collection back through a new serializer of the same type. CreateModule builds a new step on
 * every call, so every call loads again.
 */
namespace ReinforcementFactories
{
  using System.Collections.Generic;
  using System.Drawing;
  using System.IO;
  using App.Serialization.ReductionFactorCollections;
  using LoadingDocuments;
  using Localization;
  using MaterialDocuments;
  using RoadBed.Calculations.Loadings;
  using RoadBed.Calculations.Materials;
  using RoadBed.FoundationClasses;
  using Solutions3;


  internal partial class ReinforcementFactory : SolutionBase
  {
    public const string LegacyAliases = "OLD_ALIACES";

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override SolutionModule CreateModule(string s)
    {
      // A name that matches none of the seven keys leaves ret_val null, so callers get null for an
      // unknown module and must check for it. The string == comparison is ordinal and
      // case-sensitive.
      SolutionModule ret_val = null;
      if (s == ResourceLookup.lty(31978))
        ret_val = new MaterialsStep(this);
      else if (s == ResourceLookup.lty(32000))
        ret_val = new LoadingsStep(this);
      else if (s == ResourceLookup.lty(32020))
        ret_val = new ReductionFactorsStep(this);
      else if (s == ResourceLookup.lty(32052))
        ret_val = new MaterialsSyncStep(this);
      else if (s == ResourceLookup.lty(32084))
        ret_val = new LoadingsSyncStep(this);
      else if (s == ResourceLookup.lty(32114))
        ret_val = new ReductionFactorsSyncStep(this);
      else if (s == ResourceLookup.lty(32142))
        ret_val = new LookupTablesStep(this);
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementFactory()
    {
      // The setting is written every time a factory is built, and each ReinforcementSolution
      // constructs one.
      SaveSetting(ResourceLookup.lty(32168), ResourceLookup.lty(32214));
    }

    public override string Description
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        string ret_val = RoadBed.Properties.Resources.sReinforcementFactoryDescription;
        return ret_val;
      }
    }

    public override string SolutionId
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // The identifier is looked up through ResourceLookup on each read and is not cached.
        string ret_val = ResourceLookup.lty(32272);
        return ret_val;
      }
    }

    public override Image SolutionNewIcon
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        Image ret_val = RoadBed.Properties.Resources.new_reinforcement;
        return ret_val;
      }
    }

    public override Image SolutionLastIcon
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        Image ret_val = RoadBed.Properties.Resources.last_reinforcement;
        return ret_val;
      }
    }

    public override Image SolutionMenuIcon
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        Image ret_val = RoadBed.Properties.Resources.last_reinforcement_16;
        return ret_val;
      }
    }

    private class MaterialsStep : SolutionModule
    {
      private RoadBedCollection<Material> materials;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MaterialsStep(SolutionBase pRegister)
        : base(pRegister)
      {
        // The collection is filled in place by the serializer, so GetObjectCore returns the same
        // instance that was loaded.
        materials = new RoadBedCollection<Material>();
        var mm = new MaterialListSerializer(materials, false);
        // The plain steps load through LookupValue, while the sync steps load through LookupText.
        // Each path is joined from two resource parts with Path.Combine.
        mm.Load(pRegister.LookupValue(Path.Combine(ResourceLookup.lty(32316), ResourceLookup.lty(32330))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Refresh()
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override object GetObjectCore()
      {
        object ret_val = materials;
        return ret_val;
      }
    }

    /// <summary>
    /// Has the same shape as MaterialsStep but for loadings: the serializer fills the new
    /// collection at construction, and GetObjectCore returns that same instance.
    /// </summary>
    private class LoadingsStep : SolutionModule
    {
      private RoadBedCollection<Loading> loadings;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public LoadingsStep(SolutionBase pRegister)
        : base(pRegister)
      {
        loadings = new RoadBedCollection<Loading>();
        var lm = new LoadingListSerializer(loadings);
        lm.Load(pRegister.LookupValue(Path.Combine(ResourceLookup.lty(32366), ResourceLookup.lty(32380))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Refresh()
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override object GetObjectCore()
      {
        object ret_val = loadings;
        return ret_val;
      }
    }

    /// <summary>
    /// Has the same shape as MaterialsStep for reduction factors; its Refresh also does nothing.
    /// </summary>
    private class ReductionFactorsStep : SolutionModule
    {
      private RoadBedCollection<ReductionFactors> reductionFactors;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ReductionFactorsStep(SolutionBase pRegister)
        : base(pRegister)
      {
        reductionFactors = new RoadBedCollection<ReductionFactors>();
        var rm = new ReductionFactorsCollectionSerializer(reductionFactors);
        rm.Load(pRegister.LookupValue(Path.Combine(ResourceLookup.lty(32414), ResourceLookup.lty(32428))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Refresh()
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override object GetObjectCore()
      {
        object ret_val = reductionFactors;
        return ret_val;
      }
    }

    private partial class LookupTablesStep : SolutionModule
    {
      /// <summary>
      /// Unlike the other steps, construction loads nothing.
      /// </summary>
      public LookupTablesStep(SolutionBase solution)
          : base(solution)
      {
      }

      /// <summary>
      /// Nothing shown fills this array, so GetObjectCore may return null unless another part of this
      /// partial class sets it.
      /// </summary>
      private Dictionary<int, string>[] lookupTables;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Refresh()
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override object GetObjectCore()
      {
        object ret_val = lookupTables;
        return ret_val;
      }
    }

    /// <summary>
    /// Loads standard materials from looked-up text and saves the same collection on Refresh. Edits
    /// made through the object from GetObjectCore are therefore what Refresh writes, because both
    /// refer to one instance.
    /// </summary>
    private class MaterialsSyncStep : SolutionModule
    {
      private RoadBedCollection<Material> standardMaterials;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MaterialsSyncStep(SolutionBase pRegister)
        : base(pRegister)
      {
        standardMaterials = new RoadBedCollection<Material>();
        var sm = new MaterialListSerializer(standardMaterials, false);
        // The constructor reaches the solution through pRegister, while Refresh uses
        // GetSolution(). Refresh also builds its save path from its own pair of resource keys,
        // separate from this load path.
        sm.Load(pRegister.LookupText(Path.Combine(ResourceLookup.lty(32524), ResourceLookup.lty(32538))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Refresh()
      {
        // A new serializer wraps the same collection for each save, so nothing is kept from the
        // serializer used at load time.
        var sm = new MaterialListSerializer(standardMaterials, false);
        sm.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(32576), ResourceLookup.lty(32590))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override object GetObjectCore()
      {
        object ret_val = standardMaterials;
        return ret_val;
      }
    }

    /// <summary>
    /// Mirrors MaterialsSyncStep for loadings: it loads from text at construction and saves the
    /// same instance on Refresh.
    /// </summary>
    private class LoadingsSyncStep : SolutionModule
    {
      private RoadBedCollection<Loading> standardLoadings;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public LoadingsSyncStep(SolutionBase pRegister)
        : base(pRegister)
      {
        standardLoadings = new RoadBedCollection<Loading>();
        var lm = new LoadingListSerializer(standardLoadings);
        lm.Load(pRegister.LookupText(Path.Combine(ResourceLookup.lty(32628), ResourceLookup.lty(32642))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Refresh()
      {
        var lm = new LoadingListSerializer(standardLoadings);
        lm.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(32678), ResourceLookup.lty(32692))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override object GetObjectCore()
      {
        object ret_val = standardLoadings;
        return ret_val;
      }
    }

    /// <summary>
    /// Mirrors MaterialsSyncStep for reduction factors, with separate resource keys for the load
    /// and save paths.
    /// </summary>
    private class ReductionFactorsSyncStep : SolutionModule
    {
      private RoadBedCollection<ReductionFactors> standardReductionFactors;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ReductionFactorsSyncStep(SolutionBase pRegister)
        : base(pRegister)
      {
        standardReductionFactors = new RoadBedCollection<ReductionFactors>();
        var rm = new ReductionFactorsCollectionSerializer(standardReductionFactors);
        rm.Load(pRegister.LookupText(Path.Combine(ResourceLookup.lty(32728), ResourceLookup.lty(32742))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Refresh()
      {
        var rm = new ReductionFactorsCollectionSerializer(standardReductionFactors);
        rm.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(32794), ResourceLookup.lty(32808))));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override object GetObjectCore()
      {
        object ret_val = standardReductionFactors;
        return ret_val;
      }
    }

  }
}
