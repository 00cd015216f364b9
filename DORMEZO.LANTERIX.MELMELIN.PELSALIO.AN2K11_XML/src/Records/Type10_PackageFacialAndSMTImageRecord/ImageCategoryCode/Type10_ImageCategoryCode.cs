/*
 * Models an image category code held as 4 to 11 alphabetic characters, where the hyphen is the
 * only other character allowed. The value is accepted only if it appears in a lookup table from
 * the shared helpers. The parameterized constructor sets the field number and the mnemonic. The
 * other checks come from the base class through Test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageCategoryCode
{
    public class Type10_ImageCategoryCode : ValueElement
    {
        //<biom:ImageCategoryCode>
        public static readonly Xml_Information Info = new Xml_Information("ImageCategoryCode", Xml_Namespace.Biom);

        #region ---------- Constructors ----------

        public Type10_ImageCategoryCode() { }

        public Type10_ImageCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(4, 11, new AlphabeticSpecial(new byte[] { (byte)'-' })))
        {
            FieldNumber = 3;
            Mnemonic = "IMT";
        }

        #endregion -------- Constructors --------

        #region -------------- Test -------------

        public override void Test()
        {
            base.Test();
        }

        #region -------- Custom Test Methods --------
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);

            // Membership is checked against Tables.Table58 through the shared ValueElementTests
            // helper, not with a local list, so changing the table changes what is accepted here.
            return ValueElementTests.TestValueInTable(this, testName, Tables.Table58);
        }

        #endregion -------- Custom Test Methods --------
        #endregion -------------- Test -------------
    }
}
