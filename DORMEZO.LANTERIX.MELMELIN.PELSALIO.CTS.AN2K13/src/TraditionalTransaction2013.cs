/*
 * Adapts a traditional transaction to the 2013 standard. Each read of RecInfo, StandardUnderTest
 * or RecordFactory returns a new 2013 object. CreateInstance builds a table of contents after the
 * base setup, using RecInfo and Data. GetTypeOfTransaction reads its value from field 4 of the
 * first Type-1 record. Test runs the base tests first, then the extra 2013 checks held in
 * TxTester. SetImageDataEncodings forces ASCII on field 999 in record types other than 11, 12 and
 * 22.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.RecordFactories;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional ;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser.Toc;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K13
{
    /// <summary>
    /// XmlSerializer only handles derived types it has been told about. A new record class that can
    /// sit in this transaction's record list must be added here, or serializing it throws.
    /// </summary>
    [XmlInclude(typeof(Type02_An2013))]
    [XmlInclude(typeof(Type07_An2013))]
    [XmlInclude(typeof(Invalid))]
    [XmlInclude(typeof(ReservedRecord))]
    [XmlInclude(typeof(Unsupported))]
    [XmlInclude(typeof(Type01_An2013))]
    [XmlInclude(typeof(Type04_An2013))]
    [XmlInclude(typeof(Type19_An2013))]
    [XmlInclude(typeof(Type08_An2013))]
    [XmlInclude(typeof(Type09_An2013))]
    [XmlInclude(typeof(Type10_An2013))]
    [XmlInclude(typeof(Type11_An2013))]
    [XmlInclude(typeof(Type12_An2013))]
    [XmlInclude(typeof(Type13_An2013))]
    [XmlInclude(typeof(Type14_An2013))]
    [XmlInclude(typeof(Type15_An2013))]
    [XmlInclude(typeof(Type16_An2013))]
    [XmlInclude(typeof(Type17_An2013))]
    [XmlInclude(typeof(Type18_An2013))]
    [XmlInclude(typeof(Deprecated))]
    [XmlInclude(typeof(Type20_An2013))]
    [XmlInclude(typeof(Type21_An2013))]
    [XmlInclude(typeof(Type22_An2013))]
    [XmlInclude(typeof(Type98_An2013))]
    [XmlInclude(typeof(Type99_An2013))]
    [XmlInclude(typeof(FutureRecord))]
    [XmlInclude(typeof(DeprecatedBinary))]
    [XmlInclude(typeof(Undefined))]
    [XmlInclude(typeof(Unknown))]
    [XmlInclude(typeof(UnsupportedBinary))]
    public class TraditionalTransaction2013 : TraditionalTransaction
    {
        /// <summary>
        /// XmlIgnore keeps the tester out of serialized output. It is created with the transaction,
        /// so each transaction has its own tester.
        /// </summary>
        [XmlIgnore]
        public TraditionalTransactionTester2013 TxTester = new TraditionalTransactionTester2013();

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor to build the object before
        /// filling its members.
        /// </summary>
        public TraditionalTransaction2013()
        {

        }

        public TraditionalTransaction2013(byte[] data)
            : base(data)
        {

        }


        //----------------------------- OVERRIDES ---------------------------

       

        public sealed override IRecordInfo RecInfo
        {
            // A new RecordInfo2013 is created on every read, so two reads never return the same
            // reference.
            get { return new RecordInfo2013(); }
        }

        public sealed override IStandardInfo StandardUnderTest
        {
            get
            {
                // A new object is built per read, like RecInfo. AN2K13.SetTesters stores the one
                // it gets into the shared static StandardInfo.
                return new AnsiPelsalioStandardInfo2013();
            }
        }

        /// <summary>
        /// Return proper Record Factory
        /// </summary>
        protected override IRecordFactory RecordFactory
        {
            // Supplies the 2013 factory that decides which record class each parsed record
            // becomes. A new factory is made on each read.
            get { return new RecordFactory2013(); }
        }

        public override void CreateInstance(byte[] data, string udfpath)
        {
            base.CreateInstance(data, udfpath);
            // Runs after base.CreateInstance so the table is built from Data as the base call left
            // it. RecInfo adds a fresh RecordInfo2013 to that build.
            TableOfContents = new TransactionContentTable(RecInfo, Data);
        }

        /// <summary>
        /// The TOT is the value of field 1.004 in the first Type-1 record; false when there is none.
        /// </summary>
        public override bool GetTypeOfTransaction(out string tot)
        {
            // Assigned first because an out parameter must be set on every return path, including
            // the early false.
            tot = string.Empty;
            // The null-conditional chain gives null when there is no Type-1 record or when that
            // record has no field 4. Only the first Type-1 record is looked at.
            var totField = GetAllRecordsOfType(1).FirstOrDefault()?.GetFirstOccurrenceByNumber<TaggedField>(4);
            // Only the first information item of the first subfield is used. For example, with two
            // subfields, only the first one counts.
            var totItem = totField?.SubFields.FirstOrDefault()?.InformationItems.FirstOrDefault();
            if (totItem == null)
            {
                return false;
            }
            // For example, item value "XYZ" sets tot to "XYZ" and returns true. An empty item
            // value sets tot to empty and returns false.
            tot = totItem.GetValueString();
            return !string.IsNullOrEmpty(tot);
        }

        public override void Test()
        {
            // Base tests run first; then AddAdditionalTests receives this transaction to check the
            // fields the 2013 standard adds.
            base.Test();

            // These tests provide additional tests for the additional
            // fields added in the 2013 standard
            TxTester.AddAdditionalTests(this);
        }

        /// <summary>
        /// Overriding the record type and field number specific encodings to accommodate ASCII
        /// usage
        /// </summary>
        protected override bool SetImageDataEncodings(TaggedField @field)
        {
            // For example, field 999 in a Type-10 record is switched to ASCII and true is
            // returned. Field 999 in a Type-11 record, or any other field number in any record,
            // returns false with no change.
            var imageTypes = new uint[] {11, 12, 22};
            if (field.FieldNumber == 999 && !imageTypes.Contains(field.RecordType))
            {
                field.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.ASCII;
                // The encoding is set on the field, on each of its subfields and on each of their
                // information items, so every level reports ASCII.
                foreach (var subfield in field.SubFields)
                {
                    subfield.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.ASCII;
                    foreach (var subfieldInformationItem in subfield.InformationItems)
                    {
                        subfieldInformationItem.SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.ASCII;
                    }
                }
                // True tells the caller this override handled the field's encoding.
                return true;
            }

            // False means no encoding was set here.
            return false;
        }
    }
}
