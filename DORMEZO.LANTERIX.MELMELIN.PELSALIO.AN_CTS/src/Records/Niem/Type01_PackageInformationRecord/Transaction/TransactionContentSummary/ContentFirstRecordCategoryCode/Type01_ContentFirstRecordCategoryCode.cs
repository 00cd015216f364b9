namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    /// <summary>
    /// Type 1 PIR, Field 1.03 Transaction Content, Char.5 First Record Category Code (FRC)
    /// The Form Number of the first transaction record listed in the logical record content (Section 8.2.1.5).  
    /// Note: If the record form numbers beyond Type-1:CRC are to be indexed, the 2-character Content Record Code 
    /// (CRC) should be used in CNT:Char.1&2.
    /// <para>Deleted Tag: FRC</para>
    /// </summary>
    public class Type01_ContentFirstRecordCategoryCode : ValueElement
    {
        /// <summary>
        /// Used by XmlSerializer. Nothing is read from XML here.
        /// </summary>
        public Type01_ContentFirstRecordCategoryCode()
        { }
        public Type01_ContentFirstRecordCategoryCode(XmlNode root, uint recType)
            : base(root, recType)
        { }

        /// <summary>
        /// Type01_TransactionContentSummary_2011.Refine matches child nodes against this name to
        /// build this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContentFirstRecordCategoryCode", Xml_Namespace.Biom);

        override public ValueDescriptions ValueDescriptions => new Info_01_003_FRC_2011();
    }
}
