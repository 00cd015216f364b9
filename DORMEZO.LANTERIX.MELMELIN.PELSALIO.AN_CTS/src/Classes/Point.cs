namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes
{
	#region Point
	/// <summary>
	/// Defines a point in an image.
	/// </summary>
	public class Point
	{
		#region Attributes
		/// <summary>
		/// Holds the horizontal axis value.
		/// </summary>
		private uint m_horizontal;

		/// <summary>
		/// Holds the vertical axis value.
		/// </summary>
		private uint m_vertical;
		#endregion Attributes

		#region Properties
		/// <summary>
		/// Gets or sets the horizontal axis value.
		/// </summary>
		public uint X
		{
			get { return m_horizontal; }
			set { m_horizontal = value; }
		}

		/// <summary>
		/// Gets or sets the vertical axis value.
		/// </summary>
		public uint Y
		{
			get { return m_vertical; }
			set { m_vertical = value; }
		}
		#endregion Properties

		#region Constructors
		/// <summary>
		/// Constructor mainly used by XML serialization.
		/// </summary>
		public Point()
		{
		}

		/// <summary>
		/// Constructor for the Point class.
		/// </summary>
		/// <param name="horizontal">The horizontal axis value.</param>
		/// <param name="vertical">The vertical axis value.</param>
		public Point(uint horizontal, uint vertical)
		{
			// Values are stored unchecked, so any uint, including 0, is accepted for either axis.
			this.X = horizontal;
			this.Y = vertical;
		}
		#endregion Constructors

		#region Equals
		/// <summary>
		/// Overload of the Equals Method. Determines if two Point (this and provided Point) are equal.
		/// </summary>
		/// <param name="p">The provided Point.</param>
		/// <returns>True, if the provided Point is equal to this Point. False, otherwise.</returns>
		public bool Equals(Point p)
		{
			// Two points are equal only when both X and Y match. p must not be null, since it is
			// dereferenced directly. This overload applies only to arguments typed as Point.
			return (this.X == p.X && this.Y == p.Y);
		}
		#endregion Equals
	}
	#endregion Point
}
