/*
 * Plugs the reinforcement calculation into the exchange framework. Its constructor passes a new
 * ReinforcementFactory to the base, and CreateDocument returns a new ReinforcementDocument.
 * Loading and saving go through GeneralCalculationSerializer, and import goes through
 * CalculationFileReader. LoadDocument and SaveDocument act only on a ReinforcementDocument and do
 * nothing for another type or null.
 */
namespace ReinforcementSolutions
{
  using App.Tree;
  using Documents;
  using Exchange;
  using Localization;
  using ReinforcementDocuments;
  using RoadBedImport;
  using Serialization2;


  internal class ReinforcementSolution : ExchangeFormat
  {
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementSolution() : base(new ReinforcementFactories.ReinforcementFactory())
    {
    }

    public override string State
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // State always reports the canceled-status resource text, whatever the document's
        // condition.
        string ret_val = RoadBed.Properties.Resources.sStatusCanceled;
        return ret_val;
      }
    }

    public override string Name
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        string ret_val = RoadBed.Properties.Resources.sReinforcementFactoryName;
        return ret_val;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override CalculationDocument CreateDocument()
    {
      CalculationDocument ret_val = new ReinforcementDocument(GetSolution());
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void LoadDocument(ConfigNode node, CalculationDocument pWs)
    {
      // The as-cast yields null for any other document type, so such a document is skipped instead
      // of causing an error.
      ReinforcementDocument _ = pWs as ReinforcementDocument;
      if (_ != null)
        GeneralCalculationSerializer.Instance.LoadFromDocument(node, _);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SaveDocument(ConfigNode node, CalculationDocument pWs)
    {
      ReinforcementDocument _ = pWs as ReinforcementDocument;
      if (_ != null)
        GeneralCalculationSerializer.Instance.SaveToDocument(node, _);
    }

    public override bool CanImport
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        bool ret_val = true;
        return ret_val;
      }
    }

    public override string ImportFilter
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        string ret_val = ResourceLookup.lty(31912);
        return ret_val;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ImportDocument(string str, CalculationDocument pWs)
    {
      CalculationFileReader importer = new CalculationFileReader();
      // Unlike load and save, this cast throws InvalidCastException when pWs is another document
      // type, while a null pWs is passed on to the reader.
      importer.ImportFile(str, (ReinforcementDocument)pWs);
    }
  }
}
