using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// Number of polygon vertices (NOP): from minValidValue (2 or 3 by the caller's field) to 99.
    /// </summary>
    public class PositionPolygonVertexQuantityBase : ValueElement
    {
        private readonly uint _minValidValue;

        public static readonly Xml_Information Info = new Xml_Information("PositionPolygonVertexQuantity", Xml_Namespace.Biom);

        public PositionPolygonVertexQuantityBase() { }

        public PositionPolygonVertexQuantityBase(XmlNode root, uint recType, uint fldNum, uint minValidValue = 2)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "NOP";
            _minValidValue = minValidValue;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);
            return AssertTest.InclusiveRange(eLevel.L1, testName, GetValueString(AllowWhiteSpace), _minValidValue, 99);
        }
    }
}
