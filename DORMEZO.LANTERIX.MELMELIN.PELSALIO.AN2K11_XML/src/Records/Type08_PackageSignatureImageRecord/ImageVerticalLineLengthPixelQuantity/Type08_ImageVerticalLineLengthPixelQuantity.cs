/*
 * Narrows the vertical line length check for one record type. It inherits the 2 to 5 digit numeric
 * constraint, field 7 and mnemonic VLL from the base, and replaces only TestValue. The upper bound
 * becomes 65535 instead of 99999.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type08_PackageSignatureImageRecord.ImageVerticalLineLengthPixelQuantity
{
    public class Type08_ImageVerticalLineLengthPixelQuantity : ImageVerticalLineLengthPixelQuantityBase
    {
        #region Constructors
        public Type08_ImageVerticalLineLengthPixelQuantity()
        {
        }

        /// <summary>
        /// Adds nothing to the base constructor, so field number and mnemonic come from the base.
        /// </summary>
        public Type08_ImageVerticalLineLengthPixelQuantity(XmlNode root, uint recType)
            : base(root, recType)
        {

        }

        #endregion Constructors

        #region Element

        public override void Test()
        {
            base.Test();
        }

        #endregion Element

        #region Validation

        protected override Result TestValue()
        {
            string testTitle = TestNameFormat(ValueTitle, null);
            // For example, 70000 meets the five-digit character rule and the base range but fails
            // here, while 65535 and 10 both pass.
            return AssertTest.InclusiveRange(eLevel.L1, testTitle, GetValueString(AllowWhiteSpace), 10u, 65535);
        }

        #endregion Validation

    }
}
