namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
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

        public UserDefinedElement(XmlNode root, UInt32 recType) : base(root)
        {
            this.RecordType = recType; 
        }


        /// <summary>
        /// The trailing space is part of the title as printed.
        /// </summary>
        public override string Title => $"Element: <{this.RootNode.Name}> ";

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
            this.Results.Add(new Result(eLevel.ELEMENT, testName, eResult.TEST_NOT_IMPLEMENTED, $"<{this.RootNode.Name}>  must be user-defined in a separate, user-declared namespace and must follow NIEM rules."));
        }
        #endregion

        /// <summary>
        /// Each call appends to Elements without clearing it, so calling Refine twice duplicates
        /// the children. The children are not refined here, so only one level is collected per
        /// call.
        /// </summary>
        public override void Refine()
        {
            // Create a list of Child-Nodes from the Root-Node. Subtract all the comment nodes.
            var childNodes = this.RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != SharedConstants.CommentId);

            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (XmlNode node in childNodes)
            {
                // Children inherit this element's record type so their reports are labelled with
                // the same record.
                this.Elements.Add(new UserDefinedElement(node, this.RecordType));
            }
        }
    }
}
