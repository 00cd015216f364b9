/*
 * Models a record's fixed header as an ordered list of fourteen fields and adds checks that
 * compare fields with each other. SetupAvailableFields lists an empty instance of each field type.
 * Parse builds the same fourteen field types, in the same order, from a byte array. Test runs the
 * base checks first and then compares image resolution with scan resolution on each axis. Those
 * comparisons look fields up by type, so the resolution fields must be present before Test runs.
 * The XmlInclude attributes name each derived field type so XmlSerializer can handle them when it
 * serializes this class.
 */
using System.Xml;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Exceptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005
{    
    /// <summary>
    /// XmlSerializer only handles the derived types listed here. A new field class added to Parse
    /// or SetupAvailableFields needs its own XmlInclude line as well.
    /// </summary>
    [XmlInclude(typeof(NumberOfFingerPalms))]
    [XmlInclude(typeof(ImageCompressionAlgorithm))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(ImageAcquisitionLevel))]
    [XmlInclude(typeof(ImageResolution_Vert))]
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(RecordLength))]
    [XmlInclude(typeof(CaptureDeviceID))]
    [XmlInclude(typeof(PixelDepth))]
    [XmlInclude(typeof(ScaleUnits))]
    [XmlInclude(typeof(ScanResolution_Horiz))]
    [XmlInclude(typeof(ScanResolution_Vert))]
    [XmlInclude(typeof(ImageResolution_Horiz))]
    public class ISO_IEC_19794_4_Header : Header
    {
        // Functional methods
        public override void Test()
        {
            // The base checks run first. The two cross-field checks then add their results to the
            // image-resolution fields, not to the header itself.
            base.Test();

            Horizontal_Resolutions();
            Vertical_Resolutions();
        }

        public override void SetupAvailableFields()
        {
            // The list is cleared first so that calling this method more than once does not add
            // duplicate field entries.
            this.AvailableFields.Clear();

            // The order here matches the order in Parse, so both lists describe the fields in the
            // same sequence.
            this.AvailableFields.Add(new FormatIdentifier());
            this.AvailableFields.Add(new VersionNumber());
            this.AvailableFields.Add(new RecordLength());
            this.AvailableFields.Add(new CaptureDeviceID());
            this.AvailableFields.Add(new ImageAcquisitionLevel());
            this.AvailableFields.Add(new NumberOfFingerPalms());
            this.AvailableFields.Add(new ScaleUnits());
            this.AvailableFields.Add(new ScanResolution_Horiz());
            this.AvailableFields.Add(new ScanResolution_Vert());
            this.AvailableFields.Add(new ImageResolution_Horiz());
            this.AvailableFields.Add(new ImageResolution_Vert());
            this.AvailableFields.Add(new PixelDepth());
            this.AvailableFields.Add(new ImageCompressionAlgorithm());
            this.AvailableFields.Add(new Reserved());
        }

        // Parse
        public override void Parse(byte[] data, ulong index)
        {        
            // Each field reads at index plus the header's Length at the moment that field is
            // built, so the order of these Add calls is the order in which fields are read.
            // Suppose Length equals the byte count of the fields already added. Then
            // FormatIdentifier starts at index, VersionNumber at index+4, RecordLength at index+8
            // and CaptureDeviceID at index+14. All fourteen fields have fixed lengths, and
            // together they span 32 bytes.
            this.Fields.Add(new FormatIdentifier(data, index + this.Length));
            this.Fields.Add(new VersionNumber(data, index + this.Length));
            this.Fields.Add(new RecordLength(data, index + this.Length));
            this.Fields.Add(new CaptureDeviceID(data, index + this.Length));
            this.Fields.Add(new ImageAcquisitionLevel(data, index + this.Length));
            this.Fields.Add(new NumberOfFingerPalms(data, index + this.Length));
            this.Fields.Add(new ScaleUnits(data, index + this.Length));
            this.Fields.Add(new ScanResolution_Horiz(data, index + this.Length));
            this.Fields.Add(new ScanResolution_Vert(data, index + this.Length));
            this.Fields.Add(new ImageResolution_Horiz(data, index + this.Length));
            this.Fields.Add(new ImageResolution_Vert(data, index + this.Length));
            this.Fields.Add(new PixelDepth(data, index + this.Length));
            this.Fields.Add(new ImageCompressionAlgorithm(data, index + this.Length));
            this.Fields.Add(new Reserved(data, index + this.Length));
        }

        public override void AddXmlElements(XmlDocument doc, XmlElement root)
        {
        }

        // Tests
        void Vertical_Resolutions()
        {
            IField x;

            // x is the scan resolution, the upper bound. y is the image resolution that is checked
            // against it.
            x = GetFirstFieldByType(typeof(ScanResolution_Vert));
            IField y = GetFirstFieldByType(typeof(ImageResolution_Vert));
            // The result is added to the image-resolution field, not to the header, and it is
            // raised at INCITS_ANSI level. The image value is passed first. For example, with a
            // scan value of 500, image values of 500 or 250 meet the check and 1000 does not.
            y.Results.Add(AssertTest.LessThanEqual(eLevel.INCITS_ANSI, "Image Resolution (Vert.) vs. Scan Resolution (Vert.)", y.NumericValue, x.NumericValue));
        }

        void Horizontal_Resolutions()
        {
            IField x;

            // This mirrors Vertical_Resolutions on the horizontal axis: the scan resolution bounds
            // the image resolution.
            x = GetFirstFieldByType(typeof(ScanResolution_Horiz));
            IField y = GetFirstFieldByType(typeof(ImageResolution_Horiz));
            // The image value is the left operand. A horizontal image resolution above the
            // horizontal scan resolution gives a failing result on the ImageResolution_Horiz
            // field.
            y.Results.Add(AssertTest.LessThanEqual(eLevel.INCITS_ANSI, "Image Resolution (Horiz.) vs. Scan Resolution (Horiz.)", y.NumericValue, x.NumericValue));
        }
    }
}
