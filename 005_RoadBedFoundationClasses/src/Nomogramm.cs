/*
 * Reads nomograms whose curves are supplied by derived classes as point tables, with column 0 and
 * column 1 per row, addressed by integer index. A lookup chains a value through curves: an
 * input-axis curve, then one curve of a family, then an output-axis curve. A negative index stands
 * for an identity step. Lines built from a family are evaluated at a parameter value through
 * LinearExtrapolation. Whenever a lookup leaves a curve's data, a shared flag records
 * extrapolation.
 */
using System;
using System.Runtime.CompilerServices;

// Предупреждения CS1591: Пропущен комментарий XML для открытого видимого типа или члена
#pragma warning disable 1591
namespace RoadBed.FoundationClasses
{
    // Номограмма
    public abstract class Nomogramm
    {
        #region Управление (Protected)

        // Доступ к кривой
        protected abstract double[,] GetLine(int index);

        // Доступ к экстраполированной кривой
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual double[,] GetExtrapolatedLine(int index)
        {
            // Returning null means the curve has no extended data, and TryGetLineValue then feeds
            // the main curve straight to LinearExtrapolation.
            return null;
        }

        // Получить значение по кривой
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetLineValue(int index, int x, int y, double input, out double output)
        {
            // Columns x and y choose the direction: (0,1) maps column 0 to column 1, and (1,0)
            // maps back.
            double[,] points = GetLine(index);
            double[,] pointsE = GetExtrapolatedLine(index);
            // COUNT is the number of points (rows) in the curve.
            int COUNT = points.GetLength(0);

            if (pointsE != null)
            {
                LinearInterpolation li2 = new LinearInterpolation();
                // Start from opposite extremes so the first point sets both bounds.
                double min = double.MaxValue, max = double.MinValue;
                for (int i = 0; i < COUNT; i++)
                {
                    li2.Add(points[i, x], points[i, y]);
                    min = Math.Min(min, points[i, x]);
                    max = Math.Max(max, points[i, x]);
                }

                // The range test comes before interpolation, so an input beyond the main curve's x
                // span, such as 7 on a curve spanning 1..5, goes to the extended data instead.
                if (input >= min && input <= max && li2.Get(input, out output))
                    return true;

                // The first pass failed, so the value lies outside the curve and extrapolation is
                // recorded before falling through to the extrapolation data.
                m_IsExtrapolated = true;
                // Replacing points makes the loop below read the extended data in place of the
                // main curve.
                points = pointsE;
                COUNT = pointsE.GetLength(0);
            }

            // The callback given to LinearExtrapolation sets the same extrapolation flag.
            LinearExtrapolation le = new LinearExtrapolation(
                () => { m_IsExtrapolated = true; });
            for (int i = 0; i < COUNT; i++)
                le.Add(points[i, x], points[i, y]);

            return le.Get(input, out output);
        }

        // Получить Y по X
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetValue2YFromX(int index, double input, out double output)
        {
            // A negative index means no curve, and the value passes through unchanged; TryGetValue
            // relies on this by passing -1 for an axis.
            if (index < 0)
            {
                output = input;
                return true;
            }

            return TryGetLineValue(index, 0, 1, input, out output);
        }

        // Получить X по Y
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetValueY2FromX(int index, double input, out double output)
        {
            if (index < 0)
            {
                output = input;
                return true;
            }

            // Same as the previous method with the columns swapped, mapping column 1 to column 0.
            return TryGetLineValue(index, 1, 0, input, out output);
        }

        // Поиск двух индексов значения
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int FindIndices(double[] values, double value)
        {
            int i1 = -1;

            if (ValueConverter.CompareValue(value, values[0]) >= 0)
            {
                i1 = 0;
                for (int i2 = 1; i2 < values.Length; i2++)
                {
                    double v1 = values[i1];
                    double v2 = values[i2];

                    if ((ValueConverter.CompareValue(value, v1) >= 0) &&
                        (ValueConverter.CompareValue(value, v2) < 0))
                        break;

                    i1 = i2;
                }
            }

            return i1;
        }

        // Составить линии по вертикали
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LinearExtrapolation CreateVerticalLines(double[] values, int x, int y, int start, double input)
        {
            // Builds a line with one point per family curve: the family value values[i] against
            // the output reached through that curve. Curves that fail are skipped, so the line may
            // have fewer points than values.
            LinearExtrapolation le1 = new LinearExtrapolation(
                () => { m_IsExtrapolated = true; });

            double input1;
            if (TryGetValueY2FromX(x, input, out input1))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    double input0;
                    // The family curves start at index start, so values[0] pairs with curve start.
                    if (!TryGetValue2YFromX(i + start, input1, out input0))
                        continue;

                    double output;
                    if (!TryGetValue2YFromX(y, input0, out output))
                        continue;

                    le1.Add(values[i], output);
                }
            }

            return le1;
        }

        // Составить линии по горизонтали
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LinearExtrapolation CreateHorizontalLines(double[] values, int x, int y, int start, double input)
        {
            LinearExtrapolation le1 = new LinearExtrapolation(
                () => { m_IsExtrapolated = true; });

            double input1;
            // Differs from CreateVerticalLines only in that each family curve is read from column
            // 1 to column 0.
            if (TryGetValueY2FromX(x, input, out input1))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    double input0;
                    if (!TryGetValueY2FromX(i + start, input1, out input0))
                        continue;

                    double output;
                    if (!TryGetValue2YFromX(y, input0, out output))
                        continue;

                    le1.Add(values[i], output);
                }
            }

            return le1;
        }

        #endregion

        #region Управление (Protected)

        // Получить Y по X
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool TryGetValueYFromX(int inputAxis, int outputAxis, int index, double input, out double output)
        {
            // Chain: input axis (column 1 to 0), family curve index (column 0 to 1), output axis
            // (column 0 to 1). If any step fails, the method fails.
            double input1;
            if (TryGetValueY2FromX(inputAxis, input, out input1))
            {
                double input0;
                if (TryGetValue2YFromX(index, input1, out input0))
                    return TryGetValue2YFromX(outputAxis, input0, out output);
            }

            // On failure output is 0, which the caller must not use as a result.
            output = 0;
            return false;
        }

        // Получить X по Y
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool TryGetValueXFromY(int inputAxis, int outputAxis, int index, double input, out double output)
        {
            double input1;
            if (TryGetValueY2FromX(inputAxis, input, out input1))
            {
                double input0;
                // Reads the family curve in reverse (column 1 to 0), unlike TryGetValueYFromX.
                if (TryGetValueY2FromX(index, input1, out input0))
                    return TryGetValue2YFromX(outputAxis, input0, out output);
            }

            output = 0;
            return false;
        }

        // Попытаться рассчитать значение инструментами номограммы
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool TryGetValueByLines(double[] values, int inputAxis, int outputAxis, double value, double input, out double output)
        {
            // The family occupies curve indices 0 to values.Length-1. The line maps a family value
            // to an output, and it is read at value, the parameter being looked up.
            LinearExtrapolation input0 =
                CreateVerticalLines(values, inputAxis, outputAxis, 0, input);

            return input0.Get(value, out output);
        }

        // Попытаться рассчитать значение инструментами номограммы
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool TryGetValueByCoords(double[] values, int inputAxis, int outputAxis, double input, double output, out double value)
        {
            LinearExtrapolation input0 =
                new LinearExtrapolation(() => { m_IsExtrapolated = true; });

            double input1;
            if (TryGetValueY2FromX(inputAxis, input, out input1))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    double input2;
                    if (!TryGetValue2YFromX(i, input1, out input2))
                        continue;

                    double output1;
                    if (!TryGetValue2YFromX(outputAxis, input2, out output1))
                        continue;

                    // Points are added as (output, family value), the reverse of
                    // CreateVerticalLines, so reading at output gives the family value that
                    // produces it.
                    input0.Add(output1, values[i]);
                }
            }

            return input0.Get(output, out value);
        }

        // Попытаться рассчитать значение инструментами номограммы
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool TryGetValue(double[] values1, double value1, double[] values2, double value2, double input, int inputAxis, int outputAxis, int count, out double output)
        {
            // The second family starts at curve index count, and the first at 0. The first step
            // has no output axis (-1), and its result, read at value2, becomes the input for the
            // first family.
            LinearExtrapolation input0 =
                CreateVerticalLines(values2, inputAxis, -1, count, input);

            double input1;
            if (input0.Get(value2, out input1))
            {
                // The second step has no input axis (-1), so input1 enters the first family's
                // curves directly.
                input0 =
                    CreateHorizontalLines(values1, -1, outputAxis, 0, input1);

                return input0.Get(value1, out output);
            }

            output = 0;
            return false;
        }

        #endregion

        #region Управление (Public)

        // Признак экстраполяции
        protected bool IsExtrapolated
        {
            // The class only ever sets the flag, apart from this setter, so once set it stays set
            // across lookups until a derived class clears it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_IsExtrapolated; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_IsExtrapolated = value; }
        }

        #endregion

        #region Конструктор (Public)

        // Конструктор
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Nomogramm()
        {
        }

        #endregion

        #region Переменные (Private)

        // Режимы
        private const int LtoR = 0;
        private const int RtoL = 1;

        // Признак невозможности заданной точности
        private bool m_IsExtrapolated;

        #endregion
    }
}
#pragma warning restore 1591
