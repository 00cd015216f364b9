using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type08;
using System.Xml.Serialization;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08
{
    /// <summary>
    /// General representation of an ANSI/PELSALIO record.
    /// </summary>
    [XmlInclude(typeof(Info_08_003_SIG_2011))]
    [XmlInclude(typeof(Info_08_005_ISR_2011))]
    [XmlInclude(typeof(Info_08_007_VLL_2011))]
    [XmlInclude(typeof(Info_08_004_SRT_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    [XmlInclude(typeof(Info_08_006_HLL_2011))]
    [XmlInclude(typeof(Info_08_008_DATA_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    public class Type08 : BinaryRecord
    {
        [XmlIgnore]
        public FieldLevelTests FieldLevelTests = new FieldLevelTests();

        /// <summary>
        /// Constructor
        /// </summary>
        public Type08()
        {
            Description = "Signature image";
            RecordType = 8;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="input"></param>
        public Type08(byte[] input) : this() { Data = input; }

        /// <summary>
        /// Reports header length, field occurrences, mandatory fields, common fields and image
        /// size for this type.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.RecordLevelTester.BinaryRecordHeaderEqLength(this));
            FieldOccurrences();
            MandatoryFields();
            CommonFieldsNotPresent();
            AddTestImageUncompressedLength();
        }
        /// <summary>
        /// Looks up fields by number: 4 is compression (SRT), 6 is HLL, 7 is VLL and 8 is DATA.
        /// Only the first occurrence of each is used.
        /// </summary>
        protected virtual void AddTestImageUncompressedLength()
        {
            string testName = TestNameFormat("Image-Uncompressed-Length");

            // A field that is missing or whose type does not implement IHasValueDescription
            // becomes null here, which leads to an UNABLE_TO_TEST result.
            IHasValueDescription compression = GetFirstOccurrenceByNumber<TraditionalField>(4) as IHasValueDescription;
            IHasValueDescription height = GetFirstOccurrenceByNumber<TraditionalField>(6) as IHasValueDescription;
            IHasValueDescription width = GetFirstOccurrenceByNumber<TraditionalField>(7) as IHasValueDescription;
            IHasValueDescription data = GetFirstOccurrenceByNumber<TraditionalField>(8) as IHasValueDescription;

            // Throwaway instances used only for their titles and mnemonics in the result text.
            Info_08_006_HLL_2011 sampleHeight = new Info_08_006_HLL_2011();
            Info_08_007_VLL_2011 sampleWidth = new Info_08_007_VLL_2011();
            Info_08_008_DATA_2011 sampleData = new Info_08_008_DATA_2011();
            Info_08_004_SRT_2011 sampleCompression = new Info_08_004_SRT_2011();
            string reason = "If the value of {0} is 0 (incompressed), then the length of the image data in {1} must be equal to {2}*{3}/8, since the image is packed at eight pixels per byte.";
            StringBuilder comment = new StringBuilder(String.Format(reason, sampleCompression.TestTitle(), sampleData.TestTitle(), sampleHeight.TestTitle(), sampleWidth.TestTitle()));

            //Handle case of a missing piece
            if (compression == null ||
                width == null ||
                height == null ||
                data == null)
            {
                comment.Append(" One or more mandatory fields is missing, so this test cannot be performed.");
                Results.Add(new Result(
                    eLevel.L1,
                    testName,
                    eResult.Message,
                    comment.ToString()));
                return;
            }

            string stringCompression = compression.GetValueString(false);

            // The parse success flag is discarded, so an unparsable width or height goes into the
            // arithmetic as whatever value the out parameter receives.
            width.GetValueUint(out uint widthValue, false);
            height.GetValueUint(out uint heightValue, false);
            uint lengthOfData = data.GetValueLength(false);

            comment.Append(
                String.Format("Full results: {0} value is {1}, the length of {2} is {3}, {4} value is {5}, and {6} value is {7}.",
                sampleCompression.Mnemonic,
                stringCompression,
                sampleData.Mnemonic,
                lengthOfData,
                sampleHeight.Mnemonic,
                heightValue,
                sampleWidth.Mnemonic,
                widthValue
                ));

            //Check Compression...
            eResult testResult;
            //This test is only applicable to uncompressed images
            if (stringCompression == "0")
            {
                //This test is dependent upon the image being packed at 8 pixels per byte
                uint totalPixels = widthValue * heightValue;
                // Both conditions must hold: the pixel count must divide evenly into bytes, and
                // the byte count must match. For example, 100×80 = 8,000 pixels requires exactly
                // 1,000 DATA bytes, while 10×10 = 100 pixels always fails because 100 % 8 ≠ 0.
                bool pixelPackingIs8 = totalPixels % 8 == 0;
                // The product is computed in uint and wraps silently above 4,294,967,295.
                bool isExpectedSize = ((totalPixels / 8) == lengthOfData);
                testResult = pixelPackingIs8 && isExpectedSize ? eResult.Ok : eResult.Error;
            }
            //Otherwise we just pass
            else
            {
                // Compressed images have no size rule in this test, so any non-"0" compression
                // value passes.
                testResult = eResult.Ok;

            }
            Results.Add(new Result(
                eLevel.L1,
                testName,
                testResult,
                comment.ToString()));
        }
        protected virtual void CommonFieldsNotPresent()
        {
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 995, String.Format("Type{0}-Field995NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 996, String.Format("Type{0}-Field996NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 997, String.Format("Type{0}-Field997NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 998, String.Format("Type{0}-Field998NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 999, String.Format("Type{0}-Field999NotPresent", RecordType)));
        }

        protected virtual void FieldOccurrences()
        {
            // The range covers fields 1 to 8 inclusive, which is every field Refine can produce.
            List<uint> rangeOfFields = ListUtilities.GetListFromRange(1, 8);
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, null, rangeOfFields, null);
        }

        protected virtual void MandatoryFields()
        {
            // Field 6 (HLL) is absent from this list even though the size test relies on it.
            List<uint> mandatoryFields = new List<uint>() { 1, 2, 3, 4, 5, 7, 8 };
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields);
        }

        /// <summary>
        /// Fixed layout: LEN 4, IDC 1, SIG 1, SRT 1, ISR 1, HLL 2, VLL 2, then DATA, for a 12-byte
        /// header. Fields are appended in this order, and a short buffer simply ends parsing after
        /// the last complete field.
        /// </summary>
        protected override void Refine(byte[] data = null)
        {
            byte[] bytes = data != null ? data : base.Data;

            uint relFieldStart = 0;
            uint startAbsField = 0;
            uint lengthOfField = 4;
            //read first four bytes as LEN
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            BinaryField lenField = new BinaryField(bytes, relFieldStart, lengthOfField, new Info_XX_001_LEN_2011_Binary(RecordType, "13"));
            Fields.Add(lenField);
            //shift index past LEN
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            lengthOfField = 1;
            //NOTE: Added protection against running off the end of the array
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            //read idc field as IDC
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_XX_002_IDC_2011_Binary(RecordType)));
            //shift index past IDC
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            //read next byte as SIG
            lengthOfField = 1;
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_08_003_SIG_2011()));
            //shift index past SIG
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            lengthOfField = 1;
            //NOTE: Added protection against running off the end of the array
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            //read next byte as SRT
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_08_004_SRT_2011()));
            //shift index past SRT
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            lengthOfField = 1;
            //NOTE: Added protection against running off the end of the array
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            //read next byte as ISR
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_08_005_ISR_2011()));
            //shift index past ISR
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            lengthOfField = 2;
            //NOTE: Added protection against running off the end of the array
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            //read next two bytes as HLL
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_08_006_HLL_2011()));
            //shift index past HLL
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            lengthOfField = 2;
            //NOTE: Added protection against running off the end of the array
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            //read next two bytes as VLL
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_08_007_VLL_2011()));
            //shift index past VLL
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            //read prepare to handoff to DATA
            if (startAbsField >= bytes.Length)
            {
                return;//We're done
            }
            //Get the size of the remaining array
            int change = (bytes.Length - 12);
            //If the length would result in a negative number, we just put it to zero
            lengthOfField = change >= 0 ? (uint)change : 0;
            //read remainder as data 
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_08_008_DATA_2011()));
        }
    }
}
