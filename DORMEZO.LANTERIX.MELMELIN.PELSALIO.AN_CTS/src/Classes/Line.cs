using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes
{
    public class Line
    {
        #region "Member Variables"

        private Point _p1;
        private Point _p2;

        #endregion

        #region "Constructors"

        public Line()
        {            
        }

        public Line(Point p1, Point p2)
        {
            Point1 = p1;
            Point2 = p2;
        }

        #endregion

        #region "Properties"

        public double? Slope
        {
            get
            {
                if (Point1.Equals(Point2)) return null;
                // Subtracting as long keeps the difference of two large integer coordinates from
                // overflowing. Slope is null for vertical and zero-length lines.
                var deltaY = ((long)Point2.Y - Point1.Y);
                var deltaX = ((long)Point2.X - Point1.X);
                return deltaX == 0 ? null : (double?)((double)deltaY/ deltaX);
            }
            
        }

        public double? InterceptY
        {
            get
            {
                if (Point1.Equals(Point2)) return null;
                if (!Slope.HasValue) return null;
                var Py = Point1.Y;
                var Px = Point1.X;
                // b = y - m*x. For (1,3)-(2,5), slope 2 gives 3 - 2 = 1.
                return Py - ((Slope)*Px);
            }
            
        }

        public double? InterceptX
        {
            get
            {
                if (Point1.Equals(Point2)) return null;
                // A vertical line crosses the X axis at its constant X, and a horizontal one gives
                // null. Otherwise x = -b/m, e.g. -1/2 = -0.5.
                if (!Slope.HasValue) return Point1.X;
                if (Slope == 0 && Slope.HasValue) return null;
                return (-1*InterceptY)/Slope;
            }
        }

        public Point Point1
        {
            get { return _p1; }
            private set { _p1 = value; }
        }

        public Point Point2
        {
            get { return _p2; }
            private set { _p2 = value; }
        }

        #endregion

        #region "Methods"

        public bool Equals(Line ln)
        {
            if (Point1.Equals(Point2))
                return Point1.Equals(ln.Point1) && Point2.Equals(ln.Point2);
            // Compares the infinite lines, not the segments: (0,0)-(1,1) equals (5,5)-(9,9). Both
            // points of ln must lie exactly on this line, which also covers vertical lines.
            return (!ln.Point1.Equals(ln.Point2) && Cross(Point1, Point2, ln.Point1) == 0 &&
                    Cross(Point1, Point2, ln.Point2) == 0);
        }

        private static decimal Cross(Point a, Point b, Point c)
        {
            return ((decimal)b.X - a.X)*((decimal)c.Y - a.Y) - ((decimal)b.Y - a.Y)*((decimal)c.X - a.X);
        }

        public bool Parallel(Line ln)
        {
            if (Point1.Equals(Point2)) return false;
            return (Slope == ln.Slope);
        }

        public bool ParallelAndNotEqual(Line ln)
        {
            if (Point1.Equals(Point2)) return false;
            return Parallel(ln) && !Equals(ln);
        }

        public bool Intersects(Line ln)
        {
            if (Point1.Equals(Point2)) return false;
            // Tests infinite lines only; segment bounds are checked in SegmentIntersects.
            return ((!Parallel(ln)) || (Equals(ln)));
        }

        /// <summary>
        /// Determines if two lines intersect in a segment of the line
        /// </summary>
        /// <param name="ln">The second line in the intersection comparison</param>
        /// <param name="excludeCommonEndPoints">Indicates if any common end points should exclude them from an intersection (i.e. <0,0> <0, 4> and <0, 0>, <2,2> would normally intersect using the other methods of this class, but may be desired to not intersect since the intersect is only on the endpoints)</param>
        public bool SegmentIntersects(Line ln, bool excludeCommonEndPoints = true)
        {
            if (Point1.Equals(Point2)) return false;
            if (!Intersects(ln)) return false;

            //See if shared end points of lines intersect
            if (Equals(ln))
            {
                // Collinear segments overlap unless both ends of this segment lie strictly on one
                // side of both ends of the other. Y is compared for vertical lines because every X
                // is equal there. Segments that only touch at a shared end point return true here,
                // before the end point exclusion below is reached.
                if (Slope == null)
                {
                    //Vertical Line
                    bool case1 = ((Point1.Y < ln.Point1.Y) && (Point1.Y < ln.Point2.Y) &&
                                           (Point2.Y < ln.Point1.Y) && (Point2.Y < ln.Point2.Y));
                    bool case2 = ((Point1.Y > ln.Point1.Y) && (Point1.Y > ln.Point2.Y) &&
                                           (Point2.Y > ln.Point1.Y) && (Point2.Y > ln.Point2.Y));
                    return (!case1 && !case2);
                }
                else
                {
                    //Any other Line
                    bool case1 = ((Point1.X < ln.Point1.X) && (Point1.X < ln.Point2.X) &&
                                           (Point2.X < ln.Point1.X) && (Point2.X < ln.Point2.X));
                    bool case2 = ((Point1.X > ln.Point1.X) && (Point1.X > ln.Point2.X) &&
                                           (Point2.X > ln.Point1.X) && (Point2.X > ln.Point2.X));
                    return (!case1 && !case2);                   
                }                
            }

            //Get Intersection
            double? Px = null;
            double? Py = null;

            if (Slope == null)
            {
                //This Line is a Vertical Line
                Px = Point1.X;
                // ln cannot be vertical here. Two distinct vertical lines were rejected as
                // parallel, and two identical ones returned from the collinear branch.
                Py = (Px*ln.Slope) + ln.InterceptY;
            }
            else if (ln.Slope == null)
            {
                //Second Line is Vertical Line
                Px = ln.Point1.X;
                Py = (Px*Slope) + InterceptY;
            }
            else
            {
                // Both slopes have values in this branch. A horizontal line fixes Py to its own Y,
                // and the other line's nonzero slope then gives Px.
                if (Slope == 0 && Slope != null)
                {
                    Py = Point1.Y;
                    if (ln.Slope == null)
                        Px = ln.Point1.X; //Second Line is Vertical Line
                    else
                        Px = (Py - ln.InterceptY)/(ln.Slope);
                }
                else if (ln.Slope == 0 && ln.Slope != null)
                {
                    Py = ln.Point1.Y;
                    if (Slope == null)
                        Px = Point1.X; //This Line is Vertical Line
                    else
                        Px = (Py - InterceptY)/(Slope);
                }
                else
                {
                    //Algebraically Solve for Px (multiple Py items)
                    Px = ((InterceptY - ln.InterceptY)/(ln.Slope - Slope));
                    //Algebraically Solve for Py (single Px item)
                    Py = (Px*Slope) + InterceptY;
                }
            }

            //Return indicator on if intersection occurred on line segments
            
            //Exclude common end points
            if (excludeCommonEndPoints)
            {
                // Drops the hit only when the intersection is exactly an end point both segments
                // share. For example, (0,0)-(0,4) and (0,0)-(2,2) meet at (0,0) and return false.
                if ((Px == Point1.X && Py == Point1.Y) &&
                    (Point1.Equals(ln.Point1) || Point1.Equals(ln.Point2)))
                    return false;
                if ((Px == Point2.X && Py == Point2.Y) &&
                    (Point2.Equals(ln.Point1) || Point2.Equals(ln.Point2)))
                    return false;
            }

            // The computed point lies on both infinite lines, so being inside both segments'
            // bounding boxes means it lies on both segments. A null coordinate fails every
            // comparison, which yields false.
            return (((Px >= Math.Min(Point1.X, Point2.X)) && Px != null) &&
                    ((Px <= Math.Max(Point1.X, Point2.X)) && Px != null) &&
                    ((Py >= Math.Min(Point1.Y, Point2.Y)) && Py != null) &&
                    ((Py <= Math.Max(Point1.Y, Point2.Y)) && Py != null) &&
                    ((Px >= Math.Min(ln.Point1.X, ln.Point2.X)) && Px != null) &&
                    ((Px <= Math.Max(ln.Point1.X, ln.Point2.X)) && Px != null) &&
                    ((Py >= Math.Min(ln.Point1.Y, ln.Point2.Y)) && Py != null) &&
                    ((Py <= Math.Max(ln.Point1.Y, ln.Point2.Y)) && Py != null));
        }

        #endregion
    }
}
