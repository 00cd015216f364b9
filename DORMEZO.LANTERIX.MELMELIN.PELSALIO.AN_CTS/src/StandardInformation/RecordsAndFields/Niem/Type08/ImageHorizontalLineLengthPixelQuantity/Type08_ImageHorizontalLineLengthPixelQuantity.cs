/*
 * Checks the horizontal line length element of a type 8 record against the bounds 10 and 65535,
 * keeping all other behaviour from ImageHorizontalLineLengthPixelQuantityBase.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type08.ImageHorizontalLineLengthPixelQuantity
{
    public class Type08_ImageHorizontalLineLengthPixelQuantity : ImageHorizontalLineLengthPixelQuantityBase
    {
        #region Constructors
        public Type08_ImageHorizontalLineLengthPixelQuantity()
            : base()
        {

        }

        public Type08_ImageHorizontalLineLengthPixelQuantity(XElement root, UInt32 recType)
            : base(root, recType)
        {

        }
        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();
        }
        public override Result TestValue()
        {
            string TestName = this.TestNameFormat("Value", null);

            // The test name is built from "Value" by TestNameFormat, the value is handed over as a
            // string, and AssertTest.InclusiveRange judges it against 10 and 65535 at level L1;
            // its Result is returned unchanged.
            return AssertTest.InclusiveRange(eLevel.L1, TestName, GetValueString(false), (UInt32)10, 65535);
        }
        #endregion
    }
}
