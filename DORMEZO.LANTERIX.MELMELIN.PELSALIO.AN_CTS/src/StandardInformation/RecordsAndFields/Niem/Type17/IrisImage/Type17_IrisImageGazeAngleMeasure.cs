/*
 * Models the optional IrisImageGazeAngleMeasure element, field 41 with mnemonic GAZ, in the Biom
 * namespace. The base gets a numeric constraint with the bounds 1 and 2. TestValue checks the
 * value as a number against the inclusive range 0 to 90 and reports at level L1.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_IrisImageGazeAngleMeasure : ValueElement
    {
        public Type17_IrisImageGazeAngleMeasure()
        {
        }

        /// <summary>
        /// The bounds 1 and 2 fit every value of the range, from "0" to "90".
        /// </summary>
        public Type17_IrisImageGazeAngleMeasure(XElement root, uint recType) : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 41;
            Mnemonic = "GAZ";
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
            string value = GetValueString(false);
            // Both ends count: "0" and "90" pass, and "91" fails. The value is passed as a string,
            // so its conversion to a number takes place inside InclusiveRange.
            return AssertTest.InclusiveRange(eLevel.L1, testName, value, 0u, 90);            
        }

        public new static readonly Xml_Information Info = new Xml_Information("IrisImageGazeAngleMeasure", Xml_Namespace.Biom);
    }
}
