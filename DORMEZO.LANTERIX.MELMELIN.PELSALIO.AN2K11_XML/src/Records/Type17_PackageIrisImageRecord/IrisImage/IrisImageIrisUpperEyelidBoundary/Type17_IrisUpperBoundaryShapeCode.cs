/*
 * Upper-eyelid form of the iris boundary shape code. Construction is passed unchanged to the base
 * class, and TestValue replaces the value check with an L1 equality test of the element's text
 * against the literal "P".
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageIrisUpperEyelidBoundary
{
    public class Type17_IrisUpperBoundaryShapeCode : Type17_IrisBoundaryShapeCode
    {
        public Type17_IrisUpperBoundaryShapeCode()
        {
        }
        public Type17_IrisUpperBoundaryShapeCode(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, fldNum)
        {
        }

        protected override Result TestValue()
        {
            // The name built from ValueTitle and the value string, read with the AllowWhiteSpace
            // setting, are what the assertion compares and reports.
            string nameStr = TestNameFormat(ValueTitle, null);
            string valStr = GetValueString(AllowWhiteSpace);

            return AssertTest.Equal(eLevel.L1, nameStr, valStr, "P", false, null);
        }
    }
}
