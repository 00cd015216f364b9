/*
 * Narrows the shared boundary shape code for lower eyelid boundaries so that the only accepted
 * value is P.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageIrisLowerEyelidBoundary
{
    public class Type17_IrisLowerBoundaryShapeCode : Type17_IrisBoundaryShapeCode
    {
        public Type17_IrisLowerBoundaryShapeCode(){}

        public Type17_IrisLowerBoundaryShapeCode(XElement root, uint recType, uint fldNum)
            : base(root, recType, fldNum){}

        /// <summary>
        /// Replaces the base class's table lookup with an exact string comparison against P. Any
        /// other letter fails, even one listed in the boundary table.
        /// </summary>
        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");

            string valueString = GetValueString();
            return AssertTest.Equal(eLevel.L1, testName, valueString, "P");
        }
    }
}
