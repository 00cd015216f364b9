/*
 * Checks the horizontal line length of a type-8 record. It keeps the base element's behaviour and
 * replaces only the value check with a range test reported at error level.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type08_PackageSignatureImageRecord.ImageHorizontalLineLengthPixelQuantity
{
    /// <summary>
    /// </summary>
    public class Type08_ImageHorizontalLineLengthPixelQuantity : ImageHorizontalLineLengthPixelQuantityBase
    {
        #region -Methods, public-

        /// <summary>
        /// </summary>
        public Type08_ImageHorizontalLineLengthPixelQuantity()
        {
        }

        /// <summary>
        /// </summary>
        public Type08_ImageHorizontalLineLengthPixelQuantity(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Perform all necessary tests
        /// </summary>
        public override void Test()
        {
            // Adds nothing to the base checks; the type-8 range rule lives in TestValue.
            base.Test();
        }

        /// <summary>
        /// Tests the value
        /// 10 -&gt; 65535
        /// </summary>
        public override Result TestValue()
        {
            string test = TestNameFormat("Value", null);
            // The value is read as a string and tested against bounds 10 and 65535, as the summary
            // states. A width of 10 or 65535 is within range, while 9 or 65536 is out and is
            // reported as an error.
            return AssertTest.InclusiveRange(eLevel.Error, test, GetValueString(false), 10u, 65535);
        }

        #endregion
    }
}
