namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes
{
    using System;
    using System.Xml;

    /// <summary>
    /// A leaf adds no report text and no test name of its own. Its results appear only where
    /// another element prints them.
    /// </summary>
    public abstract class LeafElement : Element
    {
        /// <summary>
        /// Parameterless constructor required to satisfy fact that we are using abstract super class.
        /// </summary> 
        public LeafElement()
        {
        }

        protected LeafElement(XmlNode root, UInt32 recType) : base(root)
        {
            this.RecordType = recType;
        }

        /// <summary>
        /// The title is the bare tag, with no record or field numbers.
        /// </summary>
        public override String Title => $"<{this.RootNode.Name}>";

        /// <summary>
        /// Gets or sets type of record that this element is in (For reporting purposes).
        /// </summary> 
        public UInt32 RecordType { get; set; }

        /// <summary>
        /// We block this function and its use because leaves never have a fully realized test name. 
        /// </summary>
        /// <param name="testName"></param>
        /// <param name="testPrefix"></param>
        /// <returns></returns>
        public override String TestNameFormat(string testName, string testPrefix = null) => string.Empty;

        #region Overrides of Object

        /// <summary>
        /// Outputs Result report as string
        /// <see cref="PrintResultsReport"/>
        /// </summary>
        /// <returns></returns>
        public override string ToString() => this.PrintResultsReport(false);
        #endregion

        /// <summary>
        /// Always empty. A parent still writes its blank-line separator before this empty text.
        /// </summary>
        public override string PrintResultsReport(bool errorsOnly) => string.Empty;
    }
}
