/*
 * Describes the ImageCaptureDateEstimateRange element, read from an XML node for a given record
 * type, and checks it. Its tests run the base element tests, then add a date-offset check. The
 * character-count result from the base class is relabelled so that its test name carries the NIEM
 * prefix.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail_2013
{
    /// <summary>
    /// Registers the value-description type with XmlSerializer so that an instance of it, returned
    /// by ValueDescriptions, can be serialized.
    /// </summary>
    [XmlInclude(typeof(Info_10_034_ICDR_Niem_2013))]
    public class Type10_ImageCaptureDateEstimateRange_2013 : ValueElement
    {
        #region Constructors

        public Type10_ImageCaptureDateEstimateRange_2013() { }

        public Type10_ImageCaptureDateEstimateRange_2013(XmlNode root, uint recType)
            : base(root, recType) { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Holds the element's name together with the biometric XML namespace it belongs to.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDateEstimateRange", Xml_Namespace.Biom);

        /// <summary>
        /// A new description object is built on each read, so callers should not count on getting
        /// the same instance back.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_034_ICDR_Niem_2013(); } }

        #endregion Properties

        #region Methods

        public override void Test()
        {
            base.Test();
            // Runs after base.Test, so the date-offset result comes after every base result.
            new ValueTests().AddTestValidDateOffsetNiem(this);
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestCharCountVc()
        {
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result result = base.TestCharCountVc();
            // Turns the test name into the shared NIEM constant, a hyphen and the base name, for
            // example "X" into the constant followed by "-X".
            result.Test = string.Format("{0}-{1}", SharedConstants.Niem, result.Test);
            return result;
        }

        #endregion Methods
    }
}
