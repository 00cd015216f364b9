/*
 * Models a type 7 binary record. The constructors set its description and record type and store
 * raw bytes. Refine splits those bytes into a 4-byte field 1, a 1-byte field 2 and a field 3
 * holding everything after byte 5. Test then runs record-level checks through the static
 * TraditionalCts.RecordLevelTester and collects them in Results, calling three virtual hooks in a
 * fixed order. Type07_An2013 overrides those hooks so the mandatory-field and common-field checks
 * do nothing and the occurrence check goes through the detailed tester.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type07
{
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    [XmlInclude(typeof(Info_07_003_UDF_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    public class Type07 : BinaryRecord
    {
        /// <summary>
        /// Ignored by XML serialization; the subclass hides this field with its own of the same
        /// name, so which instance is seen depends on the static type used to reach it.
        /// </summary>
        [XmlIgnore] public FieldLevelTests FieldLevelTests = new FieldLevelTests();

        public Type07()
        {
            Description = "User-defined image";
            RecordType = 7;
        }

        /// <summary>
        /// Chains to the parameterless constructor so Description and RecordType are set before the
        /// bytes are stored.
        /// </summary>
        public Type07(byte[] input) : this()
        {
            Data = input;
        }

        /// <summary>
        /// Uses cursor as the next field's offset and len as bytes consumed so far, advancing both
        /// together. Each fixed-width field is added only if it fits, so a truncated buffer yields
        /// just its leading fields and returns without error.
        /// </summary>
        protected override void Refine(byte[] data = null)
        {
            var d = data ?? Data;
            uint cursor = 0, len = 0, length;

            #region Field021
            length = 4;
            // A buffer shorter than 4 bytes produces no fields at all.
            if (len + length > d.Length) return;
            var field021 = new BinaryField(d, cursor, length,
                new Info_XX_001_LEN_2011_Binary(RecordType, "5"));
            base.Fields.Add(field021);
            cursor += length;
            len += length;
            #endregion
            #region Field022
            length = 1;
            if (len + length > d.Length) return;
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_XX_002_IDC_2011_Binary(RecordType)));
            cursor += length;
            len += length;
            #endregion
            #region Field7_003
            // Here len is 5, so a buffer of exactly 5 bytes stops without adding field 3. A
            // 20-byte buffer gives field 3 at offset 5 with length 15.
            if (len >= d.Length) return;
            var inputDataLength = d.Length - 5;
            length = (uint) (inputDataLength < 0 ? 0 : inputDataLength);
            base.Fields.Add(new BinaryField(d, cursor, length, new Info_07_003_UDF_2011()));
            #endregion
        }

        /// <summary>
        /// Runs the base checks, then the header-length and position checks, then the three hooks
        /// that subclasses may override.
        /// </summary>
        public override void Test()
        {
            base.Test();
            base.Results.Add(TraditionalCts.RecordLevelTester.BinaryRecordHeaderEqLength(this));
            base.Results.Add(TraditionalCts.RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
            TraditionalCts.RecordLevelTester.Field002Exists(this);
            base.Results.Add(TraditionalCts.RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
            CommonFieldsNotPresent();
            MandatoryFields();
            FieldOccurrences();
        }

        protected virtual void MandatoryFields()
        {
            // Numbers 1 and 2 are the two fixed header fields Refine parses.
            var mandatory = new List<uint> {1, 2};
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatory);
        }

        protected virtual void FieldOccurrences()
        {
            var mandatory = new List<uint> {1, 2};
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, null, mandatory);
        }

        /// <summary>
        /// Adds one result per field number 995 to 999, each with an id built from the record type,
        /// for example "Type7-Field995NotPresent".
        /// </summary>
        protected virtual void CommonFieldsNotPresent()
        {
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
    }

    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    [XmlInclude(typeof(Info_07_003_UDF_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    public class Type07_An2013 : Type07
    {
        [XmlIgnore] public new FieldLevelTests_An2013 FieldLevelTests = new FieldLevelTests_An2013();

        public Type07_An2013()
        {
        }

        public Type07_An2013(byte[] input) : base(input)
        {
        }

        /// <summary>
        /// Empty override: Type07.Test still calls this hook, but for this subclass it adds no
        /// result.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

        protected override void CommonFieldsNotPresent()
        {
        }

        /// <summary>
        /// The cast requires TraditionalCts.RecordLevelTester to be a RecordLevelTests_An2013
        /// instance; otherwise it throws InvalidCastException.
        /// </summary>
        protected override void FieldOccurrences()
        {
            var mandatoryFields = new List<uint> {1, 2};
            ((RecordLevelTests_An2013) TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, mandatoryFields, null, null, null, null, null);
        }
    }
}
