/*
 * Holds a grid position as two unsigned coordinates; Equals compares X and Y by value and is what
 * Line uses to spot coinciding points.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.Point
{
	public class Point
	{
		#region Constructors and Destructors

		public Point() { }
		public Point(
			uint horizontal,
			uint vertical)
		{
			this.X = horizontal;
			this.Y = vertical;
		}

		#endregion Constructors and Destructors


		#region Properties

		public uint X { get; set; }

		public uint Y { get; set; }

		#endregion Properties


		public bool Equals(Point p)
		{
			return X == p.X && Y == p.Y;
		}
	}
}
