/*
 * Models one record of a parsed XML document as an Element with a record type, an optional image
 * and its format, a description and a generated identifier. Building it from an XElement marks the
 * record optional and repeatable, stores the type and assigns a GUID. Parse hands off to Refine,
 * which subclasses override to build the child elements. The field count, the tests and the report
 * then walk those children recursively. The report prints this record's own results and then each
 * child's report in list order.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using Images = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using StringFormats = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using Enums = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using GenericInterfaces = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using XML = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using Classes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
    [XmlInclude(typeof(StringBuilder))]
    public class RecordElement : Element, IRecord, GenericInterfaces.ITestable, GenericInterfaces.IReportStats
    {
        #region Private Variables

        /// <summary>
        /// Identifier for this record instance; SetId fills it with a new GUID string only while it
        /// is still null or empty.
        /// </summary>
        private string m_guid;

        /// <summary>
        /// Image attached to the record; the format it is in is held separately in m_ImageFormat.
        /// </summary>
        private Images.ImageClass m_Image;

        private Enums.eImageFormat m_ImageFormat;

        /// <summary>
        /// Backing value returned and set through Description.
        /// </summary>
        private string m_mnemonic;

        private uint m_recordType;

        #endregion Private Variables

        #region Public Properties

        [XmlIgnore]
        public bool IsSortable
        {
            get { return false; }
        }

        [XmlIgnore]
        public string Guid
        {
            get { return this.m_guid; }
            set { this.m_guid = value; }
        }

        public Images.ImageClass FormattedImage
        {
            get { return this.m_Image; }
            set { this.m_Image = value; }
        }

        public Enums.eImageFormat ImageFormat
        {
            get { return this.m_ImageFormat; }
            set { this.m_ImageFormat = value; }
        }

        public string Description
        {
            get { return this.m_mnemonic; }
            set { this.m_mnemonic = value; }
        }

        public override string Title
        {
            // For example, RecordType 2 and a root named ns:Rec give "Type-2 Record: <ns:Rec>".
            get { return string.Format("Type-{0} Record: <{1}>", this.RecordType, this.RootNode.FullyQualifiedName()); }
        }

        public override string TestTitle
        {
            // Feeds TestNameFormat, so test names for a type-2 record start with "Type2-".
            get { return string.Format("Type{0}", RecordType); }
        }

        public uint RecordType
        {
            get { return this.m_recordType; }
            set { this.m_recordType = value; }
        }

        #endregion Public Properties

        #region Constructors

        public RecordElement()
        {
            // Runs only SetId; no lists are created here, so Elements stays null until it is
            // assigned.
            SetUp();
        }

        public RecordElement(XElement root, uint recType)
            : base(root)
        {
            // Records are optional and repeatable: a minimum of 0 and no maximum, which
            // cardinality messages print as "0 or more". This replaces the 1..1 that the base
            // constructor sets just before.
            this.CardinalityMin = 0;
            this.CardinalityMax = null;

            this.RecordType = recType;

            // Runs after the base constructor, so RootNode and the lists already exist when SetId
            // or an override of it is called.
            SetUp();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// The default is no category code; subclasses override it to supply one.
        /// </summary>
        public virtual string GetRecordCategoryCode()
        {
            return String.Empty;
        }

        /// <summary>
        /// Builds nothing here; subclasses override it to create child Elements from RootNode, and
        /// Parse calls it.
        /// </summary>
        public override void Refine()
        {
        }

        public override string ToString()
        {
            // Gives the full report, passes included, because errorsOnly is false.
            return this.PrintResultsReport(false);
        }

        #endregion Public Methods

        #region Protected Methods

        protected virtual void SetId()
        {
            // Keeps an identifier that was already assigned, so calling SetUp again does not
            // change it.
            if (String.IsNullOrEmpty(this.Guid))
            {
                this.Guid = System.Guid.NewGuid().ToString();
            }
        }

        protected void SetUp()
        {
            SetId();
        }

        #endregion Protected Methods

        #region _Standard Dynamic Methods for Creating Record_
        #region IRecord Members

        public void Parse()
        {
            // Parsing amounts to Refine, so whatever a subclass's Refine builds is the parsed
            // content.
            Refine();
        }

        public virtual uint CountFieldsByNumber(uint num)
        {
            // With no children there can be no fields, so the count is 0 without searching.
            if (this.Elements == null || !this.Elements.Any())
            {
                return 0;
            }

            // The search is recursive, so fields nested at any depth below the record are counted,
            // not only direct children.
            var fields = GetElementsByType<FieldTypeElement>(recursive: true);

            if(fields == null)
            { return 0; }

            // For example, two FieldTypeElement entries with FieldNumber 5 anywhere in the tree
            // return 2 for num 5.
            return (uint)fields.Count(fe => fe.FieldNumber == num);
        }

        public virtual uint? Idc
        {
            // The default is null; subclasses may override it to return a value.
            get { return null; }
        }

        #endregion IRecord Members

        #region IReportStats Members

        /// <summary>
        /// Builds the report as the title, a section break, this record's own results, and a second
        /// section break.
        /// </summary>
        public override string PrintResultsReport(bool errorsOnly)
        {
            StringBuilder reportBuilder = new StringBuilder();

            reportBuilder.AppendLine(this.Title);
            reportBuilder.AppendLine(StringFormats.StringMarkup.SectionBreak);
            reportBuilder.Append(this.PrintResults(errorsOnly));
            reportBuilder.AppendLine(StringFormats.StringMarkup.SectionBreak);

            // Each child adds its own full report, which can recurse further through its own
            // children.
            foreach (Element child in this.Elements.ToList())
            {
                // AppendLine of a newline writes two line breaks, leaving a blank line before each
                // child's report.
                reportBuilder.AppendLine(Environment.NewLine);
                reportBuilder.Append(child.PrintResultsReport(errorsOnly));
            }

            return reportBuilder.ToString();
        }

        #endregion IReportStats Members

        #endregion _Standard Dynamic Methods for Creating Record_
    }
}
