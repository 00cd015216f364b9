/*
 * Models the horizontal coordinate of a 3D face feature point as a numeric value element. The
 * constructor sets character rules, the mnemonic and the field number handed down by the parent.
 * TestValue then checks that the value string falls within 1 to 99999.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.AssertTest;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011
{
    public class FeaturePointHorizontalCoordinateValueBase : ValueElement
    {
        public static new readonly Xml_Information Info = new("FeaturePointHorizontalCoordinateValue",Xml_Namespace.Biom);
        public FeaturePointHorizontalCoordinateValueBase()
        {}

        /// <summary>
        /// The constraint is built from 1, 5 and Numeric; 99999 is the largest five-digit number,
        /// matching the top of the range checked in TestValue.
        /// </summary>
        public FeaturePointHorizontalCoordinateValueBase(XElement root,uint recType,uint fldNum)
            : base(root, recType, new CharacterConstraints(1U,5,new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "HCX";
        }

        public override void Test()
        {
            base.Test();
        }
        public override Result TestValue()
        {
            // The test ID and value string feed InclusiveRange at level L1 with bounds 1 and
            // 99999; for example 250 lies inside, while 0 falls below the lower bound.
            string ID = TestNameFormat("Value", null);
            string value = GetValueString(false);
            return InclusiveRange(eLevel.L1, ID, value, 1U, 99999);
        }
    }
}
