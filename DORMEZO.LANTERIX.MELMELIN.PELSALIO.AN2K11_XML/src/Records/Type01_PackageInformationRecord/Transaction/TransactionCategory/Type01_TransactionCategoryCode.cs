/*
 * Represents the transaction category code as a value element in the Biom namespace, with
 * character constraints (1, 16, Alphabetic), and checks its value through the shared opaque-value
 * test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCategory
{
    public class Type01_TransactionCategoryCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionCategoryCode", Xml_Namespace.Biom);

        public Type01_TransactionCategoryCode()
        {
        }

        public Type01_TransactionCategoryCode(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, 16, new Alphabetic()))
        {
            // The record type is fixed to the package information record's type, whatever recType
            // was passed to the base constructor.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 4;
            Mnemonic = "TOT";
        }

        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
