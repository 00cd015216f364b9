namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

    [XmlInclude(typeof(Result))]
    [XmlInclude(typeof(UserDefinedElement))] 
    [XmlInclude(typeof(StringBuilder))]
    public class UserDefinedElement : Element
    {
        // <summary>
        // Service constructor
        // </summary> 
        public UserDefinedElement()
        {
        }

        public UserDefinedElement(XElement root, UInt32 recType) : base(root)
        {
            this.RecordType = recType; 
        }


        /// <summary>
        /// The trailing space is part of the title as printed.
        /// </summary>
        public override string Title => $"Element: <{this.RootNode.FullyQualifiedName()}> ";

        public override string TestTitle => "UserDefined";

        // <summary>
        // Gets or sets type of record that this element is in (For reporting purposes).
        // </summary> 
        public UInt32 RecordType { get; set; }

        #region Overrides of Object
        
        // <summary>
        // Outputs Result report as string
        // <see cref="PrintResultsReport"/>
        // </summary> 
        public override string ToString() => this.PrintResultsReport(false);

        /// <summary>
        /// Uses soft breaks and no blank line between children, unlike the field and container
        /// reports. AppendLine after the results adds one extra line break.
        /// </summary>
        public override string PrintResultsReport(bool errorsOnly)
        {
            var report = new StringBuilder();

            _ = report.AppendLine(this.Title);
            _ = report.AppendLine(StringMarkup.SoftBreak); 
            _ = report.AppendLine(this.PrintResults(errorsOnly));
            _ = report.AppendLine(StringMarkup.SoftBreak);
            foreach (var e in this.Elements)
            {
                _ = report.AppendLine(e.PrintResultsReport(errorsOnly));
            }

            return report.ToString();
        }
        #endregion

        #region ITestable Implementations
        public override void Test()
        {
            // The base checks run first, so their results come before the not-implemented entry.
            base.Test();
            string testName = this.TestNameFormat("ElementUserDefined");

            // The namespace rule cannot be checked automatically. It is always recorded as not
            // implemented so the report shows it needs manual review.
            this.Results.Add(new Result(eLevel.L1, testName, eResult.Message, $"<{this.RootNode.FullyQualifiedName()}>  must be user-defined in a separate, user-declared namespace and must follow NIEM rules."));
        }
        #endregion

        /// <summary>
        /// Each call appends to Elements without clearing it, so calling Refine twice duplicates
        /// the children. The children are not refined here, so only one level is collected per
        /// call.
        /// </summary>
        public override void Refine()
        {
            // Child elements of the root node; comments are not elements, so none are collected.
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (XElement node in this.RootNode.Elements())
            {
                // Children inherit this element's record type so their reports are labelled with
                // the same record.
                this.Elements.Add(new UserDefinedElement(node, this.RecordType));
            }
        }
    }
}
