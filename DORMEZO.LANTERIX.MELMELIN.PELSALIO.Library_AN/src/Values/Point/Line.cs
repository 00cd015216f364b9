/*
 * Represents a straight line through two grid points and derives its slope and intercepts. The
 * relation tests build on one another: Parallel compares slopes, Equals checks exact collinearity,
 * Intersects combines them, and SegmentIntersects uses all three to decide whether the two bounded
 * segments meet. Lines whose two points coincide have no slope and intersect nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.Point
{
	public class Line
	{
		#region Constructors and Destructors

		public Line() { }
		public Line(
			Point p1,
			Point p2)
		{
			Point1 = p1;
			Point2 = p2;
		}

		#endregion Constructors and Destructors


		#region Properties
		public double? InterceptX
		{
			get
			{
				// Vertical lines cross at their own X and horizontal ones give null; otherwise x =
				// -b/m, e.g. (1,3),(3,7): m = 2, b = 1, x = -0.5.
				if (Point1.Equals(Point2))
					return null;

				if (Slope == null)
					return Point1.X;
				if (Slope == 0)
					return null;

				return -1 * InterceptY / Slope;
			}
		}
		public double? InterceptY
		{
			get
			{
				if (Point1.Equals(Point2))
					return null;

				if (Slope == null)
					return null;

				// b = y1 - m*x1; for (1,3) with slope 2 this is 1.
				double p1Y = Point1.Y;
				double? Slope_Point1_X = Slope * Point1.X;

				return p1Y - Slope_Point1_X;
			}
		}
		public Point Point1 { get; private set; }

		public Point Point2 { get; private set; }

		public double? Slope
		{
			get
			{
				double? result;

				if (Point1.Equals(Point2))
					return null;

				// Subtracting as long keeps a negative difference from wrapping as uint would:
				// (5,0) to (3,4) gives -2 and 4, so slope -2.
				long deltaY = (long)Point2.Y - (long)Point1.Y;
				long deltaX = (long)Point2.X - (long)Point1.X;
				if (deltaX == 0)
					return null;

				result = (double)deltaY / (double)deltaX;

				return result;
			}
		}

		#endregion


		#region Actions

		public bool Equals(Line ln)
		{
			if (Point1.Equals(Point2))
				return
					Point1.Equals(ln.Point1) &&
					Point2.Equals(ln.Point2);

			// Both points of ln must lie exactly on this line; rounded intercepts would make
			// collinear lines with a non-integer slope look unequal.
			bool result =
				!ln.Point1.Equals(ln.Point2) &&
				Cross(Point1, Point2, ln.Point1) == 0 &&
				Cross(Point1, Point2, ln.Point2) == 0;

			return result;
		}
		/// <summary>
		/// Signed area of triangle abc in exact decimal; zero means c lies on line ab, e.g.
		/// (0,0),(2,1),(4,2): 2*2 - 1*4 = 0.
		/// </summary>
		private static decimal Cross(Point a, Point b, Point c)
		{
			return ((decimal)b.X - a.X) * ((decimal)c.Y - a.Y) - ((decimal)b.Y - a.Y) * ((decimal)c.X - a.X);
		}
		public bool Intersects(Line ln)
		{
			if (Point1.Equals(Point2))
				return false;

			return Equals(ln) || !Parallel(ln);
		}
		public bool Parallel(Line ln)
		{
			if (Point1.Equals(Point2))
				return false;

			// Two vertical lines both have null slopes, which compare equal, so they count as
			// parallel.
			return Slope == ln.Slope;
		}
		public bool ParallelAndNotEqual(Line ln)
		{
			if (Point1.Equals(Point2))
				return false;

			return Parallel(ln) && !Equals(ln);
		}
		public bool SegmentIntersects(Line ln, bool excludeCommonEndPoints = true)
		{
			if (Point1.Equals(Point2))
				return false;

			if (!Intersects(ln))
				return false;

			double? intX, intY;
			// Collinear segments overlap unless both points of this one lie strictly beyond both
			// points of ln along Y (when vertical) or along X.
			if (Equals(ln))
			{
				if (Slope == null)
				{
					bool allYLess = Point1.Y < ln.Point1.Y && Point1.Y < ln.Point2.Y && Point2.Y < ln.Point1.Y && Point2.Y < ln.Point2.Y;
					bool allYGreater = Point1.Y > ln.Point1.Y && Point1.Y > ln.Point2.Y && Point2.Y > ln.Point1.Y && Point2.Y > ln.Point2.Y;
					return !allYLess && !allYGreater;
				}

				bool allXLess = Point1.X < ln.Point1.X && Point1.X < ln.Point2.X && Point2.X < ln.Point1.X && Point2.X < ln.Point2.X;
				bool allXGreater = Point1.X > ln.Point1.X && Point1.X > ln.Point2.X && Point2.X > ln.Point1.X && Point2.X > ln.Point2.X;
				return !allXLess && !allXGreater;
			}

			// Lines reaching here are not parallel, so at most one is vertical and the slopes
			// differ, which keeps the general division below nonzero.
			if (Slope == null)
			{
				intX = Point1.X;
				intY = (intX * ln.Slope) + ln.InterceptY;
			}
			else if (ln.Slope == null)
			{
				intX = ln.Point1.X;
				intY = (intX * Slope) + InterceptY;
			}
			else if (Slope == 0)
			{
				intY = Point1.Y;
				if (ln.Slope == null)
					intX = ln.Point1.X;
				else
					intX = (intY - ln.InterceptY) / ln.Slope;
			}
			else if (ln.Slope == 0)
			{
				intY = ln.Point1.Y;
				if (Slope == null)
					intX = Point1.X;
				else
					intX = (intY - InterceptY) / Slope;
			}
			else
			{
				//	(1)		y = mx + b
				//	(2)		y = m'x + b'
				//
				//		x = (b - b') / (m' - m)
				//		y = mx + b

				intX = (InterceptY - ln.InterceptY) / (ln.Slope - Slope);
				// For y = 2x + 1 and y = -x + 4: x = (1 - 4) / (-1 - 2) = 1, then y = 3.
				intY = (intX * Slope) + InterceptY;
			}

			// A crossing exactly at an endpoint shared by both segments is not counted.
			if (excludeCommonEndPoints)
			{
				if (intX == Point1.X && intY == Point1.Y)
					if (Point1.Equals(ln.Point1) || Point1.Equals(ln.Point2))
						return false;

				if (intX == Point2.X && intY == Point2.Y)
					if (Point2.Equals(ln.Point1) || Point2.Equals(ln.Point2))
						return false;
			}

			// The crossing point must fall inside the bounding boxes of both segments.
			bool result =
				intX >= Math.Min(Point1.X, Point2.X) && intX <= Math.Max(Point1.X, Point2.X) &&
				intY >= Math.Min(Point1.Y, Point2.Y) && intY <= Math.Max(Point1.Y, Point2.Y) &&
				intX >= Math.Min(ln.Point1.X, ln.Point2.X) && intX <= Math.Max(ln.Point1.X, ln.Point2.X) &&
				intY >= Math.Min(ln.Point1.Y, ln.Point2.Y) && intY <= Math.Max(ln.Point1.Y, ln.Point2.Y);

			return result;
		}

		#endregion Actions
	}
}
