/*
 * Defines two numeric coordinate value elements, each allowing 1 to 5 digits and checked with an
 * inclusive range whose upper bound is 99999. SegmentLeftHorizontalCoordinateValueBase takes its
 * field number from the caller, so one class can serve several parent fields. Its lower bound
 * comes from an optional constructor argument. FeaturePointVerticalCoordinateValueBase has the
 * same shape but a fixed lower bound of 1. Neither class parses children, and both rely on the
 * base class for the general tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class SegmentLeftHorizontalCoordinateValueBase : ValueElement
    {
        //<biom:FingerprintImageSegmentPositionLeftHorizontalCoordinateValue>
        //<biom:LatentImageSegmentPositionLeftHorizontalCoordinateValue>
        public static readonly Xml_Information Info = new Xml_Information("SegmentLeftHorizontalCoordinateValue", Xml_Namespace.Biom);
        /// <summary>
        /// This field is set only by the four-argument constructor; the three-argument one leaves
        /// it at 0, so the range check then starts at 0.
        /// </summary>
        private readonly uint _minValidValue;

        #region ---------- Constructors ----------

        public SegmentLeftHorizontalCoordinateValueBase() { }

        /// <summary>
        /// The caller passes the field number because this element appears under more than one
        /// parent field.
        /// </summary>
        public SegmentLeftHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "LHC";
        }

        public SegmentLeftHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum, uint minValidValue)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "LHC";
            _minValidValue = minValidValue;
        }

        #endregion -------- Constructors --------

        #region -------------- Test -------------

        public override void Test()
        {
            base.Test();
        }

        #region -------- Custom Test Methods --------
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            var val = GetValueString(AllowWhiteSpace);

            // With minValidValue = 1, a value of 0 falls below the bound and 99999 sits on the
            // upper bound; the 5-digit limit makes 99999 the largest value that can be written.
            return AssertTest.InclusiveRange(eLevel.L1, testName, val, _minValidValue, 99999);
        }

        #endregion -------- Custom Test Methods --------
        #endregion ----------- Test ------------

    }
    /// <summary>
    /// A vertical coordinate element whose field number is supplied by the caller and whose
    /// accepted values run from 1 to 99999.
    /// </summary>
    public class FeaturePointVerticalCoordinateValueBase : ValueElement
    {
        //<biom:LatentImageFeaturePointVerticalCoordinateValue>
        public static readonly Xml_Information Info = new Xml_Information("FeaturePointVerticalCoordinateValue", Xml_Namespace.Biom);

        #region ---------- Constructors ----------

        public FeaturePointVerticalCoordinateValueBase() { }

        public FeaturePointVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "HCY";
        }

        #endregion -------- Constructors --------

        public override void Test()
        {
            base.Test();
        }

        #region -------- Custom Test Methods --------

        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            var val = GetValueString(AllowWhiteSpace);

            // The lower bound is fixed at 1 here, unlike the configurable bound in the class
            // above, so 0 does not pass.
            return AssertTest.InclusiveRange(eLevel.L1, testName, val, 1u, 99999);
        }


        #endregion -------- Custom Test Methods --------
    }
}
