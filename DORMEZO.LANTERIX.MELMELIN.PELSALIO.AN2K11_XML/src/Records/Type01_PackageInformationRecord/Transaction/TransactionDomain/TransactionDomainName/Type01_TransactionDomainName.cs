/*
 * Represents the transaction domain name as a value element. It allows ASCII-printable characters
 * with a lower bound of 1 and no upper bound, and checks its value with the shared opaque-value
 * test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDomain.TransactionDomainName
{
    public class Type01_TransactionDomainName : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("TransactionDomainName", Xml_Namespace.Biom);

        public Type01_TransactionDomainName()
        {
        }

        public Type01_TransactionDomainName(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1, null, new AsciiPrintable()))
        {
            // The record type is fixed to the package information record's type, whatever recType
            // was given to the base constructor.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 13;
            Mnemonic = "DNM";
        }

        /// <summary>
        /// Adds nothing to the inherited test; it only forwards to base.Test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
