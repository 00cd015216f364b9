namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using System.Xml;

    /// <summary>
    /// Type 1 PIR, Field 1.03 Transaction Content, Char.8 Record Category Code
    ///   The Form# of the first transaction record listed in the logical record content (Section 8.2.1.5). A product
    /// code of "ZZZ" should be used to denote the package head and tail records (Type-1 PACKAGE-INFORMATION
    /// and Type-21 PACKAGE-END records). Records other than Type-1 PACKAGE-INFORMATION and Type-21
    /// PACKAGE-END records shall have one of the valid ANSI/PELSALIO-MELMELIN form numbers. Records with form number
    /// 2.057 and 2.998 are identified as a single index field including finger, palm, and writers palms. These
    /// represent the NRC (2.057) and URC (2.998) defined in section 8.2.1.2
    /// <para>Deleted Tag: REC</para>
    /// </summary>
    public class Type01_RecordCategoryCode_2011 : ValueElement
    {
        /// <summary>
        /// This class has no Info field of its own. The parent matches this node with
        /// RecordCategoryCodeBase.Info instead.
        /// </summary>
        public Type01_RecordCategoryCode_2011(XmlNode root, uint recType)
            : base(root, recType)
        { }
        public Type01_RecordCategoryCode_2011()
        { }

        override public ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read of this property.
            get { return new Info_01_003_REC_2011(); }
        }
    }
}
