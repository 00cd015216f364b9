/*
 * Describes the record's general header as a fixed sequence of fields. SetupAvailableFields lists
 * the field types the header can hold. Parse reads the same fields from the byte array in the same
 * order. Test runs the base header tests, then checks that the image resolution is no greater than
 * the scan resolution in each direction. Those two results are attached to the image resolution
 * fields.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004
{
    /// <summary>
    /// These attributes name every header field type, so XmlSerializer can handle them when they
    /// are held as base-typed fields.
    /// </summary>
    [XmlInclude(typeof(ImageResolution_Horiz))]
    [XmlInclude(typeof(ImageAcquisitionLevel))]   
    [XmlInclude(typeof(NumberofFingers_Palms))]
    [XmlInclude(typeof(HeaderReserved))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(RecordLength))]
    [XmlInclude(typeof(CBEFFProductIdentifier))]
    [XmlInclude(typeof(CaptureDeviceID))]
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(ScaleUnits))]
    [XmlInclude(typeof(ScanResolution_Horiz))]
    [XmlInclude(typeof(ScanResolution_Vert))]
    [XmlInclude(typeof(ImageResolution_Vert))]
    [XmlInclude(typeof(PixelDepth))]
    [XmlInclude(typeof(ImageCompressionAlgorithm))]
    public class ANSI_INCITS_381_Header : Header
    {
        #region Members

        #endregion

        #region Accessors

        #endregion

        #region Mutators

        #endregion
		
        #region Public Methods

        /// <summary>
        /// Performs a set of instructions that populates all the available fields.
        /// </summary>
        public override void SetupAvailableFields()
        {
            // Clearing first keeps repeated calls from duplicating entries. The order of additions
            // matches the order Parse reads the fields in.
            this.AvailableFields.Clear();

            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new RecordLength());
            AvailableFields.Add(new CBEFFProductIdentifier());
            AvailableFields.Add(new CaptureDeviceID());
            AvailableFields.Add(new ImageAcquisitionLevel());
            AvailableFields.Add(new NumberofFingers_Palms());
            
            AvailableFields.Add(new ScaleUnits());
            AvailableFields.Add(new ScanResolution_Horiz());
            AvailableFields.Add(new ScanResolution_Vert());

            AvailableFields.Add(new ImageResolution_Horiz());
            AvailableFields.Add(new ImageResolution_Vert());
            
            AvailableFields.Add(new PixelDepth());
            AvailableFields.Add(new ImageCompressionAlgorithm());
            
            AvailableFields.Add(new HeaderReserved());
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Image resolution may not exceed scan resolution. For example, with a scan resolution of
        /// 500, an image resolution of 500 passes and 600 fails at level L2.
        /// </summary>
        private void Horizontal_Resolutions()
        {
            IField scanResolution;
            scanResolution = GetFirstFieldByType(typeof(ScanResolution_Horiz));
            IField imageResolution;
            imageResolution = GetFirstFieldByType(typeof(ImageResolution_Horiz));
            imageResolution.Results.Add(AssertTest.LessThanEqual(eLevel.L2, "Assertion 11.1: Image Resolution (Horiz.) vs. Scan Resolution (Horiz.)", imageResolution.NumericValue, scanResolution.NumericValue));
        }

        /// <summary>
        /// Parses the field values from a byte array starting at specified index.
        /// </summary>
        /// <param name="data">Byte array to be parsed.</param>
        /// <param name="index">Index to begin parsing.</param>
        public override void Parse(byte[] data, ulong index)
        {
            // Each field is read at index plus the header's Length at the moment of the call. The
            // order of these calls therefore decides which bytes each field receives, and moving
            // one line shifts every field after it.
            Fields.Add(new FormatIdentifier(data, index + Length));
            Fields.Add(new VersionNumber(data, index + Length));
            Fields.Add(new RecordLength(data, index + Length));
            Fields.Add(new CBEFFProductIdentifier(data, index + Length));
            Fields.Add(new CaptureDeviceID(data, index + Length));
            Fields.Add(new ImageAcquisitionLevel(data, index + Length));
            Fields.Add(new NumberofFingers_Palms(data, index + Length));

            Fields.Add(new ScaleUnits(data, index + Length));
            Fields.Add(new ScanResolution_Horiz(data, index + Length));
            Fields.Add(new ScanResolution_Vert(data, index + Length));
            
            Fields.Add(new ImageResolution_Horiz(data, index + Length));
            Fields.Add(new ImageResolution_Vert(data, index + Length));

            Fields.Add(new PixelDepth(data, index + Length));
            Fields.Add(new ImageCompressionAlgorithm(data, index + Length));

            Fields.Add(new HeaderReserved(data, index + Length));
        }

		public override void AddXmlElements(XDocument doc, XElement root)
		{
		}

		/// <summary>
		/// Runs the tests to check for assertions.
		/// </summary>
		public override void Test()
		{
            // Base tests run first, then the two resolution comparisons; each comparison adds one
            // result to its image resolution field.
            base.Test();	
			Vertical_Resolutions();
            Horizontal_Resolutions();
		}

        /// <summary>
        /// Same check as Horizontal_Resolutions, applied to the vertical pair of fields.
        /// </summary>
        private void Vertical_Resolutions()
        {
            IField scanResolution;
            scanResolution = GetFirstFieldByType(typeof(ScanResolution_Vert));
            IField imageResolution;
            imageResolution = GetFirstFieldByType(typeof(ImageResolution_Vert));
            imageResolution.Results.Add(AssertTest.LessThanEqual(eLevel.L2, "Assertion 12.1: Image Resolution (Vert.) vs. Scan Resolution (Vert.)", imageResolution.NumericValue, scanResolution.NumericValue));
        }
	    #endregion
    }
}
