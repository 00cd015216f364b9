/*
 * Checks the shape code of the upper eyelid boundary. Parsing and the other checks come unchanged
 * from the base shape code class, and TestValue only narrows the accepted value to the exact
 * string "P" at level L1.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageIrisUpperEyelidBoundary
{
    public class Type17_IrisUpperBoundaryShapeCode : Type17_IrisBoundaryShapeCode
    {
        public Type17_IrisUpperBoundaryShapeCode()
        {
        }

        public Type17_IrisUpperBoundaryShapeCode(XElement root, uint recType, uint fldNum)
            : base(root, recType, fldNum)
        {
        }

        #region Assert Actions
        public override Result TestValue()
        {
            string attMbr = TestNameFormat("Value");
            const string actTxt = "P";
            string eleValTxt = GetValueString();
            // Any other value, an empty one included, fails this equality check.
            return (AssertTest.Equal(eLevel.L1, attMbr, eleValTxt, actTxt));
        }
        #endregion
    }
}
