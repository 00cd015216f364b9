/*
 * 2013 variant of the subject pose code. The constructor forwards to the base, so it inherits
 * field number 20, mnemonic POS, the one-character constraint and the 0-to-1 bounds. Only the
 * table used by TestValue changes, to the 2013 subject pose table.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageSubjectPoseCode_2013
{
    public class Type10_FaceImageSubjectPoseCode_2013 : Type10.FaceImage.FaceImageSubjectPoseCode.Type10_FaceImageSubjectPoseCode
    {
        /// <summary>
        /// Repeats the base element name and namespace; this static field hides the inherited Info.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageSubjectPoseCode",
            Xml_Namespace.Biom);

        public Type10_FaceImageSubjectPoseCode_2013()
        {
        }

        public Type10_FaceImageSubjectPoseCode_2013(XElement root, uint recType) : base(root, recType)
        {
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var actual = TestNameFormat("Value");
            return ValueElementTests.TestValueInTable(this, actual, AnsiPelsalioTables2013.TableSubjectPose);
        }
    }
}
