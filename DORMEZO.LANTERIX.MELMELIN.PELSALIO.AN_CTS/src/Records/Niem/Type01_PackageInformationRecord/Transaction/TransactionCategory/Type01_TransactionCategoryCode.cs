/*
 * Models a single text value of the package information record's transaction data, limited to 1–16
 * alphabetic characters and tagged with field number 4 and mnemonic TOT. The XML node constructor
 * sets the constraints and identity, and TestValue hands the value to the shared opaque test
 * instead of checking it against a list of codes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCategory
{
    /// <summary>
    /// /biom:BiometricInformationPackage/cbeff:BiometricData/cbeff:BIRInformation/cbeff:BDBInformation/biom:BiographicData/nc:Subject/biom:SubjectTransactionInformation/biom:TransactionCategoryCode
    /// </summary>
    public class Type01_TransactionCategoryCode : ValueElement
    {
        /// <summary>
        /// Sets no constraints, field number or mnemonic; only the XmlNode constructor fills those.
        /// </summary>
        public Type01_TransactionCategoryCode()
        { }

        public Type01_TransactionCategoryCode(XmlNode root, uint recType) :
            base(root,
                 recType,
                 new CharacterConstraints(minLength: 1,
                                          maxLength: 16,
                                          characterType: new Alphabetic()))
        {
            // Assigned after the base call, so this fixed record type replaces any record type the
            // base stored from recType.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 4;
            Mnemonic = "TOT";
        }

        public static readonly Xml_Information Info = new Xml_Information("TransactionCategoryCode", Xml_Namespace.Biom);

        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
