/*
 * Models the vertical coordinate of a 3D face feature point as a numeric value element with the
 * same shape as its horizontal sibling. The constructor sets character rules, the parent's field
 * number and the mnemonic. TestValue checks the value string against 1 to 99999.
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
    public class FeaturePointVerticalCoordinateValueBase : ValueElement
    {
        public static new readonly Xml_Information Info = new("FeaturePointVerticalCoordinateValue",Xml_Namespace.Biom);
        public FeaturePointVerticalCoordinateValueBase()
        {}

        /// <summary>
        /// The constraint is built from 1, 5 and Numeric; 99999, the largest five-digit number, is
        /// also the top of the range checked in TestValue.
        /// </summary>
        public FeaturePointVerticalCoordinateValueBase(XElement root,uint recType,uint fldNum)
            : base(root, recType, new CharacterConstraints(1U,5,new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "HCY";
        }

        public override void Test()
        {
            base.Test();
        }
        public override Result TestValue()
        {
            // The test ID and value string go to InclusiveRange at level L1; for example 99999
            // passes as the upper bound, while 100000 lies above it.
            string ID = TestNameFormat("Value", null);
            string value = GetValueString(false);
            return InclusiveRange(eLevel.L1, ID, value, 1U, 99999);
        }
    }
}
