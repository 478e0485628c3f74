/*
 * Serves tables of doubles to its Core.LineTableBase base through two non-inlined overrides:
 * GetLine returns the lines entry at a zero-based index and throws IndexOutOfRangeException
 * outside its bounds, while GetLines returns that same static array rather than a copy.
 */
using System;using System.Collections;using System.Collections.Generic;using System.Linq;using System.Runtime.CompilerServices;namespace Curves4{internal partial class
CurveLibrary:Core.LineTableBase{private static readonly double[,]line01;private static readonly double[,]line02;private static readonly double[,]
line03;private static readonly double[,]line04;private static readonly double[,]line05;private static readonly double[,]line06;
/// <summary>
/// Every field is static readonly, so one set of table references is shared by every instance.
/// </summary>
private static readonly double[,]line07;private static readonly double[,]line08;private static readonly double[,]line09;private
static readonly double[,]line10;private static readonly double[,]line11;private static readonly double[,]line12;private static
readonly double[,]line13;private static readonly double[,]line14;private static readonly double[][,]lines;[MethodImpl(MethodImplOptions
.NoInlining)]protected override double[,]GetLine(int index){return lines[index];}[MethodImpl(MethodImplOptions.NoInlining)]
protected override double[][,]GetLines(){return lines;}}}
