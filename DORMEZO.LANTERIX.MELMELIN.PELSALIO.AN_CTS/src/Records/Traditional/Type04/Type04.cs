/*
 * Parses and tests a binary record type 4 that holds a fingerprint image. Refine cuts the byte
 * array into fields at fixed offsets: 4 bytes for field 1, then one byte each for fields 2 and 3,
 * six one-byte field 4 entries, one byte for field 5, two bytes each for fields 6 and 7, one byte
 * for field 8, and all remaining bytes as field 9. Test decodes the image from field 9 before the
 * inherited and record-level checks run. It then compares field 9's length with the length in
 * field 1 and checks fields 6, 7 and 8 against the decoded image.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04
{
    /// <summary>
    /// These XmlInclude entries list the field and description types that XmlSerializer must know
    /// to handle this record's fields.
    /// </summary>
    [XmlInclude(typeof(Field_04_008_An2011))]
    [XmlInclude(typeof(Info_04_009_DATA_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    [XmlInclude(typeof(Info_04_003_IMP_2011))]
    [XmlInclude(typeof(Info_04_004_FGP_2011))]
    [XmlInclude(typeof(Info_04_005_ISR_2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011_Binary))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011_Binary))]
    public class Type04 : BinaryRecord
    {
        /// <summary>
        /// XmlIgnore leaves this tester object out of the XML form of the record.
        /// </summary>
        [XmlIgnore]
        public FieldLevelTests FieldLevelTests = new FieldLevelTests();

        public Type04()
        {
            Description = "High-resolution grayscale fingerprint image";
            RecordType = 4;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Description and RecordType = 4 are set
        /// before Data is assigned.
        /// </summary>
        public Type04(byte[] input) : this()
        {
            Data = input;
        }

        /// <summary>
        /// Each field is added only if its full length still fits in the input, so a short array
        /// yields only the leading fields and never reads past the end. start and position advance
        /// together and always hold the same offset.
        /// </summary>
        protected override void Refine(byte[] data = null)
        {
            // Uses the bytes passed in when given, and otherwise the record's own Data.
            byte[] source = data ?? Data;
            // Field 1 covers bytes 0 to 3, so the first length is 4.
            uint start = 0, position = 0, length = 4;

            if (position + length > source.Length)
                return;
            BinaryField field001 = new BinaryField(source, start, length,
                new Info_XX_001_LEN_2011_Binary(RecordType, "19"));
            Fields.Add(field001);
            start = start + length;
            position = position + length;

            length = 1;
            if (position + length > source.Length)
                return;
            Fields.Add(new BinaryField(source, start, length,
               new Info_XX_002_IDC_2011_Binary(RecordType)));
            start = start + length;
            position = position + length;
            
            length = 1;
            if (position + length > source.Length)
                return;
            Fields.Add(new BinaryField(source, start, length,
               new Info_04_003_IMP_2011()));
            start = start + length;
            position = position + length;

            length = 1;
            // Field 4 occurs six times, one byte each, at offsets 6 to 11. Field004Occurrence
            // later expects this count of six.
            for (int i = 0; i < 6; i++)
            {
                if (position + length > source.Length)
                    return;
                Fields.Add(new BinaryField(source, start, length,
                    new Info_04_004_FGP_2011()));
                start = start + length;
                position = position + length;
            }

            length = 1;
            if (position + length > source.Length)
                return;
            Fields.Add(new BinaryField(source, start, length,
                new Info_04_005_ISR_2011()));
            start = start + length;
            position = position + length;

            // Fields 6 and 7 take two bytes each, at offsets 13 to 14 and 15 to 16.
            length = 2;
            if (position + length > source.Length)
                return;
            Fields.Add(new BinaryField(source, start, length,
                new Info_XX_006_HLL_2011_Binary(RecordType)));
            start = start + length;
            position = position + length;

            length = 2;
            if (position + length > source.Length)
                return;
            Fields.Add(new BinaryField(source, start, length,
                new Info_XX_007_VLL_2011_Binary(RecordType)));
            start = start + length;
            position = position + length;

            length = 1;
            if (position + length > source.Length)
                return;
            // Field 8 is built from the source and offset alone and takes the single byte at
            // offset 17; the next step advances by the length of 1 set above.
            Fields.Add(new Field_04_008_An2011(source, start));
            start = start + length;
            position = position + length;

            // The fixed header ends at offset 18, so field 9 is added only if at least one byte
            // follows it.
            if (position >= source.Length)
                return;
            // Field 9 runs from offset 18 to the end: a 100-byte input gives 82 bytes. The length
            // is always at least 1 here, because the return above removes inputs of 18 bytes or
            // fewer.
            length = (uint) (source.Length - 18 >= 0 ? source.Length - 18 : 0);
            Fields.Add(new BinaryField(source, start, length,
                new Info_04_009_DATA_2011()));
        }

        public override void Test()
        {
            // If field 9 is absent, an empty array is passed on, so format detection and image
            // decoding still run, with no bytes.
            BinaryField field009 = (BinaryField) GetFirstOccurrenceByNumber(9);
            byte[] imageData = field009 == null ? new byte[0] : field009.Data;
            // ImageFormat and FormattedImage are set before base.Test() and the image checks
            // below, so they reflect this record's field 9 when those run.
            ImageFormat = Image.GetImageFormat(imageData);
            FormattedImage = Image.GetImage(imageData, ImageFormat);
            base.Test();

            // Checks that the record header agrees with the record length, then that fields 1 and
            // 2 hold the first two positions.
            Results.Add(TraditionalCts.RecordLevelTester.BinaryRecordHeaderEqLength(this));
            Results.Add(TraditionalCts.RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
            TraditionalCts.RecordLevelTester.Field002Exists(this);
            Results.Add(TraditionalCts.RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
            CommonFieldsNotPresent();
            MandatoryFields();
            FieldOccurrences();
            Field004Occurrence();
            ByteCount4_009();
            // Takes fields 8, 6 and 7 with image field 9. The metadata checks then pair 6 with
            // width, 7 with height and 8 with compression against the image in field 9.
            TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(this, 8, 6, 7, 9, true);
            // Validates the image format found in field 9.
            TraditionalCts.FieldLevelTester.ImageFormatValid(this, 9, true);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 9, true);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 9, true);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 8, 9, true);
        }

        /// <summary>
        /// All nine fields are required in a type 4 record. The method is virtual, so a derived
        /// record can change the list.
        /// </summary>
        protected virtual void MandatoryFields()
        {
            List<uint> mandatoryFields = new List<uint> { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields);
        }

        protected virtual void FieldOccurrences()
        {
            // Fields 1 to 3 and 5 to 9 have fixed occurrences. Field 4 is left out because it
            // repeats six times and is checked in Field004Occurrence.
            List<uint> fieldsWithFixedOccurrences = ListUtilities.GetListFromRange(1, 3);
            fieldsWithFixedOccurrences.AddRange(ListUtilities.GetListFromRange(5, 9));
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, null, fieldsWithFixedOccurrences);
        }

        /// <summary>
        /// Adds one result for each of fields 995 to 999, named by record type; for record type 4
        /// the first is "Type4-Field995NotPresent".
        /// </summary>
        protected virtual void CommonFieldsNotPresent()
        {
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(
                            BinaryFields, 995, String.Format("Type{0}-Field995NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(
                            BinaryFields, 996, String.Format("Type{0}-Field996NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(
                            BinaryFields, 997, String.Format("Type{0}-Field997NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(
                            BinaryFields, 998, String.Format("Type{0}-Field998NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(
                            BinaryFields, 999, String.Format("Type{0}-Field999NotPresent", RecordType)));
        }

        private void Field004Occurrence()
        {
            // Requires exactly six occurrences of field 4. The outcome and message are re-recorded
            // at Information level under the name "Type4-Field004Occurrence".
            Result result = TraditionalCts.RecordLevelTester.FieldOccurrenceEquals(this, 4, 6);
            Results.Add(new Result(eLevel.Information,"Type4-Field004Occurrence",
                                   result.Results, result.Message));
        }

        /// <summary>
        /// Checks that field 9's byte count equals the value in field 1 minus 18, which is the size
        /// of the fixed header. For example, a field 1 value of 1018 expects 1000 image bytes.
        /// Results are attached to field 9, not to the record.
        /// </summary>
        public void ByteCount4_009()
        {
            BinaryField field_4_001 = (BinaryField)GetFirstOccurrenceByNumber(1);
            BinaryField field_4_009 = (BinaryField)GetFirstOccurrenceByNumber(9);

            // Nothing is tested unless both the length field and the image field exist.
            if (field_4_001 == null || field_4_009 == null)
                return;
            
            uint value;
            if (ByteUtilities.UnsignedValue(field_4_001.Data, out value) == false)
                field_4_009.Results.Add(new Result(eLevel.Warning, "4.009-ByteCount", eResult.Passed,
                    String.Format("4.001 Value Present ({0}) Is Not A Positive Integer, Cannot Test Byte Count.",
                                  Hex.NiceHexString(field_4_001.Data))));

            // Values below 19 stop the check, because the expected count would be zero, or value -
            // 18 would wrap around as a uint.
            if (value < 19)
                return;

            // The message states the actual length of field 9 next to the value from field 1.
            string actualValue = String.Format("{0} Equals Field 4.001 Value ({1}) Minus 18.", field_4_009.Data.Length, value);
            eResult result = TraditionalCts.FieldLevelTester.CharCountEquals(field_4_009, value - 18).Results;
            field_4_009.Results.Add(new Result(eLevel.Warning, "4.009-ByteCount", result, actualValue));
        }
    }
}
