/*
 * Represents the optional geographic name set code of the Type 1 transaction as a value element
 * allowed zero or one time, with valid values described by Info_01_018_GNS_2013. Cardinality is
 * set only in the XmlNode constructor, so an instance made with the empty constructor keeps
 * ValueElement's defaults.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionGeographicNameSetCode
{
    public class Type01_TransactionGeographicNameSetCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionGeographicNameSetCode", Xml_Namespace.Biom);

        public Type01_TransactionGeographicNameSetCode()
        {
        }

        public Type01_TransactionGeographicNameSetCode(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0U;
            CardinalityMax = 1U;
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_01_018_GNS_2013(); }
        }
    }
}
