using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
    /// <summary>
    /// Baseclass for all binary type <see cref="TraditionalField" />s in an ANSI PELSALIO Transaction.
    /// </summary>
    [XmlInclude(typeof(UserDefinedBinaryField)), XmlInclude(typeof(SubField)), XmlInclude(typeof(UndefinedBinaryField))]
    [XmlInclude(typeof(UndefinedBinaryFieldMrt)), XmlInclude(typeof(UserDefinedBinaryFieldMrt))]
    public class BinaryFieldMrt : BinaryField, ITraditionalFieldMrt, IHasFieldDefAndValue
    {
        #region Implementation of IHasFieldDefAndValue

        /// <summary>
        /// These route IHasValue calls to the BinaryField implementations. Interface callers
        /// therefore get base behaviour even where this class declares members of the same name,
        /// such as GetValueString.
        /// </summary>
        bool IHasValue.GetValueDouble(out double dblValue, bool strict) { return base.GetValueDouble(out dblValue, strict); }

        uint IHasValue.GetValueLength(bool strict) { return base.GetValueLength(strict); }

        bool IHasValue.GetValueUint(out uint u, bool strict) { return base.GetValueUint(out u, strict); }

        bool IHasValue.HasLeadingOrTrailingWhiteSpace { get { return base.HasLeadingOrTrailingWhiteSpace; } }

        bool IHasValue.HasValue { get { return base.HasValue; } }

        byte[] IHasValue.RawBytes { get { return base.RawBytes; } }

        CharacterEncoding.eCharacterEncoding IHasValue.SpecifiedCharacterEncoding { get { return base.SpecifiedCharacterEncoding; } }

        bool IHasValue.ValueContainsNoLeadingZeroNumbers { get { return base.ValueContainsNoLeadingZeroNumbers; } }

        #endregion Implementation of IHasFieldDefAndValue

        #region Fields

        private TraditionalTransactionMrt _parentTransaction;
        private ITraditionalRecordMrt _parentRecord;
        protected const string XmlSerializationNs = "https://biocts.example/biometrics/biometric-conformance-test-software-biocts/DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields.Traditional.Binary";

        /// <summary>
        /// Property to control the serialization of the <see cref="TraditionalField.Results">Results property.</see>
        /// Thisproperty is specific to the derived type for the XML Namespace.
        /// </summary>
        [XmlArray("Results", Namespace = XmlSerializationNs)]
        [XmlArrayItem("Result", Namespace = XmlSerializationNs)]
        public List<ResultMrt> ResultsMrt { get { return (from r in Results where r is ResultMrt select r as ResultMrt).ToList(); } }

        /// <summary>
        /// When false, <see cref="ResultsMrt" /> will not be serialized.
        /// </summary>
        [XmlIgnore]
        public override bool ResultsSpecified { get; set; } = false;

        /// <summary>
        /// Property to control the serialization of the <see cref="TraditionalField.SubFields">SubFields property.</see>
        /// Thisproperty is specific to the derived type for the XML Namespace.
        /// </summary>
        [XmlIgnore]
        public override bool SubFieldsSpecified { get; set; } = false;
        private FieldDef _fieldDef;
        private uint _fldPos;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// XML Deserialization constructor.
        /// </summary>
        public BinaryFieldMrt()
        {
            // Defaults to 1 to match the other constructor, because positions index the mnemonic
            // list starting at one.
            FieldPosition = 1;
        }
        /// <summary>
        /// Used to create a <see cref="BinaryFieldMrt" /> from an existing <see cref="BinaryField" />.
        /// </summary>
        /// <param name="baseField">The <see cref="BinaryField" /> to use a template for the new <see cref="BinaryFieldMrt" />.</param>
        /// <param name="fldDef"></param>
        /// <param name="parent" />
        /// <param name="fieldPosition">Specifies the relative position of the field in its repeating sequence.</param>
        public BinaryFieldMrt(BinaryField baseField, FieldDef fldDef, ITraditionalRecordMrt parent, uint fieldPosition = 1)
        {
            ResultsSpecified = false;
            SubFieldsSpecified = false;
            ParentRecord = parent;
            FieldPosition = fieldPosition;
            // The transaction comes only from the parent record. Without a parent it stays null,
            // and Test then skips the code-table check.
            ParentTransaction = (ParentRecord == null) ? null : ParentRecord.ParentTransaction;

            // With no base field, these properties keep their defaults until the definition below
            // sets them.
            if (baseField != null)
            {
                SubFields = baseField.SubFields;
                FieldNumberRaw = baseField.FieldNumberRaw;
                RecordTypeRaw = baseField.RecordTypeRaw;
                Results = baseField.Results;
                SpecifiedCharacterEncoding = baseField.SpecifiedCharacterEncoding;
                Structure = baseField.Structure;
                RecordType = baseField.RecordType;
                FieldNumber = baseField.FieldNumber;
            }

            // Values from the definition override the record type and field number copied from the
            // base field.
            if (fldDef != null)
            {
                FieldDef = fldDef;
                RecordType = FieldDef.Ele_FieldID.ValueRecordType;
                FieldNumber = FieldDef.Ele_FieldID.ValueFieldNumber;
                ContentDescription = FieldDef.Ele_Description.Value;

                // The position is clamped to the mnemonic count. For example, with 3 mnemonics,
                // position 5 uses the third. The position must be at least 1 whenever mnemonics
                // exist.
                var valueCount = (uint)FieldDef.Ele_Mnemonic.Value.Count;
                var arrayPos = (int) (fieldPosition > valueCount ? valueCount : fieldPosition);
                Mnemonic = (valueCount == 0) ? string.Empty : FieldDef.Ele_Mnemonic.Value[arrayPos-1];
            }

            // Called last, after FieldDef, numbers and Mnemonic are assigned.
            SetInfoItemInfo();
        }

        /// <summary>
        /// Pushes the field's mnemonic, condition code, field number and record type into its
        /// subfields and information items, which keep the values they had when created.
        /// </summary>
        protected void SetInfoItemInfo()
        {
            if (SubFields == null) return;
            foreach (var sf in SubFields)
            {
                sf.ParentFieldNumber = FieldNumber;
                sf.ParentRecordType = RecordType;
                foreach (var ii in sf.InformationItems)
                {
                    ii.Mnemonic = Mnemonic;
                    ii.CondCode = CondCode;
                    ii.ParentFieldNumber = FieldNumber;
                    ii.ParentRecordType = RecordType;
                }
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///     Gets FieldLevelTests as a FieldLevelTestsMrt for convenience.
        /// </summary>
        [XmlIgnore]
        public virtual FieldLevelTestsMrt FieldLevelTestsMrt { get { return (FieldLevelTestsMrt) FieldLevelTests; } }

        /// <summary>
        /// Gets a <see cref="FieldLevelTestsBase" /> instance for <see cref="TestBase" /> that belong to this object.
        /// </summary>
        [XmlIgnore]
        public override FieldLevelTestsBase FieldLevelTests { get { return new FieldLevelTestsMrt(); } }

        /// <summary>
        /// Gets the <see cref="ResultListFormatterMrt" /> for convenience.
        /// </summary>
        [XmlIgnore]
        public override ResultListFormatter ResultsFormatter { get { return new ResultListFormatterMrt(); } }

        /// <summary>
        /// Gets <see cref="FieldDef.Ele_FieldID" /> and <see cref="FieldDef.Ele_FieldRef" /> components of the TestTitle.
        /// </summary>
        /// <value></value>
        public override string TestTitle
        {
            // Falls back to the base title when there is no definition or when either ID or
            // reference is absent. Otherwise the result has the form "[ID][Ref]".
            get
            {
                // ReSharper disable ConditionIsAlwaysTrueOrFalse -- Might not be defined
                return (FieldDef == null) ? base.TestTitle :
                    (FieldDef.Ele_FieldID == null || FieldDef.Ele_FieldRef == null) ? base.TestTitle : $"[{FieldDef.Ele_FieldID.Value}][{FieldDef.Ele_FieldRef.GetValueRaw()}]";
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
            }
        }

        /// <summary>
        /// Provides access to the parent <see cref="TraditionalTransactionMrt" />.
        /// </summary>
        [XmlIgnore]
        public TraditionalTransactionMrt ParentTransaction { get { return _parentTransaction; } set { _parentTransaction = value; } }

        /// <summary>Performs all Tests defined at the <see cref="TraditionalField" /> level.</summary>
        public override void Test()
        {
            // Only results present after the base run are converted here. Results added by the
            // value tests below do not pass through this conversion.
            base.Test();
            ResultMrt.ConvertToMrtResults(Results);

            ValueTester.AddTestCharCount(this);
            ValueTester.AddTestCharType(this);
            ValueTester.AddTestValueRange(this);
            // The code-table check needs the transaction's lookup processor, so it runs only for
            // fields attached to a transaction.
            if (ParentTransaction != null)
            {
                ValueTester.AddTestCodeTable(this, ParentTransaction.LookupCodesProcessor);
            }
            ValueTester.AddTestRegEx(this);
        }

        public string GetBinaryValueString(bool allowWhiteSpace = false)
        {
            // Goes through HasValueUtil with this instance, unlike GetValueString, which renders
            // the value as hex.
            var util = new HasValueUtil();
            return util.GetValueString(this, allowWhiteSpace);
        }

        /// <summary>
        /// This is a factory to instantiate ValuTests
        /// </summary>
        [XmlIgnore]
        public virtual HasFieldDefAndValueTester ValueTester { get { return new HasFieldDefAndValueTester(); } }

        /// <summary>
        /// Also implements <see cref="IHasValue.GetValueString" />.
        /// </summary>
        /// <param name="allowWhiteSpace"></param>
        /// <returns>The string value of the <see cref="IHasValue.RawBytes" /> contents.</returns>
        public string GetValueString(bool allowWhiteSpace = false)
        {
           // Binary content is always rendered as hex.
           return base.GetValueString(eValueType.Hexadecimal);
        }

        /// <summary>
        /// Also implements <see cref="IHasValue.GetValueType" />.
        /// </summary>
        /// <param name="allowWhiteSpace"></param>
        /// <returns>A <see cref="eValueType" />, as determined by analysing the value and context.</returns>
        public eValueType GetValueType(bool allowWhiteSpace = true)
        {
            var util = new HasValueUtil();
            // The outcome of the hex-as-string test is an input to the type decision.
            return util.GetValueType(this, new HasFieldDefAndValueTester().TestHexAsString(this), allowWhiteSpace);
        }

        /// <summary>
        /// Provides access to the parent <see cref="RecordMrt" />.
        ///  </summary>
        [XmlIgnore]
        public ITraditionalRecordMrt ParentRecord { get { return _parentRecord; } set { _parentRecord = value; } }

        /// <summary>
        /// Mrt specific
        /// The MRT field definition that describes the contents and validation for the MRT.  This can be null if the source was not an MRT.
        /// </summary>
        [XmlIgnore]
        public FieldDef FieldDef { get { return _fieldDef;} set { _fieldDef = value; } }

        /// <summary>
        /// Meets <see cref="IHasValue" /> requirements.
        /// </summary>
        public uint FieldPosition { get { return _fldPos; } set { _fldPos = value; } }
        #endregion Properties

    }
}
