/*
 * Holds the transaction minor version as exactly two numeric characters, with field number 2 and
 * mnemonic VER, and passes only when the value is the string "00".
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionMinorVersionValue
{
    /// <summary>
    /// /biom:BiometricInformationPackage/cbeff:BiometricData/cbeff:BIRInformation/cbeff:BDBInformation/biom:BiographicData/nc:Subject/biom:SubjectTransactionInformation/biom:TransactionMinorVersionValue
    /// </summary>
    public class Type01_TransactionMinorVersionValue : ValueElement
    {
        public Type01_TransactionMinorVersionValue() : base()
        { }

        public Type01_TransactionMinorVersionValue(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(minLength: 2, maxLength: 2, characterType: new Numeric()))
        {
            FieldNumber = 2;
            Mnemonic = "VER";
            // Leading zeros are allowed because the only accepted value, "00", begins with one.
            AllowLeadingZeros = true;
        }

        public static readonly Xml_Information Info = new Xml_Information("TransactionMinorVersionValue", Xml_Namespace.Biom);

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value", null);
            // Compares the raw string, so "01" fails, and "0" fails both here and against the
            // two-character length constraint.
            return AssertTest.Equal(eLevel.LEVEL_1,
                                    testName,
                                    GetValueString(AllowWhiteSpace),
                                    "00",
                                    false,
                                    null);
        }
    }
}
