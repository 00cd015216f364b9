using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureSize
{
    /// <summary>
    /// Field 41 (HGT): one to three digits, and the value must be at least 1.
    /// </summary>
    public class Type10_PhysicalFeatureHeightMeasure : ValueElement
    {
        //<biom:PhysicalFeatureHeightMeasure>
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureHeightMeasure", Xml_Namespace.Biom);

        #region ---------- Constructors ----------

        public Type10_PhysicalFeatureHeightMeasure() { }

        public Type10_PhysicalFeatureHeightMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 41;
            Mnemonic = "HGT";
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
            var val = GetValueString(AllowWhiteSpace);

            // The three-digit limit caps the value at 999. This test only adds the lower bound, so
            // "0" passes the character check but fails here.
            return AssertTest.GreaterThanEqual(eLevel.L1, testName, val, 1u);
        }

        #endregion ------ Custom Test Methods --------
        #endregion ----------- Test ------------
    }
}
