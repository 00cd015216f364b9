/*
 * Represents the face acquisition profile code, field 13 with mnemonic SAP. It is an optional
 * single value whose constructor applies CharacterConstraints with arguments 1, 2 and Numeric.
 * Instead of a numeric range check, TestValue checks the value against the 2011 subject
 * acquisition profile table.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionProfileCode
{
    public class Type10_FaceImageAcquisitionProfileCode : ValueElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("FaceImageAcquisitionProfileCode", Xml_Namespace.Biom);
        #endregion

        #region Constructors
        public Type10_FaceImageAcquisitionProfileCode() : base() { }
        public Type10_FaceImageAcquisitionProfileCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 13;
            Mnemonic = "SAP";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        #endregion
        #region Methods
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string elementName = TestNameFormat("Value");
            // The element itself is passed, so the shared table test reads the value from it. The
            // name built by TestNameFormat labels the result.
            return ValueElementTests.TestValueInTable(this, elementName, AnsiPelsalioTables2011.TableSubjectAcquisitionProfile);
        }
        #endregion
    }
}
