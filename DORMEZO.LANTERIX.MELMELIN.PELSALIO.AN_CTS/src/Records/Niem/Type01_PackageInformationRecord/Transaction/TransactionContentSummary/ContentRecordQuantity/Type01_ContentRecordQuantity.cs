namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordQuantity
{
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    /// <summary>
    /// Type 1 PIR, Field 1.03 Transaction Content, Char.6 Content Record Quantity (CRC) 
    /// Number of transaction records that are included in the logical record.   
    /// It includes all records from start of PIR thru end of PIR record (not counting Start and End of Package records).
    /// <para>Deleted Tag: CRC</para>
    /// </summary>
    public class Type01_ContentRecordQuantity
        : ValueElement 
    {
        /// <summary>
        /// Used by XmlSerializer. FieldNumber and Mnemonic keep their defaults here, because only
        /// the node constructor sets them.
        /// </summary>
        public Type01_ContentRecordQuantity()
        { }
        public Type01_ContentRecordQuantity(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Field 3 with mnemonic CRC, the same field number as the enclosing transaction
            // content summary. The CRC count test finds this element through Info, not through
            // these values.
            FieldNumber = 3;
            Mnemonic = "CRC";
        }

        public static readonly Xml_Information Info = new Xml_Information("ContentRecordQuantity", Xml_Namespace.Biom);

        override public ValueDescriptions ValueDescriptions => new Info_01_003_CRC_2011();
    }
}
