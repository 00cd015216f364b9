/*
 * Checks the vertical line length of a type-8 record. Only the value check is overridden, with a
 * range test at error level, and everything else comes from the base element.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type08_PackageSignatureImageRecord.ImageVerticalLineLengthPixelQuantity
{
    /// <summary>
    /// </summary>
    public class Type08_ImageVerticalLineLengthPixelQuantity : ImageVerticalLineLengthPixelQuantityBase
    {
        #region -Methods, public-

        /// <summary>
        /// </summary>
        public Type08_ImageVerticalLineLengthPixelQuantity()
        {
        }

        /// <summary>
        /// </summary>
        public Type08_ImageVerticalLineLengthPixelQuantity(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Perform all necessary tests
        /// </summary>
        public override void Test()
        {
            // No checks are added beyond the base ones; the range rule is in TestValue.
            base.Test();
        }

        /// <summary>
        /// Tests the value
        /// 10 -&gt; 65535
        /// </summary>
        public override Result TestValue()
        {
            string test = TestNameFormat("Value", null);
            // The string value is tested against bounds 10 and 65535, the same range as the
            // horizontal field. A height of 10 passes, and 9 fails as an error.
            return AssertTest.InclusiveRange(eLevel.Error, test, GetValueString(false), 10u, 65535);
        }

        #endregion
    }
}
