/*
 * Models a type 8 binary record. Refine splits the stored bytes into seven fixed-width header
 * fields totalling 12 bytes, followed by a variable data field. Test checks header length and
 * field positions and the absence of fields 995 to 999. When the field 4 value is "0", it also
 * checks that the data length equals the field 6 by field 7 pixel count at eight pixels per byte.
 * Results go to the shared Results list, mostly via the static TraditionalCts.RecordLevelTester.
 * Type08_An2013 empties the mandatory-field and common-field hooks and sends occurrence checks
 * through the detailed tester.
 */
using System;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08
{
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    [XmlInclude(typeof(Info_08_006_HLL_2011))]
    [XmlInclude(typeof(Info_08_004_SRT_2011))]
    [XmlInclude(typeof(Info_08_005_ISR_2011))]
    [XmlInclude(typeof(Info_08_008_DATA_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    [XmlInclude(typeof(Info_08_007_VLL_2011))]
    [XmlInclude(typeof(Info_08_003_SIG_2011))]
    public class Type08 : BinaryRecord
    {
        /// <summary>
        /// Ignored by XML serialization; Type08_An2013 hides it with a same-named field of a
        /// different type.
        /// </summary>
        [XmlIgnore] public FieldLevelTests FieldLevelTests = new FieldLevelTests();

        public Type08()
        {
            Description = "Signature image";
            RecordType = 8;
        }

        public Type08(byte[] input) : this()
        {
            Data = input;
        }

        /// <summary>
        /// Offsets are: field 1 at 0 (4 bytes); fields 2, 3, 4 and 5 at 4, 5, 6 and 7 (1 byte
        /// each); fields 6 and 7 at 8 and 10 (2 bytes each); data from 12. A truncated buffer stops
        /// after its last whole field. For example, a 9-byte buffer gets fields 1 to 5, because
        /// field 6 would need 10 bytes.
        /// </summary>
        protected override void Refine(byte[] data = null)
        {
            var d = data ?? Data;
            uint cursor = 0, len = 0, length;

            #region Field021
            length = 4;
            if ((len + length) > d.Length) return;
            var field021 = new BinaryField(d, cursor, length,
                new Info_XX_001_LEN_2011_Binary(RecordType, "13"));
            base.Fields.Add(field021);
            cursor += length;
            len += length;
            #endregion
            #region Field022
            length = 1;
            if ((len + length) > d.Length) return;
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_XX_002_IDC_2011_Binary(RecordType)));
            cursor += length;
            len += length;
            #endregion
            #region Field8_003
            length = 1;
            if ((len + length) > d.Length) return;
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_08_003_SIG_2011()));
            cursor += length;
            len += length;
            #endregion
            #region Field8_004
            length = 1;
            if ((len + length) > d.Length) return;
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_08_004_SRT_2011()));
            cursor += length;
            len += length;
            #endregion
            #region Field8_005
            length = 1;
            if ((len + length) > d.Length) return;
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_08_005_ISR_2011()));
            cursor += length;
            len += length;
            #endregion
            #region Field8_006
            length = 2;
            if ((len + length) > d.Length) return;
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_08_006_HLL_2011()));
            cursor += length;
            len += length;
            #endregion
            #region Field8_007
            length = 2;
            if ((len + length) > d.Length) return;
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_08_007_VLL_2011()));
            cursor += length;
            len += length;
            #endregion
            #region Field8_008
            // Here len is 12, so a buffer of exactly 12 bytes ends with no data field. A 62-byte
            // buffer gets data at offset 12 with length 50.
            if (len >= d.Length) return;
            var intDataLen = d.Length - 12;
            length = (uint) (intDataLen < 0 ? 0 : intDataLen);
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_08_008_DATA_2011()));
            #endregion
        }

        /// <summary>
        /// After the base and positional checks, runs the common-field hook, which Type08_An2013
        /// empties, and then the uncompressed-length check.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.RecordLevelTester.BinaryRecordHeaderEqLength(this));
            Results.Add(TraditionalCts.RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
            TraditionalCts.RecordLevelTester.Field002Exists(this);
            Results.Add(TraditionalCts.RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
            CommonFieldsNotPresent();
            AddTestImageUncompressedLength();
        }

        protected virtual void MandatoryFields()
        {
            // Field 6 is left out of this list while 5, 7 and 8 are included.
            var mandatory = new List<uint> {1, 2, 3, 4, 5, 7, 8};
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatory);
        }

        protected virtual void FieldOccurrences()
        {
            var mandatory = ListUtilities.GetListFromRange(1, 8);
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, null, mandatory);
        }

        protected virtual void CommonFieldsNotPresent()
        {
            // One result per field number 995 to 999, with ids such as "Type8-Field995NotPresent".
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 995,
                string.Format("Type{0}-Field995NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 996,
                string.Format("Type{0}-Field996NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 997,
                string.Format("Type{0}-Field997NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 998,
                string.Format("Type{0}-Field998NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 999,
                string.Format("Type{0}-Field999NotPresent", RecordType)));
        }

        /// <summary>
        /// Produces exactly one result under the "Image-Uncompressed-Length" test name. It is
        /// NOT_TESTED if any needed field is unavailable. It is PASSED for any compression value
        /// other than "0". Otherwise it is PASSED or FAILED by the pixel arithmetic below.
        /// </summary>
        protected virtual void AddTestImageUncompressedLength()
        {
            const string assertion = "If the value of {0} is 0 (incompressed), then the length of the image data in {1} must be equal to {2}*{3}/8, since the image is packed at eight pixels per byte.";

            var testId = TestNameFormat("Image-Uncompressed-Length");
            var message = new StringBuilder(string.Format(assertion,
                new Info_08_004_SRT_2011().TestTitle(), new Info_08_008_DATA_2011().TestTitle(),
                new Info_08_006_HLL_2011().TestTitle(), new Info_08_007_VLL_2011().TestTitle()));

            // The as casts turn both a null lookup and a field not implementing IValueContainer
            // into null, so the guard below treats them alike.
            var field007 = GetFirstOccurrenceByNumber(7) as IValueContainer;
            var field008 = GetFirstOccurrenceByNumber(8) as IValueContainer;
            var field006 = GetFirstOccurrenceByNumber(6) as IValueContainer;
            var field004 = GetFirstOccurrenceByNumber(4) as IValueContainer;
            if ((field006 == null) || (field007 == null) || (field008 == null) || (field004 == null))
            {
                message.Append(" One or more mandatory fields is missing, so this test cannot be performed.");
                Results.Add(new Result(eLevel.Record, testId, eResult.NOT_TESTED, message.ToString()));
                return;
            }

            // Compression is compared as text, so only the exact string "0" triggers the size
            // check.
            var compression = field004.GetValueString();
            uint horz, vert;
            field006.GetValueUint(out horz);
            field007.GetValueUint(out vert);
            var dataLength = field008.GetValueLength();
            // Appends the actual data length and the field 6, 7 and 4 values, so a FAILED result
            // carries the numbers that produced it.
            message.Append(string.Format("Full results: {6} value is {7}, the length of {0} is {1}, {2} value is {3}, and {4} value is {5}.",
                new Info_08_008_DATA_2011().Mnemonic, dataLength, new Info_08_006_HLL_2011().Mnemonic, horz,
                new Info_08_007_VLL_2011().Mnemonic, vert, new Info_08_004_SRT_2011().Mnemonic, compression));

            var result = eResult.PASSED;
            // The data length must equal the pixel count divided by 8, and the pixel count must
            // also be a multiple of 8.
            if (compression == "0")
            {
                // For example, 400 by 100 gives 40000 pixels; 40000 % 8 is 0 and 40000 / 8 is
                // 5000, so only a 5000-byte data field passes. 401 by 3 gives 1203 pixels, not a
                // multiple of 8, so it fails whatever the data length.
                var pixels = horz*vert;
                var evenlyDivisible = (pixels%8 == 0);
                var pixelsPerByte = ((pixels/8) == dataLength);
                result = (evenlyDivisible && pixelsPerByte) ? eResult.PASSED : eResult.FAILED;
            }
            Results.Add(new Result(eLevel.Record, testId, result, message.ToString()));
        }
    }

    [XmlInclude(typeof(Info_08_003_SIG_2011))]
    [XmlInclude(typeof(Info_08_004_SRT_2011))]
    [XmlInclude(typeof(Info_08_005_ISR_2011))]
    [XmlInclude(typeof(Info_08_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    [XmlInclude(typeof(Info_08_008_DATA_2011))]
    [XmlInclude(typeof(Info_08_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    public class Type08_An2013 : Type08
    {
        /// <summary>
        /// The new modifier hides the base field, so code holding a Type08 reference still sees the
        /// base FieldLevelTests instance.
        /// </summary>
        [XmlIgnore] public new FieldLevelTests_An2013 FieldLevelTests = new FieldLevelTests_An2013();

        public Type08_An2013()
        {
        }

        public Type08_An2013(byte[] input) : base(input)
        {
        }

        /// <summary>
        /// Empty override: no mandatory-field result is produced for this subclass.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

        /// <summary>
        /// Empty override: this subclass adds no results for fields 995 to 999.
        /// </summary>
        protected override void CommonFieldsNotPresent()
        {
        }

        /// <summary>
        /// The cast requires TraditionalCts.RecordLevelTester to be a RecordLevelTests_An2013
        /// instance. The 1 to 8 and 9 to 999 lists sit in different argument slots than in
        /// Type07_An2013, whose list goes directly after the record.
        /// </summary>
        protected override void FieldOccurrences()
        {
            var mandatoryFields = ListUtilities.GetListFromRange(1, 8);
            var optionalFields = ListUtilities.GetListFromRange(9, 999);
            ((RecordLevelTests_An2013) TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, null, mandatoryFields, optionalFields, null, null, null);
        }
    }
}
