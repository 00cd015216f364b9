namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes
{
    using System;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

    /// <summary>
    /// Field numbers plus optional mnemonic form the report label, and each child is reported
    /// beneath this field.
    /// </summary>
    [XmlInclude(typeof(StringBuilder))] 
    public abstract class FieldTypeElement : Element, IField, IFieldDescriptors, ITestable
    {
        /// <summary> 
        /// 'Legacy Element' is the element type title that appears in the reports. 
        /// </summary>
        public const string LegacyElementTitle = "Legacy Element";


        /// <summary>
        /// Service constructor
        /// </summary>
        public FieldTypeElement()
        {
        }

        protected FieldTypeElement(XmlNode root, UInt32 recType) : base(root)
        {
            this.RecordType = recType;
            // NoMnemonic marks the absence of a mnemonic so the label can drop the suffix. Only
            // this constructor sets it. An instance built with the parameterless constructor keeps
            // a null Mnemonic.
            this.Mnemonic = SharedConstants.NoMnemonic; 
        }


        // <summary>
        // Gets or sets condition marker. X, O or M.  Mandatory, Optional, or Conditional.
        // This is marked for each field. works with instructions element
        // </summary> 
        public eCondition CondCode { get; set; }

        // <summary>
        // Gets or sets field number of field for example, 005.
        // </summary>
        public UInt32 FieldNumber { get; set; }

        // <summary>
        // Gets or sets string containing meaningful description of field and what it contains
        // </summary>
        public string ContentDescription { get; set; }


        // <summary>
        // Gets or sets mnemonic name for element
        // </summary>
        public string Mnemonic { get; set; }

        // <summary>
        // Gets or sets GUID key to meta-dictionary for this element
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Construct numbers for labeling report
        /// </summary>
        /// <returns></returns>
        protected string LabelNumbers => $"{this.RecordType}.{this.FieldNumber:000}";

        /// <summary>
        /// Construct numbers for titling report
        /// </summary>
        /// <returns></returns>
        protected string LabelNumbersWithMnemonic => $"{this.LabelNumbers}{(this.Mnemonic == SharedConstants.NoMnemonic ? string.Empty : $"-{this.Mnemonic}")}"; 

      
        /// <summary>
        /// Gets element title
        /// </summary>
        public override String Title => $"{this.LabelNumbersWithMnemonic}: <{this.RootNode.Name}>";

        #region ITestable Implementation
        /// <summary>
        /// The test title reuses the label without the tag name, e.g. "2.005-IDC", so test names do
        /// not depend on the XML element name.
        /// </summary>
        public override String TestTitle => this.LabelNumbersWithMnemonic;

        /// <summary>
        /// Gets or sets type of record that this element is in (For reporting purposes).
        /// </summary> 
        public UInt32 RecordType { get; set; }
 
        #endregion

        #region Overrides of Object
        /// <summary>
        /// Outputs Result report as string
        /// <see cref="PrintResultsReport"/>
        /// </summary>
        /// <returns></returns>
        public override string ToString() => this.PrintResultsReport(false);
        #endregion

        /// <summary>
        /// Same layout as the container report. Only the title differs, since it carries the record
        /// and field numbers.
        /// </summary>
        public override string PrintResultsReport(bool errorsOnly)
        {
            var report = new StringBuilder();

            _ = report.AppendLine(this.Title);
            _ = report.AppendLine(StringMarkup.HardBreak);
            _ = report.Append(this.PrintResults(errorsOnly));
            _ = report.AppendLine(StringMarkup.HardBreak);

            foreach (var e in this.Elements)
            {
                _ = report.AppendLine(Environment.NewLine);
                _ = report.Append(e.PrintResultsReport(errorsOnly));
            }

            return report.ToString();
        }
    }
}
