/*
 * Represents the transaction category code as a single value element in the biometric namespace.
 * Its allowed values and descriptions come from a new Info_01_004_TOT_2013 object built on each
 * read of ValueDescriptions. The XmlNode constructor hands parsing to ValueElement, and the empty
 * constructor serves XmlSerializer.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCategory
{
    public class Type01_TransactionCategoryCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionCategoryCode", Xml_Namespace.Biom);

        public Type01_TransactionCategoryCode_2013()
        {
        }

        public Type01_TransactionCategoryCode_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_01_004_TOT_2013(); }
        }
    }
}
