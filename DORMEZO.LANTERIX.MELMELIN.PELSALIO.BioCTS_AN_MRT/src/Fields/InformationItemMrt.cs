/*
 * Links an information item or a binary field to its MRT field definition and to the field, record
 * and transaction that contain it, then tests its value against that definition.
 * UndefinedBinaryFieldMrt stands for a binary field that has no description: it is given
 * placeholder labels, and each read of its Results yields a single undefined-field result.
 * InformationItemMrt's constructor takes the record type, field number, description and mnemonic
 * from the FieldDef. Its Test runs the base tests, then converts the results and adds the value
 * tests from a HasFieldDefAndValueTester.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Defines an undefined binary field.
    /// </summary>
    [XmlInclude(typeof(BinaryInformationItem))]
    public class UndefinedBinaryFieldMrt : BinaryFieldMrt
    {
        [XmlIgnore]
        public bool ResultsSpecified = true;

        public UndefinedBinaryFieldMrt()
            : base()
        {}

        public UndefinedBinaryFieldMrt(BinaryField baseField, FieldDef fldDef, ITraditionalRecordMrt parent, uint fieldPosition = 1)
            : base(baseField, fldDef, parent, fieldPosition)
        {
            // Placeholder mnemonic, condition and description, because no definition names or
            // describes this field.
            Mnemonic = "???";
            CondCode = eCondition.Unknown;
            ContentDescription = "Undefined Binary Field";
        }

        [XmlIgnore]
        public override List<Result> Results
        {
            get
            {
                // Each read builds a new one-element list from UndefinedFieldPresent, so the
                // result does not pile up over repeated reads, and a list given to the setter is
                // not what the getter returns.
                return new List<Result>
                {
                    FieldLevelTests.UndefinedFieldPresent(this)
                };
            }

            set { base.Results = value; }
        }

        /// <summary>
        /// Left empty: this field's only result comes from the Results getter.
        /// </summary>
        public override void Test()
        {
        }
    }

    /// <summary>
    /// Defines an information item together with its field definition.
    /// </summary>
    [XmlInclude(typeof(Tests.ResultMrt))]
    [XmlInclude(typeof(Result))]
    public class InformationItemMrt : InformationItem, IHasFieldDefAndValue, IHasValue, IHasFieldDef
    {
        private ITraditionalFieldMrt parentField;
        private ITraditionalRecordMrt parentRecord;
        private TraditionalTransactionMrt parentTransaction;
        private uint position;
        private FieldDef fieldDef;

        public InformationItemMrt()
        {
            Position = 1;
        }

        public InformationItemMrt(IInformationItem ii, FieldDef fldDef, ITraditionalFieldMrt parent, uint position = 1)
            : base(ii)
        {
            // Without a definition only the base copy of ii applies: parents and FieldDef stay
            // null and Position stays 0, since the parameterless constructor that sets 1 is not
            // run.
            if (fldDef == null)
                return;

            ParentField = parent;
            // Walks up the chain: the record comes from the parent field and the transaction from
            // that record, so a null at any level leaves every later level null.
            ParentRecord = (ParentField == null) ? null : ParentField.ParentRecord;
            ParentTransaction = (ParentRecord == null) ? null : ParentRecord.ParentTransaction;

            FieldDef = fldDef;
            Position = position;

            ParentRecordType = FieldDef.Ele_FieldID.ValueRecordType;
            ParentFieldNumber = FieldDef.Ele_FieldID.ValueFieldNumber;
            ContentDescription = ((Description)FieldDef.Ele_Description).Value;

            uint mnemonicCount = (uint)FieldDef.Ele_Mnemonic.Value.Count;
            // Clamps Position to the number of mnemonics, so extra positions reuse the last one.
            // With 2 mnemonics, position 3 gives index 2 and reads Value[1]; position 1 reads
            // Value[0].
            int mnemonicIndex = (int)((Position > mnemonicCount) ? mnemonicCount : Position);
            Mnemonic = (mnemonicCount == 0) ? string.Empty : FieldDef.Ele_Mnemonic.Value[mnemonicIndex - 1];
        }

        [XmlIgnore]
        public override ResultListFormatter ResultsFormatter
        {
            get
            {
                return new ResultListFormatterMrt();
            }
        }
        
        [XmlIgnore]
        public override string TestTitle 
        {
            get
            {
                // Falls back to the base title when the definition has no field ID or field
                // reference. Otherwise the title is the ID and the unformatted reference in
                // brackets, e.g. "[id][ref]".
                if (FieldDef.Ele_FieldID == null || FieldDef.Ele_FieldRef == null)
                    return base.TestTitle;

                return string.Format("[{0}][{1}]", FieldDef.Ele_FieldID.Value,
                    ((MrtElement_Abs)FieldDef.Ele_FieldRef).GetValueRaw(false));

            }
        }

        [XmlIgnore]
        public ITraditionalFieldMrt ParentField { get => parentField; set => parentField = value; }

        [XmlIgnore]
        public ITraditionalRecordMrt ParentRecord { get => parentRecord; set => parentRecord = value; }

        [XmlIgnore]
        public TraditionalTransactionMrt ParentTransaction { get => parentTransaction; set => parentTransaction = value; }

        public uint Position { get => position; set => position = value; }

        public override void Test()
        {
            base.Test();
            // Runs ResultMrt.ConvertToMrtResults on the results from base.Test, before the value
            // tests below add their own.
            ResultMrt.ConvertToMrtResults(Results);

            // Only test a value if one is present or is required to be present.
            if (!HasValue && CondCode != eCondition.Mandatory)
                return;

            // Count, character type and range are checked first. The code-table check needs the
            // transaction's LookupCodesProcessor, so it is skipped when no parent transaction is
            // known.
            ValueTester.AddTestCharCount(this);
            ValueTester.AddTestCharType(this);
            ValueTester.AddTestValueRange(this);

            if (ParentTransaction != null)
            {
                ValueTester.AddTestCodeTable(this, ParentTransaction.LookupCodesProcessor);
            }

            ValueTester.AddTestRegEx(this);
        }

        protected void Initialize()
        {
        }

        /// <summary>
        /// Gets the tester for the field definition and value.
        /// </summary>
        [XmlIgnore]
        public virtual HasFieldDefAndValueTester ValueTester
        {
            get
            {
                // Each read returns a new tester, so no state carries over between the calls made
                // in Test.
                return new HasFieldDefAndValueTester();
            }
        }
        /// <summary>
        /// Gets the field definition mapping.
        /// </summary>
        [XmlIgnore]
        public FieldDef FieldDef { get => fieldDef; set => fieldDef = value; }
    }
}
