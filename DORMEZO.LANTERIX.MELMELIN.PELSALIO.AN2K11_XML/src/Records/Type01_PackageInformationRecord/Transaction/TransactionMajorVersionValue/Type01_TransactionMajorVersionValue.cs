/*
 * Represents the transaction major version field (field 2, mnemonic VER) as a numeric value of one
 * or two digits, and its value test accepts only the strings "5" or "05".
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionMajorVersionValue
{
    public class Type01_TransactionMajorVersionValue : ValueElement
    {
        public Type01_TransactionMajorVersionValue()
        {
        }

        public Type01_TransactionMajorVersionValue(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 2;
            Mnemonic = "VER";
            // Leading zeros are allowed so that "05", which TestValue accepts, also passes the
            // numeric character constraint.
            AllowLeadingZeros = true;
        }

        public static readonly Xml_Information Info = new Xml_Information("TransactionMajorVersionValue", Xml_Namespace.Biom);

        protected override Result TestValue()
        {
            // The value string is read using the element's whitespace setting and must equal one
            // listed string exactly, so "5" and "05" pass while "6" fails. A failure is reported
            // at level L1.
            var name = TestNameFormat(ValueTitle);
            var list = new List<string> {"5", "05"};
            return AssertTest.MemberOf(eLevel.L1, name, GetValueString(AllowWhiteSpace), list.ToArray());
        }
    }
}
