namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    /// <summary>
    /// Contains the image metadata read from a record.
    /// </summary>
    public struct MetaDataFromRecord
    {
        /// <summary>Initializes a new instance of the <see cref="MetaDataFromRecord" /> struct.</summary>
        public MetaDataFromRecord(uint height, uint width, uint horizontalPixelDensity, uint verticalPixelDensity, uint scaleUnits)
        {
            // Width comes before height in the parameter list but height is the first argument;
            // callers must pass height first.
            Height = height;
            HorizontalPixelDensity = horizontalPixelDensity;
            ScaleUnits = scaleUnits;
            VerticalPixelDensity = verticalPixelDensity;
            // Every value is an unsigned count or code, and none is checked here, so zero is kept
            // as given.
            Width = width;
        }

		/// <summary>Gets or sets the height.</summary>
		public uint Height { get; set; }

        /// <summary>Gets or sets the horizontal pixel density.</summary>
        public uint HorizontalPixelDensity { get; set; }

        /// <summary>Gets or sets the scale units.</summary>
        public uint ScaleUnits { get; set; }

        /// <summary>Gets or sets the vertical pixel density.</summary>
        public uint VerticalPixelDensity { get; set; }

        /// <summary>Gets or sets the width.</summary>
        public uint Width { get; set; }
	}
}
