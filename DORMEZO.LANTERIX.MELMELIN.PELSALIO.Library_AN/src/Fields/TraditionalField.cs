/*
 * Abstract base for a field of a traditional record. It holds the field's identity (record type,
 * field number, mnemonic, description), its raw bytes and subfields, and its list of test results.
 * Derived classes supply the length, result totals, overall result, printing and Write. Title,
 * TestTitle and TestNameFormat build display strings from the record type, the field number padded
 * to three digits and the mnemonic. Each field carries a GUID string, which SetId creates when
 * none is set and which the copy constructor carries over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// Data field that contains variable length ANSI/PELSALIO data.
    /// </summary>
    [XmlInclude(typeof (SubField))]
    public abstract class TraditionalField : IField, IFieldDescriptors, ITestable, IReportStats
    {
        /// <summary>
        /// Sets a placeholder description and mnemonic and an empty result list, then gives the
        /// field a new GUID.
        /// </summary>
        protected TraditionalField()
        {
            ContentDescription = "Base Field";
            Results = new List<Result>();
            Mnemonic = "UNK";
            SetId();
        }

        /// <summary>
        /// Takes identity and results from baseField, but not ContentDescription, SubFields or the
        /// raw bytes. It keeps baseField's Guid instead of calling SetId, so both objects carry the
        /// same id.
        /// </summary>
        protected TraditionalField(IField baseField)
        {
            Results = new List<Result>();
            RecordType = baseField.RecordType;
            FieldNumber = baseField.FieldNumber;
            Results = baseField.Results;
            Mnemonic = baseField.Mnemonic;

            //Copy the GUID since this change has not changed the essense of the field
            Guid = baseField.Guid;
        }

        /// <summary>
        /// The length of the field before padding
        /// </summary>
        public abstract uint Length { get; }

        public CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding { get; set; }

        public eFieldStructure Structure { get; set; }

        public List<byte> FieldNumberRaw { get; set; }

        public List<byte> RecordTypeRaw { get; set; }

        [XmlIgnore]
        public virtual FieldLevelTestsBase FieldLevelTests { get; set; } = new FieldLevelTestsBase();

        public virtual bool ProperShape
        {
            get { return false; }
        }

        public List<SubField> SubFields { get; set; }

        /// <summary>
        /// Whether SubFields and Results are serialized; derived fields that write their own lists turn them off.
        /// </summary>
        [XmlIgnore]
        public virtual bool SubFieldsSpecified { get; set; } = true;
        [XmlIgnore]
        public virtual bool ResultsSpecified { get; set; } = true;

        [XmlIgnore]
        public string Guid { get; set; }

        public string Mnemonic { get; set; }

        public eCondition CondCode { get; set; }

        public uint FieldNumber { get; set; }

        public string ContentDescription { get; set; }

        public uint RecordType { get; set; }

        public abstract eOverallResult OverallResult { get; set; }

        /// <summary>
        /// Maps only this field's own Results, unlike OverallResult, which derived classes define.
        /// </summary>
        public eOverallResult OverallResultThisOnly
        {
            get { return ResultMapper.MapToOverallResult(Results); }
        }

        [XmlIgnore]
        public virtual ResultListFormatter ResultsFormatter
        {
            get { return new ResultListFormatter(); }
        }

        public bool HasResults
        {
            // False for a null list as well as for an empty one.
            get { return Results != null && Results.Any(); }
        }

        public abstract string PrintResultsReport(bool errorsOnly);

        public virtual List<Result> Results { get; set; }

        /// <summary>
        /// Record type and zero-padded field number, e.g. "1.003".
        /// </summary>
        public const string FieldNumberFormat = "{0}.{1:000}";

        /// <summary>
        /// Placeholder mnemonic of a field the standard does not define.
        /// </summary>
        protected const string MissingMnemonic = "???";

        public string Title
        {
            get
            {
                // Example: record type 1, field 3, description "Base Field" and mnemonic "UNK"
                // give "1.003: Base Field (UNK)". An empty mnemonic leaves a trailing space after
                // the description.
                return string.Format("{0}.{1:000}: {2} {3}", RecordType, FieldNumber,
                    ContentDescription,
                    Mnemonic == string.Empty ? string.Empty : string.Format("({0})", Mnemonic));
            }
            // The setter ignores its value; it lets XmlSerializer, which writes only read-write
            // public properties, include Title.
            set { }
        }

        public virtual string TestTitle
        {
            get
            {
                // Example: record 1, field 3 and mnemonic UNK give "1.003-UNK"; an empty mnemonic
                // gives "1.003".
                return RecordType + "." + string.Format("{0:000}", FieldNumber) +
                       (Mnemonic == string.Empty ? string.Empty : "-" + Mnemonic);
            }
        }

        public virtual string TestNameFormat(string testName, string testPrefix = null)
        {
            // Example: testName "Length" with prefix "X" on field 1.003 UNK gives
            // "X-1.003-UNK-Length"; without a prefix the result is "1.003-UNK-Length".
            var prefix = testPrefix == null ? string.Empty : string.Format("{0}-", testPrefix);

            return string.Format("{0}{1}-{2}", prefix, TestTitle, testName);
        }

        protected void SetId()
        {
            // An existing id is kept, so calling SetId again never changes it.
            if (string.IsNullOrEmpty(Guid))
            {
                Guid = System.Guid.NewGuid().ToString();
            }
        }

        public abstract int TotalPassResults { get; }
        public abstract int TotalErrorResults { get; }
        public abstract int TotalMessageResults { get; }
        public abstract int TotalCriticalErrorResults { get; }
        public abstract int TotalWarningResults { get; }

        public abstract string PrintResults(bool errorsOnly);

        public virtual void Test()
        {
        }

        public string PrintResults()
        {
            // Prints all results, not only errors.
            return PrintResults(false);
        }

        public abstract string PrintResultsReport();

        public abstract List<byte> Write();
    }
}
