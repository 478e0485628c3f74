namespace Geometry3
{
    /// <summary>
    /// The line-table base under the name some tables use; the same class as Core.LineTableBase.
    /// </summary>
    internal abstract class LineSource : Core.LineTableBase
    {
    }
}
