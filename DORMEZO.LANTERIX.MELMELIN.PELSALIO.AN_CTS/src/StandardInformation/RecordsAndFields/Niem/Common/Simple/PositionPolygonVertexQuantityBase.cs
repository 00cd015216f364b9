/*
 * Describes a vertex count field read from XML, limited to 1 to 2 numeric characters. The lower
 * bound of the range test is stored per instance and defaults to 2. The upper bound, 99, is the
 * largest two-digit number. TestValue reads the stored bound each time the test runs.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    public class PositionPolygonVertexQuantityBase : ValueElement
    {
        /// <summary>
        /// Set only by the full constructor; after the parameterless one it stays 0, and the range
        /// test then accepts 0.
        /// </summary>
        private readonly uint _minValidValue;

        public PositionPolygonVertexQuantityBase() { }

        /// <summary>
        /// Callers may pass a different minimum; if they pass none, 2 applies.
        /// </summary>
        public PositionPolygonVertexQuantityBase(XElement root, uint recType, uint fldNum, uint minValidValue = 2)
            : base(
                root,
                recType,
                new CharacterConstraints(1, 2, new Numeric())
                )
        {
            FieldNumber = fldNum;
            Mnemonic = "NOP";
            _minValidValue = minValidValue;
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "PositionPolygonVertexQuantity",
                Xml_Namespace.Biom
                );

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            var value = GetValueString();
            // With the default minimum, "1" fails and "2" to "99" pass; a caller passing 3 makes
            // "2" fail too.
            return AssertTest.InclusiveRange(eLevel.L1, name, value, _minValidValue, 99);
        }
    }
}
