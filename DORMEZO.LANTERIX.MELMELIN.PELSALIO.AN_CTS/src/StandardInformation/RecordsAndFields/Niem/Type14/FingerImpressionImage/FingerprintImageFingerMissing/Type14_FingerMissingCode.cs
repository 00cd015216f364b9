/*
 * Validates one coded value inside a finger-missing field. The XML constructor binds the element
 * to a character constraint of exactly two letters, and TestValue checks the text against a fixed
 * list of two allowed codes. The static Info is the name-and-namespace key that the parent field
 * compares child element names against when deciding to build this class.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageFingerMissing
{
    public class Type14_FingerMissingCode : ValueElement
    {
        public Type14_FingerMissingCode()
        {
        }

        /// <summary>
        /// The base receives the constraint, so the base checks length (minimum and maximum both 2)
        /// and letters only. FieldNumber and Mnemonic are assigned after the base constructor has
        /// run.
        /// </summary>
        public Type14_FingerMissingCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 2, new Alphabetic()))
        {
            FieldNumber = 18;
            Mnemonic = "ABC";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");
            // A value passes only if it is one of these two strings; for example, "XY" is in
            // neither and gives an L1 failure.
            string[] enumeration = { "XX", "UP" };
            string actual = GetValueString(false);
            return AssertTest.MemberOf(eLevel.L1, name, actual, enumeration);
        }

        public static readonly Xml_Information Info = new Xml_Information("FingerMissingCode", Xml_Namespace.Biom);
    }
}
