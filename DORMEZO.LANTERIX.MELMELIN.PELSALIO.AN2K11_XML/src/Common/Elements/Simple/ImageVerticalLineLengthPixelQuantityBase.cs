/*
 * Represents an image's vertical line length in pixels as a value element. The main constructor
 * limits the text to 2 to 5 numeric characters and tags it as field 7 with mnemonic VLL. TestValue
 * then requires the number to fall in the inclusive range 10 to 99999. The two limits line up: 10
 * is the smallest two-digit value and 99999 the largest five-digit one. Subclasses override
 * TestValue to narrow the range.
 */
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
    public class ImageVerticalLineLengthPixelQuantityBase : ValueElement
    {
        #region Xml_Information

        /// <summary>
        /// Information related to the ImageVerticalLineLengthPixelQuantity simple element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageVerticalLineLengthPixelQuantity", Xml_Namespace.Biom);

        #endregion Xml_Information

        #region Constructors

        public ImageVerticalLineLengthPixelQuantityBase()
        {
        }

        /// <summary>
        ///  Main constructor.
        /// </summary>
        /// <param name="root">is the root XML node from which the instance is created.</param>
        /// <param name="recType">is the record type.</param>
        public ImageVerticalLineLengthPixelQuantityBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 5, new Numeric()))
        {
            // The mnemonic is a literal string here rather than an An2K11Tags constant.
            FieldNumber = 7;
            Mnemonic = "VLL";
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
            // For example, 480 passes, 9 fails both the two-character minimum and the range, and
            // 100000 fails both the five-character maximum and the range.
            return AssertTest.InclusiveRange(eLevel.L1, testTitle, GetValueString(AllowWhiteSpace), 10u, 99999);
        }

        #endregion Validation
    }
}
