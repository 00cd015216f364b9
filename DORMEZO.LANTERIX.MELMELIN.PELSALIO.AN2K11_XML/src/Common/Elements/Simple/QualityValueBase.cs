using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// The class used for storing a node contained by PELSALIO-ANIB_EFS_Biometric_XML.
    /// Quality Value
    /// Type-14 Package Variable Resolution Fingerprint Image Record.Fingerprint Image.Fingerprint Image Quality.Method and Vendor Combination.Quality Value is a ValueElement.
    /// Type-4 Package Grayscale Fingerprint Image Record.Grayscale Fingerprint Image.Fingerprint Image Quality.Method and Vendor Combination.Quality Value is a Mandatory element of
    /// Type-4 Package Grayscale Fingerprint Image Record.Grayscale Fingerprint Image.Fingerprint Image Quality.
    /// Cardinality: [1,10].
    /// </summary>
    public class QualityValueBase : ValueElement
    {
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("QualityValue", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public QualityValueBase()
        {}

        /// <summary>
        /// The construction that is used by the Common__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">A valid Type of record. (This element is not dependent on a Type nor a field number and can be any valid number.)</param>
        /// <param name="fldNum">The Field Number for this element.</param>
        public QualityValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            // The field number comes from the caller because this element is shared across several
            // record types.
            FieldNumber = fldNum;
            Mnemonic = "QVU";
            
        }

        #endregion

        #region Tests

        /// <summary>
        /// Perform a mandatory test role for the information in the element.
        /// </summary>
        public override void Test()
        {
            // The base test enforces 1 to 3 numeric characters, so values run from 0 to 999 before
            // the range check.
            base.Test();
        }

        /// <summary>
        /// Tests the value of the element.
        /// </summary>
        /// <returns>Result of value test.</returns>
        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);

            // Accepted values are 0 to 100 or 254 to 255; for example 101 and 253 both fail, while
            // 255 passes.
            List<ValueRange> ranges = new List<ValueRange>
            {
                new ValueRange(0, 100),
                new ValueRange(254, 255)
            };

            string value = GetValueString(AllowWhiteSpace);

            // The value passes if it falls inside any one of the ranges.
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, testName, value, ranges);
        }

        #endregion
    }
}
