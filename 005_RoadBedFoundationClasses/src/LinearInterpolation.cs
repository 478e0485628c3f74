/*
 * Piecewise-linear lookup table. Add keeps points sorted by X and treats X values within
 * ValueConverter.Epsilon of each other as the same point. Get interpolates between the two
 * neighbours of a query and clamps to the first or last Y outside the table. LinearExtrapolation
 * overrides Get to continue the end segments' slopes beyond the table, invoking an optional
 * callback each time, and otherwise falls back to the base lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    public class LinearInterpolation
    {
        protected struct Point
        {
            public double X;
            public double Y;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Point(double x, double y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// Must stay sorted ascending by X under PointComparer, because both Add and Get
        /// binary-search it.
        /// </summary>
        private List<Point> points;

        private class PointComparer : IComparer<Point>
        {
            public static readonly PointComparer Instance = new PointComparer();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare(Point o1, Point o2)
            {
                // X values differing by at most Epsilon (0.001 by default) compare equal, so a
                // binary search treats them as one point.
                return ValueConverter.CompareValue(o1.X, o2.X);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinearInterpolation()
        {
            points = new List<Point>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinearInterpolation(int capacity)
        {
            points = new List<Point>(capacity);
        }

        protected List<Point> Points
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return points;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(double x, double fx)
        {
            Point point = new Point(x, fx);
            int index = points.BinarySearch(point, PointComparer.Instance);
            // A hit, including an X within Epsilon of a stored one, replaces that point along with
            // its X. A miss returns the bitwise complement of the insertion index, which ~ turns
            // back so the order is kept.
            if (index < 0)
            {
                points.Insert(~index, point);
            }
            else
            {
                points[index] = point;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Get(double x, out double fx)
        {
            int index;

            fx = 0;

            if (points.Count == 0)
            {
                return false;
            }

            // The comparer looks only at X, so the probe's Y does not matter.
            Point point0 = new Point(x, 0);
            index = points.BinarySearch(point0, PointComparer.Instance);

            if (index >= 0)
            {                
                fx = points[index].Y;
            }
            else
            {
                Point pint1;
                Point pint2;
                double denom;
                // n is the index of the first point with a larger X; points at X 0 and 10 with x =
                // 4 give n = 1.
                int n = ~index;

                // Below the first point or above the last, the nearest end value is returned
                // unchanged, with no extrapolation.
                if (n == 0)
                {
                    fx = points[0].Y;
                }
                else if (n == points.Count)
                {
                    fx = points[n - 1].Y;
                }
                else
                {
                    pint1 = points[n - 1];
                    pint2 = points[n];
                    denom = pint2.X - pint1.X;

                    // With (0,0) and (10,20), x = 4 gives 0 + 4*20/10 = 8. A zero spacing returns
                    // the lower point's Y instead of dividing by zero.
                    fx = denom == 0 ?
                        pint1.Y :
                        pint1.Y + (x - pint1.X) * (pint2.Y - pint1.Y) / denom;
                }
            }

            return true;
        }
    }

    public class LinearExtrapolation : LinearInterpolation
    {
        /// <summary>
        /// Invoked whenever Get returns an extrapolated value; null means no notification.
        /// </summary>
        private Action onExtrapolate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinearExtrapolation()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinearExtrapolation(Action onExtrapolate)
        {
            this.onExtrapolate = onExtrapolate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Get(double x, out double fx)
        {
            List<Point> points = Points;

            // A slope needs at least two points; with fewer, the base class clamps or returns
            // false.
            if (points.Count > 1)
            { 
                if (x < points[0].X)
                {
                    double denom = points[1].X - points[0].X;
                    double numer;

                    if (denom != 0)
                    {
                        numer = points[1].Y - points[0].Y;

                        // Extends the first segment's line; (0,0),(10,20) with x = -5 gives 0 +
                        // (-5)*20/10 = -10.
                        fx = points[0].Y + (x - points[0].X) * numer / denom;

                        if (onExtrapolate != null)
                        {
                            onExtrapolate.Invoke();
                        }

                        return true;
                    }
                }

                if (x > points[points.Count - 1].X)
                {
                    double denom = points[points.Count - 1].X - points[points.Count - 2].X;
                    double numer;

                    if (denom != 0)
                    {
                        numer = points[points.Count - 1].Y - points[points.Count - 2].Y;

                        // Extends the last segment's line from its second-to-last point;
                        // (0,0),(10,20) with x = 15 gives 0 + 15*20/10 = 30.
                        fx = points[points.Count - 2].Y + (x - points[points.Count - 2].X) * numer / denom;

                        if (onExtrapolate != null)
                        {
                            onExtrapolate.Invoke();
                        }

                        return true;
                    }
                }
            }

            // Reached inside the table, with fewer than two points, or when an end segment has
            // zero width; the base class clamps or interpolates, and the callback is not invoked.
            return base.Get(x, out fx);
        }

    }
}
