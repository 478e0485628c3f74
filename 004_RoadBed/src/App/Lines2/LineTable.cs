/*
 * Hands a static array of two-dimensional double tables to the base class through two overrides:
 * one returns a single table by index, the other returns the whole array.
 */
using System.Runtime.CompilerServices;

namespace App.Lines2 {
internal partial class LineTable : Core.LineTableBase
{
    private static readonly double[,] Line0;
    private static readonly double[,] Line1;
    private static readonly double[,] Line2;
    private static readonly double[,] Line3;
    private static readonly double[,] Line4;
    private static readonly double[,] Line5;
    private static readonly double[,] Line6;
    private static readonly double[,] Line7;
    private static readonly double[,] Line8;
    private static readonly double[,] Line9;
    private static readonly double[,] Line10;
    private static readonly double[,] Line11;
    private static readonly double[,] Line12;
    private static readonly double[,] Line13;
    /// <summary>
    /// Jagged array of rectangular tables; both overrides read this one static instance, so every
    /// caller shares it.
    /// </summary>
    private static readonly double[][,] Lines;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override double[,] GetLine(int index)
    {
        // An index outside the array's bounds throws IndexOutOfRangeException, since nothing here
        // checks the range.
        return Lines[index];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override double[][,] GetLines()
    {
        return Lines;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public LineTable() : base()
    {
    }
}
}
