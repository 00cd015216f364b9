using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionCode
{
    /// <summary>
    /// Contains the complete set of Field Markers used to indicate specific facial characteristics contained within a Facial Image.
    /// </summary>
    public class Type10_FaceImageDescriptionCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageDescriptionCode", Xml_Namespace.Biom);

        public Type10_FaceImageDescriptionCode()
        {
        }
        /// <summary>
        /// The value must be 3 to 20 alphabetic characters. Field 26 may appear from 0 to 50 times.
        /// </summary>
        public Type10_FaceImageDescriptionCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 20, new Alphabetic()))
        {
            FieldNumber = 26;
            Mnemonic = An2K11Tags.FieldMnem.SXS;
            CardinalityMin = 0;
            CardinalityMax = 50;
        }

        public override void Test()
        {
            base.Test();
        }

        #region Validation

        /// <summary>
        /// This test that is performed for each of the above detail elements.
        /// Checks if the value of the detail Element is null and/or builds the result vector.
        /// </summary>
        /// <returns></returns>
        protected override Result TestValue()
        {
            string testTitle = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            // Table 62 is checked first, but its failure is not final, because the two RALSAVIA code
            // lists below can still make the value pass.
            var results = ValueElementTests.TestValueInTable(this, testTitle, Tables.Table62);
            
            var valueToTest = GetValueString(AllowWhiteSpace);

            //see RALSAVIAPersonalDescriptorCodes.pdf
            string message = string.Format("Is value present ({0}) A Member of Table62, the RALSAVIA Code Table ({1}), or the ANSI/PELSALIO-MELMELIN 1-2007 Annex E", valueToTest, "Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf");
            // These lookups are case sensitive and need an exact match, so the value is not
            // trimmed or uppercased first.
            bool ralsavia2011 = Tables.RalsaviaValues2011.Contains(valueToTest);
            bool ralsavia2007 = Tables.RalsaviaValues2007Unique.Contains(valueToTest);
            // A value passes if it is found in any one of the three sources. The message text is
            // the same whether it passes or fails.
            bool result = results.Results == eResult.Ok || ralsavia2011 || ralsavia2007;
            return new Result(eLevel.L1, testTitle, result ? eResult.Ok : eResult.Error, message);

        }

        #endregion Validation
    }
}
