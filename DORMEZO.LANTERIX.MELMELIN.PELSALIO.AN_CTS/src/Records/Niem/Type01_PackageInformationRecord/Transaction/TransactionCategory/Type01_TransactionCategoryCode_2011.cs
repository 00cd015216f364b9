/*
 * Wraps a transaction category code as a value element whose value descriptions come from
 * Info_01_004_TOT_2011. The 2013 transaction container dispatches to
 * Type01_TransactionCategoryCode_2013 rather than to this class.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCategory
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Xml;

    public class Type01_TransactionCategoryCode_2011 : ValueElement
    {
        /// <summary>
        /// Element name and namespace used to recognize this node by its qualified name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("TransactionCategoryCode", Xml_Namespace.Biom);

        public Type01_TransactionCategoryCode_2011()
        {
        }

        public Type01_TransactionCategoryCode_2011(XmlNode root, uint recType) : base(root, recType)
        {
        }

        /// <summary>
        /// A new description object is built on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_01_004_TOT_2011();
    }
}
