/*
 * Holds the horizontal line length of an image as a numeric value of 2 to 5 characters under field
 * number 6 with mnemonic HLL, and checks the value against 10 through 99999. A subclass can narrow
 * the accepted range by overriding TestValue, as the Type04 subclass does.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class ImageHorizontalLineLengthPixelQuantityBase : ValueElement
    {
        #region Constructors 

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves field number, mnemonic and constraint unset.
        /// </summary>
        public ImageHorizontalLineLengthPixelQuantityBase() { }

        public ImageHorizontalLineLengthPixelQuantityBase(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(2,5, new Numeric()))
        {
            FieldNumber = 6;
            Mnemonic = "HLL";
        }

        #endregion

        #region Properties

        /// <summary>
        /// FingerprintImage matches children against this Info, so the Type04 subclass, which
        /// declares no Info of its own, is found through it.
        /// </summary>
        public static new readonly Xml_Information Info =
            new Xml_Information("ImageHorizontalLineLengthPixelQuantity", Xml_Namespace.Biom);

        #endregion

        #region Methods

        #region TestValue

        public override Result TestValue()
        {
            var testName = TestNameFormat("Value");
            // The bounds fit the 2-to-5 character limit: 10 has two digits and 99999 five, while 9
            // or 100000 lie outside the range.
            return AssertTest.InclusiveRange(eLevel.FIVE, testName, GetValueString(false), 10u, 99999);
        }
        #endregion TestValue

        #region Test

        public override void Test()
        {
            base.Test();
        }

        #endregion Test
        #endregion Methods
    }
}
