/*
 * Represents a face image description code element inside a type-10 record, with its allowed
 * values taken from the 2011 description list. The XML constructor sets the allowed count to 0
 * through 50. ValueDescriptions supplies the value list. The three value-container test overrides
 * keep the base outcome and only relabel each result with a "Code-" prefix and the Niem tag. The
 * 2013 subclass reuses all of this and swaps only the value list.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionCode_2011
{
    /// <summary>
    /// Registers the 2011 description type so the XML serializer can handle the object this
    /// element's ValueDescriptions returns.
    /// </summary>
    [XmlInclude(typeof(Info_10_026_SXS_Niem_2011))]
    public class Type10_FaceImageDescriptionCode_2011 : ValueElement
    {
        #region -Fields & properties-

        /// <summary>
        /// </summary>
        public static readonly Xml_Information Info =
            new Xml_Information("FaceImageDescriptionCode", Xml_Namespace.Biom);

        #endregion

        #region -Methods, public-

        /// <summary>
        /// </summary>
        public Type10_FaceImageDescriptionCode_2011()
        {
        }

        /// <summary>
        /// </summary>
        public Type10_FaceImageDescriptionCode_2011(XmlNode root, uint recType)
            : base(root, recType)
        {
            // The element may be absent, with a minimum of 0, and may repeat up to 50 times. The
            // 2013 subclass inherits these bounds because its constructor chains to this one.
            CardinalityMin = 0;
            CardinalityMax = 50;
        }

        /// <summary>
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is created on every read, so two reads never return the
            // same instance.
            get { return new Info_10_026_SXS_Niem_2011(); }
        }

        /// <summary>
        /// Tests the element's value container
        /// </summary>
        public override Result TestValueVc()
        {
            // The base test decides pass or fail; this override keeps that outcome untouched.
            Result result = base.TestValueVc();
            // Only the label changes, to "Code-" followed by ValueContainerTester.ValueTitle and
            // formatted with SharedConstants.Niem. The base must return a non-null Result, or this
            // assignment throws.
            result.Test = TestNameFormat(string.Format("Code-{0}", ValueContainerTester.ValueTitle), SharedConstants.Niem);

            return result;
        }

        /// <summary>
        /// Tests the value container char type
        /// </summary>
        public override Result TestCharTypeVc()
        {
            Result result = base.TestCharTypeVc();
            // The char type result is relabelled the same way, using the CharTypeTitle suffix.
            result.Test = TestNameFormat(string.Format("Code-{0}", ValueContainerTester.CharTypeTitle), SharedConstants.Niem);

            return result;
        }

        /// <summary>
        /// Tests the value container char count
        /// </summary>
        public override Result TestCharCountVc()
        {
            Result result = base.TestCharCountVc();
            // The char count result also gets the "Code-" prefix, so all three container tests of
            // this element share it.
            result.Test = TestNameFormat(string.Format("Code-{0}", ValueContainerTester.CharCountTitle), SharedConstants.Niem);

            return result;
        }

        #endregion
    }
}
