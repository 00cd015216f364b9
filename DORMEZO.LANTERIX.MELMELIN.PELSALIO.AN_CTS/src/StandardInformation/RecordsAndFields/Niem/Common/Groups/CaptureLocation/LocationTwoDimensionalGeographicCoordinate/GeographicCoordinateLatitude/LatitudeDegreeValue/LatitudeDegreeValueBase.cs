/*
 * Wraps the degrees part of a latitude. Its text may be 1 to 9 characters drawn from digits and
 * the negative-decimal special characters. TestValue compares it with -90.0 and 90.0 through
 * AssertTest.InclusiveRange at level L1.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue
{
    /// <summary>
    ///     Latitude Degree value 
    /// </summary>
    public class LatitudeDegreeValueBase : ValueElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public LatitudeDegreeValueBase()
        {
        }

        /// <summary>
        /// The base stores the CharacterConstraints, and this body only sets the field number,
        /// mnemonic and cardinality.
        /// </summary>
        public LatitudeDegreeValueBase(XElement root, uint recType) : base(root, recType,new CharacterConstraints(1, 9,new NumericSpecial(CharTypeSpecial.NegativeDecimalSpecialChars())))
        {
            FieldNumber = 998;
            Mnemonic = "LTD";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        
        /// <summary>
        /// GeographicCoordinateLatitudeBase compares each child's fully qualified name with this
        /// Info to decide whether to build this type.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LatitudeDegreeValue",
            Xml_Namespace.Nc);

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Only the range is checked here; the character and length rules come from the constraint
        /// given to the base.
        /// </summary>
        public override Result TestValue()
        {
            string resultName = TestNameFormat("Value");
            // The string from GetValueString is passed unparsed. For example, "-45.5" has 5
            // characters, within the 9 allowed, and lies between -90.0 and 90.0.
            return AssertTest.InclusiveRange(eLevel.L1, resultName, GetValueString(), -90.0, 90.0);
        }
    }
}
