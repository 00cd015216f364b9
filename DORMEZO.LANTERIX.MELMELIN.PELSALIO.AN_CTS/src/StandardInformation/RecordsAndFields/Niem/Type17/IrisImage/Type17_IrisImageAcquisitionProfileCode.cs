/*
 * Models the optional IrisImageAcquisitionProfileCode element, field 31 with mnemonic IAP, in the
 * Biom namespace. The base receives a numeric character constraint. TestValue then requires the
 * value to equal one of three fixed codes and reports a mismatch at level L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Linq.Expressions;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_IrisImageAcquisitionProfileCode : ValueElement
    {
        public Type17_IrisImageAcquisitionProfileCode()
        {
        }

        /// <summary>
        /// The constraint takes the bounds 2 and 2 with Numeric characters; each accepted key below
        /// is two digits, so these bounds and the key list agree.
        /// </summary>
        public Type17_IrisImageAcquisitionProfileCode(XElement root, uint recType) : base(root, recType, new CharacterConstraints(2, 2, new Numeric()))
        {
            FieldNumber = 31;
            Mnemonic = "IAP";
            CardinalityMin = 0;
            CardinalityMax = 1; 
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");
            // The keys are strings, so the value is compared as text: "30" is a member and "25" is
            // not.
            string[] keys = new[] { "20", "30", "40" };
            string value = GetValueString(false);
            return AssertTest.MemberOf(eLevel.L1, testName, value, keys); 
        }

        /// <summary>
        /// Hides the base Info, so this type reports its own element name.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("IrisImageAcquisitionProfileCode", Xml_Namespace.Biom);
    }
}
