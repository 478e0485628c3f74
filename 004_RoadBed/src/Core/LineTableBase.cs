using RoadBed.FoundationClasses;

namespace Core
{
    /// <summary>
    /// Base of the digitised line tables: a nomogram (005 Nomogramm, which asks for GetLine)
    /// that also hands out all its lines at once.
    /// </summary>
    internal abstract class LineTableBase : Nomogramm
    {
        protected abstract double[][,] GetLines();
    }
}
