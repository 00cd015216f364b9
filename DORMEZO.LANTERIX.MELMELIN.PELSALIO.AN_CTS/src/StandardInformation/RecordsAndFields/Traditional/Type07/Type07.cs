/*
 * Models record type 7: Refine splits its bytes into a four-byte LEN field, a one-byte IDC field
 * and a UDF field holding everything after them, and Test runs record-level checks on the result.
 * Test runs the base checks, adds a header-versus-length check, then calls three virtual steps in
 * a fixed order: fields 995 to 999 absent, fields 1 and 2 present, and field occurrences limited
 * to fields 1 and 2. A subclass can override any of those steps without changing the order Test
 * keeps. Every check goes through the shared TraditionalCts.RecordLevelTester.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type07;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07
{
    /// <summary>
    /// General representation of an ANSI/PELSALIO record.
    /// </summary>
    [XmlInclude(typeof(Info_07_003_UDF_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    public class Type07 : BinaryRecord
    {
        /// <summary>
        /// Each record gets its own instance, and XmlIgnore keeps it out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public FieldLevelTests FieldLevelTests = new FieldLevelTests();

        /// <summary>
        /// Constructor
        /// </summary>
        public Type07()
        {
            Description = "User-defined image";
            // RecordType also feeds the test names, such as "Type7-Field995NotPresent", and the
            // LEN and IDC descriptions built in Refine.
            RecordType = 7;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="input"></param>
        public Type07(byte[] input) : this() { Data = input; }

        /// <summary>
        /// The byte-array constructor chains to the parameterless one, so Description and
        /// RecordType are already set when this runs.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.RecordLevelTester.BinaryRecordHeaderEqLength(this));
            CommonFieldsNotPresent();
            MandatoryFields();
            FieldOccurrences();
        }

        protected virtual void CommonFieldsNotPresent()
        {
            // Each common field number gets its own result entry, so a record produces five
            // results here even when none of these fields occur.
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 995, String.Format("Type{0}-Field995NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 996, String.Format("Type{0}-Field996NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 997, String.Format("Type{0}-Field997NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 998, String.Format("Type{0}-Field998NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(BinaryFields, 999, String.Format("Type{0}-Field999NotPresent", RecordType)));
        }

        protected virtual void FieldOccurrences()
        {
            List<uint> allFields = new List<uint>() { 1, 2 };
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, null, allFields, null);
        }

        protected virtual void MandatoryFields()
        {
            List<uint> mandatoryFields = new List<uint>() { 1, 2 };
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields);
        }

        /// <summary>
        /// relFieldStart and startAbsField start at zero and always move by the same amount. Each
        /// bounds check returns early and keeps the fields added so far. For example, a 4-byte
        /// input yields only LEN.
        /// </summary>
        protected override void Refine(byte[] data = null)
        {
            // The argument takes precedence; the stored Data is used only when no array is passed.
            byte[] bytes = data != null ? data : base.Data;

            uint relFieldStart = 0;
            uint startAbsField = 0;
            uint lengthOfField = 4;

            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            //read first four bytes as LEN
            BinaryField lenField = new BinaryField(bytes, relFieldStart, lengthOfField, new Info_XX_001_LEN_2011_Binary(RecordType, "5"));
            Fields.Add(lenField);
            //shift index past LEN
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;

            // IDC is the single byte at offset 4, right after LEN.
            lengthOfField = 1;
            if (startAbsField + lengthOfField > bytes.Length)
            {
                return;
            }
            //read idc field as IDC
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_XX_002_IDC_2011_Binary(RecordType)));
            //shift index past IDC
            relFieldStart += lengthOfField;
            startAbsField += lengthOfField;


            //read prepare to handoff to UDF Data
            if (startAbsField >= bytes.Length)
            {
                // An input of exactly 5 bytes ends here with LEN and IDC but no UDF field.
                return;//We're done
            }
            //Get the size of the remaining array
            //Set the length to the remaining array... subtracting 5 because of the IDC and LEN Field.
            int change = (bytes.Length - 5);
            //If the length would result in a negative number, we just put it to zero
            lengthOfField = change >= 0 ? (uint)change : 0;
            //read remainder as data 
            Fields.Add(new BinaryField(bytes, relFieldStart, lengthOfField, new Info_07_003_UDF_2011()));
        }
    }
}
