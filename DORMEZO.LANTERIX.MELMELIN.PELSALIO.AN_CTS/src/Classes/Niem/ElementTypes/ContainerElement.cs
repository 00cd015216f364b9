namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes
{
    using System;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    [XmlInclude(typeof(StringBuilder))]
    public abstract class ContainerElement : Element
    {
        // <summary>
        // Parameterless constructor required to satisfy fact that we are using abstract super class.
        // </summary>
        public ContainerElement()
        {
        }

        /// <summary>
        /// Only this constructor sets the record type. The parameterless one leaves it at zero.
        /// </summary>
        protected ContainerElement(XmlNode root, UInt32 recType) : base(root)
        {
            this.RecordType = recType;
        }

        public override String Title
        {
            get
            {
                return String.Format("Container: <{0}>", this.RootNode.Name);
            }
        }

        // <summary>
        // Gets or sets type of record that this element is in (For reporting purposes).
        // </summary> 
        public UInt32 RecordType { get; set; }


        // <summary>
        // Returns string representaiton of results report. PrintResultsReport(false);
        // </summary> 
        public override string ToString() => this.PrintResultsReport(false);

        /// <summary>
        /// Layout: title, hard break, this element's results, hard break, then each child's report.
        /// The errorsOnly flag is passed down unchanged, so filtering applies to the whole tree.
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
                // Passing a newline to AppendLine writes two line breaks, which leaves a blank
                // line before every child. This happens even when the child's report is empty.
                _ = report.AppendLine(Environment.NewLine);
                _ = report.Append(e.PrintResultsReport(errorsOnly));

            }

            return report.ToString();
        }
    }
}
