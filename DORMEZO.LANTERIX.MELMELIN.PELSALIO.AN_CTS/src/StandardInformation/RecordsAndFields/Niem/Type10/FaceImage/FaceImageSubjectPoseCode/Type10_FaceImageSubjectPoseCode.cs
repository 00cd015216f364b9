/*
 * Checks the subject pose code of a Type-10 face image (field 20, mnemonic POS), one alphabetic
 * character present at most once. TestValue validates the value against the 2011 subject pose
 * table via ValueElementTests.TestValueInTable rather than an inline list. The 2013 variant
 * derives from this class and overrides TestValue but not the constructor settings, so those
 * settings apply to both.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageSubjectPoseCode
{
    public class Type10_FaceImageSubjectPoseCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageSubjectPoseCode",
            Xml_Namespace.Biom);

        public Type10_FaceImageSubjectPoseCode()
        {
        }

        public Type10_FaceImageSubjectPoseCode(XElement root, uint recType) : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 20;
            Mnemonic = "POS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var actual = TestNameFormat("Value");
            // Fixed to the 2011 table; the 2013 subclass replaces this method to point at the 2013
            // table instead.
            return ValueElementTests.TestValueInTable(this, actual, AnsiPelsalioTables2011.TableSubjectPose);
        }
    }
}
