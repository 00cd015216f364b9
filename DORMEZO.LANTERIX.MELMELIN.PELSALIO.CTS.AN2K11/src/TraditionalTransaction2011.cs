/*
 * Ties a traditional transaction to the 2011 edition of the standard. It supplies the standard
 * info, record info and record factory for that edition, and it registers every record class the
 * XML serializer may meet. It reads the type of transaction from the first Type-1 record. Test
 * runs the base checks first and then passes this instance to TxTester for more checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.RecordFactories;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11
{
    // XmlSerializer only handles derived types it is told about, so a record of a class missing
    // from this list makes serialization throw InvalidOperationException.
    [XmlInclude(typeof(Type99))]
    [XmlInclude(typeof(Type01))]
    [XmlInclude(typeof(Type98))]
    [XmlInclude(typeof(Type04))]
    [XmlInclude(typeof(Type07))]
    [XmlInclude(typeof(Type08))]
    [XmlInclude(typeof(Type09))]
    [XmlInclude(typeof(Type10))]
    [XmlInclude(typeof(Type11))]
    [XmlInclude(typeof(Type12))]
    [XmlInclude(typeof(Type13))]
    [XmlInclude(typeof(Type14))]
    [XmlInclude(typeof(Type15))]
    [XmlInclude(typeof(Type16))]
    [XmlInclude(typeof(Type17))]
    [XmlInclude(typeof(Type18))]
    [XmlInclude(typeof(Type19))]
    [XmlInclude(typeof(Type20))]
    [XmlInclude(typeof(Type21))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.Unknown))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.Undefined))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.Deprecated))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.DeprecatedBinary))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.Undefined))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.FutureRecord))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.Invalid))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.ReservedRecord))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.UnsupportedBinary))]
    [XmlInclude(typeof(Type02))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid.Unsupported))]

#pragma warning disable RedundantBaseQualifier
#pragma warning disable MemberCanBePrivate.Global
    public class TraditionalTransaction2011 : TraditionalTransaction
    {
        /// <summary>
        /// Sealed, so subclasses keep the 2011 standard. A new object is built on every read, so
        /// two reads never return the same instance.
        /// </summary>
        public sealed override IStandardInfo StandardUnderTest => new AnsiPelsalioStandardInfo2011();
        public sealed override IRecordInfo RecInfo => new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordInfo2011();

        /// <summary>
        /// Like the properties above, this returns a new 2011 factory each time it is read.
        /// </summary>
        protected override IRecordFactory RecordFactory => new RecordFactory2011();

        /// <summary>
        /// XmlIgnore keeps the tester out of serialized output. The field initializer creates it in
        /// every constructor, so Test can use it without a null check.
        /// </summary>
        [XmlIgnore]
        public TraditionalTransactionTester2011 TxTester = new TraditionalTransactionTester2011();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this class.
        /// </summary>
        public TraditionalTransaction2011() { }

        /// <summary>
        /// Passes the raw bytes to the base constructor unchanged.
        /// </summary>
        public TraditionalTransaction2011(byte[] data) : base(data) { }

        /// <summary>
        /// The TOT is the value of field 1.004 in the first Type-1 record; false when there is none.
        /// </summary>
        public override bool GetTypeOfTransaction(out string tot)
        {
            // An out parameter must be assigned before any return, so tot starts empty and stays
            // empty on the false path.
            tot = string.Empty;
            // Each ?. stops the chain at null. With no Type-1 record, or a first Type-1 record
            // with no field 4, totField is null. Only the first Type-1 record is checked, even
            // when there are several.
            var totField = GetAllRecordsOfType(1).FirstOrDefault()?.GetFirstOccurrenceByNumber<TaggedField>(4);
            // Only the first information item of the first subfield is used. A field with no
            // subfields, or a first subfield with no items, gives null.
            var totItem = totField?.SubFields.FirstOrDefault()?.InformationItems.FirstOrDefault();
            if (totItem == null)
            {
                return false;
            }
            // Example: a first item whose value string is "CAR" sets tot to "CAR" and returns
            // true.
            tot = totItem.GetValueString();
            // When the item exists but its value string is empty, the method returns false, and
            // tot stays empty.
            return !string.IsNullOrEmpty(tot);
        }

        public override void Test()
        {
            // The base tests must run first. AddAdditionalTests then adds its checks to the same
            // transaction.
            base.Test();
            TxTester.AddAdditionalTests(this);
        }
    }
}
