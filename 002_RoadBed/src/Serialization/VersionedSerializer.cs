/*
 * Wraps a document file in a header that holds a signature and a version, and stores the
 * subclass's content in a separate child node named by Alias. Save builds a fresh DocumentFile,
 * writes the header, calls WriteContent, and only then writes to disk. Load reads the file,
 * validates the header and then calls ReadContent. Subclasses supply the three properties and the
 * two content methods.
 */
namespace Serialization {
  
  using RoadBed.Exceptions;
  using RoadBed.Properties;
  using System;
  using System.Windows.Forms;
  using System.Runtime.CompilerServices;
  using Bootstrap;
  using Localization;
  using App.Tree;
  using DocumentStorage;
  using Messages;
  
  
  internal abstract class VersionedSerializer
  {
    /* Конечные свойства */
    #region Properties

    protected abstract string Signature {
      get;
    }

    protected abstract int Version {
      get;
    }

    protected abstract string Alias {
      get;
    }
    #endregion

    /* Методы */
    #region Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static T ParseEnum <T> (string value, T defaultValue)
    {
      // Matches the string against enum member names, ignoring case; for example, "length" finds a
      // member named Length. Numeric strings and unknown names return defaultValue. GetNames and
      // GetValues list members in the same order, so one index serves both arrays.
      Type type = typeof(T);
      string[] names = Enum.GetNames(type);
      System.Collections.IList values = Enum.GetValues(type);
      for (int index = 0; index < names.Length; ++index) {
        bool differs = !names[index].Equals(value, StringComparison.InvariantCultureIgnoreCase);
        if (!differs) {
          T match = (T)values[index];
          return match;
        }
      }
      T result = defaultValue;
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ReadDocument (ConfigNode root)
    {
      // When this ResourceLookup check is false, nothing is validated or read.
      if (ResourceLookup.IsEnabled(4664)) {
        ConfigNode header = root.FindChild(ResourceLookup.GetString(793314));
        bool ok = !(header == null);
        if (!ok) {
          throw new WrongFormatException();
        }
        string signature = header.GetString(ResourceLookup.GetString(793330), string.Empty);
        ok = signature.Equals(Signature);
        if (!ok) {
          throw new WrongSignatureException();
        }
        // A missing version defaults to int.MaxValue, so it counts as newer than this serializer
        // and goes to the prompt. For example, file version 4 against Version 3 asks the user: No
        // throws WrongVersionException, while Yes reads on.
        int version = header.GetInt(ResourceLookup.GetString(793352), int.MaxValue);
        ok = version <= Version;
        if (!ok) {
          ok = !(MessageBoxes.ShowMessageWithOptions(Resources.sFileVersionErrorContinue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No);
          if (!ok) {
            throw new WrongVersionException();
          }
        }
        ReadContent(root.FindChild(Alias));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void WriteDocument (ConfigNode root)
    {
      ConfigNode header = root.AddChild(ResourceLookup.GetString(793370));
      header.AddString(ResourceLookup.GetString(793386), Signature);
      header.AddInt(ResourceLookup.GetString(793408), Version);
      // The content child sits next to the header under the root, matching the FindChild(Alias)
      // lookup in ReadDocument.
      WriteContent(root.AddChild(Alias));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Load (string fileName)
    {
      DocumentFile file = new DocumentFile();
      file.LoadFromFile(fileName);
      ReadDocument(file.Root);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Save (string fileName)
    {
      DocumentFile file = new DocumentFile();
      WriteDocument(file.Root);
      file.SaveToFile(fileName);
    }

    protected abstract void ReadContent (ConfigNode node);

    protected abstract void WriteContent (ConfigNode node);

    /* Конструкторы */
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected VersionedSerializer ()
    {
      TypeInitializer.Trigger();
    }

    #endregion
  }
}
