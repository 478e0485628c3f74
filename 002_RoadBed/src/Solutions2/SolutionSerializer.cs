/*
 * Saves and loads the current solution document held in UserPreferences, relying on the base
 * class's header checks with version 3. Both directions first index preferences.Features by
 * solution id, then use the matching ExchangeFormat to read or write the document inside a child
 * node. Loading clears the stored solution and sets it from each child whose id has a format;
 * saving writes one child for the current solution.
 */
namespace Solutions2 {
  
  using Serialization;
  using RoadBed.Properties;
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Runtime.CompilerServices;
  using Bootstrap;
  using Localization;
  using App.Tree;
  using App.Preferences;
  using Documents;
  using Exchange;
  using Messages;
  
  
  internal class SolutionSerializer : VersionedSerializer
  {
    /* Поля */
    private UserPreferences preferences;

    /* Конечные свойства */
    #region Properties

    protected override string Alias {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string alias = ResourceLookup.GetString(793426);
        return alias;
      }
    }

    protected override string Signature {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string signature = ResourceLookup.GetString(793452);
        return signature;
      }
    }

    protected override int Version {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        int version = 3;
        return version;
      }
    }
    #endregion

    /* Методы */
    #region Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SolutionSerializer (UserPreferences preferences)
    {
      TypeInitializer.Trigger();
      // The preferences object supplies the available formats and holds the solution that both
      // loading and saving work on.
      this.preferences = preferences;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadSolutions (ConfigNode node)
    {
      // The body runs only when this ResourceLookup check is true; otherwise the stored solution
      // is left unchanged.
      if (ResourceLookup.IsEnabled(4668)) {
        Dictionary <string, ExchangeFormat> formats = new Dictionary <string, ExchangeFormat>();
        System.Collections.Generic.IEnumerator <ExchangeFormat> featureEnumerator = preferences.Features.GetEnumerator();
        bool isNull;
        try {
          while (true) {
            if (!featureEnumerator.MoveNext()) {
              break;
            }
            ExchangeFormat format = featureEnumerator.Current;
            // Dictionary.Add throws ArgumentException if two features report the same solution id.
            formats.Add(format.GetSolution().SolutionId, format);
          }
        }
        finally {
          isNull = featureEnumerator == null;
          if (!isNull) {
            featureEnumerator.Dispose();
          }
        }
        // The solution is cleared before reading, so none remains set if no child matches a known
        // id or the first load fails.
        preferences.ClearSolution();
        System.Collections.Generic.IEnumerator <ConfigNode> childEnumerator = node.Children.GetEnumerator();
        try {
          while (childEnumerator.MoveNext()) {
            ConfigNode child = childEnumerator.Current;
            ConfigNode.NodeAttribute idAttribute = child.FindAttribute(ResourceLookup.GetString(793504));
            ExchangeFormat format;
            // Children whose id has no registered format are skipped.
            isNull = !formats.TryGetValue(idAttribute.Value, out format);
            if (!isNull) {
              CalculationDocument document = format.CreateDocument();
              try {
                format.LoadDocument(child, document);
              }
              catch (Exception) {
                MessageBoxes.ShowMessageWithOptions(Resources.sFileLoadError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // On a load failure the error message is shown and the loop stops, so later
                // children are not read and the failed document is never assigned.
                break;
              }
              // Each successful load overwrites Solution, so when several children match, the last
              // one wins.
              preferences.Solution = document;
            }
          }
        }
        finally {
          isNull = childEnumerator == null;
          if (!isNull) {
            childEnumerator.Dispose();
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SaveSolution (ConfigNode node)
    {
      // Unlike loading, this returns early when its check is true and writes no child.
      if (ResourceLookup.IsEnabled(4672)) {
        return;
      }
      Dictionary <string, ExchangeFormat> formats = new Dictionary <string, ExchangeFormat>();
      System.Collections.Generic.IEnumerator <ExchangeFormat> featureEnumerator = preferences.Features.GetEnumerator();
      bool isNull;
      try {
        while (true) {
          if (!featureEnumerator.MoveNext()) {
            break;
          }
          ExchangeFormat format = featureEnumerator.Current;
          formats.Add(format.GetSolution().SolutionId, format);
        }
      }
      finally {
        isNull = featureEnumerator == null;
        if (!isNull) {
          featureEnumerator.Dispose();
        }
      }
      CalculationDocument document = preferences.Solution;
      ExchangeFormat solutionFormat;
      // A solution whose id has no matching feature format is not written, which leaves the
      // section node empty.
      isNull = !formats.TryGetValue(document.GetSolutionId(), out solutionFormat);
      if (!isNull) {
        ConfigNode child = node.AddChild(ResourceLookup.GetString(793516));
        child.AddAttribute(ResourceLookup.GetString(793536), document.GetSolutionId());
        solutionFormat.SaveDocument(child, document);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ReadContent (ConfigNode node)
    {
      // ReadContent and WriteContent each work inside one named section under the Alias node,
      // which LoadSolutions and SaveSolution then read or fill.
      LoadSolutions(node.FindChild(ResourceLookup.GetString(793548)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void WriteContent (ConfigNode node)
    {
      SaveSolution(node.AddChild(ResourceLookup.GetString(793570)));
    }

    #endregion
  }
}
