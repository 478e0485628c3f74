/*
 * Maps between persisted type names and runtime types in both directions, using two dictionaries
 * kept in step. The static constructor creates both dictionaries and registers six types before
 * any method can run, and Register is the only place that adds to them. ResolveType falls back
 * from the registry to Type.GetType and then to a scan of the loaded assemblies. ResolveName falls
 * back to the type's ToString, so unregistered types can still round-trip by name.
 */
namespace Persistence2 {
  
  using System;
  using System.Runtime.CompilerServices;
  using System.Collections.Generic;
  using Bootstrap;
  using Localization;
  using Metadata;
  
  
  internal static class TypeRegistry
  {
  
    /* Поля */
    private static Dictionary <string, Type> typesByName;
    private static Dictionary <Type, string> namesByType;

    /* Методы */
    #region Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Type ResolveType (string name)
    {
      Type type;
      // A null name makes TryGetValue throw ArgumentNullException. If no lookup step finds the
      // type, the method returns null.
      bool found = typesByName.TryGetValue(name, out type);
      if (!found) {
        type = Type.GetType(name);
      }
      // A ToString name of a type from another assembly is looked up in the loaded assemblies.
      if (type == null) {
        foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
          type = assembly.GetType(name);
          if (type != null) {
            break;
          }
        }
      }
      Type result = type;
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ResolveName (Type type)
    {
      string name;
      bool found = namesByType.TryGetValue(type, out name);
      if (!found) {
        name = type.ToString();
      }
      string result = name;
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Register (string name, Type type)
    {
      // Both keys are checked before either Add, so a rejected call changes neither dictionary and
      // each name stays paired with exactly one type.
      bool isNew = !typesByName.ContainsKey(name) && !namesByType.ContainsKey(type);
      if (!isNew) {
        throw new FormatException(ResourceLookup.GetString(793112));
      }
      typesByName.Add(name, type);
      namesByType.Add(type, name);
    }

    /* Конструкторы */
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TypeRegistry ()
    {
      TypeInitializer.Trigger();
      // The dictionaries must exist before the Register calls below, which both read and add to
      // them.
      typesByName = new Dictionary <string, Type>();
      namesByType = new Dictionary <Type, string>();
      Register(ResourceLookup.GetString(793170), Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777274)));
      Register(ResourceLookup.GetString(793188), Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777275)));
      Register(ResourceLookup.GetString(793208), Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777278)));
      Register(ResourceLookup.GetString(793238), Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777279)));
      Register(ResourceLookup.GetString(793266), Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777277)));
      Register(ResourceLookup.GetString(793300), Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777276)));
    }

    #endregion
  }
}
