/*
 * Declares a generic base whose subclasses copy an item of type T into and out of a ConfigNode;
 * the constructor only runs TypeInitializer.Trigger.
 */
namespace Documents3 {
  using System.Runtime.CompilerServices;
  using App.Tree;
  using Bootstrap;
  
  
  internal abstract class DocumentMapper <T>
  {
    #region Methods

    public abstract void LoadFromDocument (ConfigNode node, T item);

    public abstract void SaveToDocument (ConfigNode node, T item);

    /* Конструкторы */
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected DocumentMapper ()
    {
      TypeInitializer.Trigger();
    }

    #endregion
  }
}
