using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using System.Xml;
using MelmelinLib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageIrisLowerEyelidBoundary
{
    /// <summary>
    /// A class representation of the IrisLowerBoundaryShapeCode XML Element.
    /// </summary>
    public class Type17_IrisLowerBoundaryShapeCode : Type17_IrisBoundaryShapeCode
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type17_IrisLowerBoundaryShapeCode()
        {
        }
        /// <summary>
        /// Constructor that takes a string, which is an XmlNode version of the
        /// IrisLowerBoundaryShapeCode element.
        /// </summary>
        /// <param name="root">The root XmlNode of the IrisLowerBoundaryShapeCode XmlNode</param>
        /// <param name="recordType">The type of ANSI/PELSALIO record</param>
        /// <param name="fldNum">The field number of the field we're parsing.</param>
        public Type17_IrisLowerBoundaryShapeCode(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, fldNum) { }
        #endregion

        #region Methods

        /// <summary>
        /// The lower eyelid boundary overrides the inherited shape check so that only the code "P"
        /// passes.
        /// </summary>
        protected override MelmelinLib.Classes.Result TestValue()
        {
            var tnr = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);

            // The last argument is false; the check compares the value against "P" exactly, so any
            // other code fails.
            return MelmelinLib.AssertTest.Equal(MelmelinLib.Enumerations.eLevel.L1, tnr, value, "P", false);
        }
        #endregion
    }
}
