/*
 * Wraps the dental study recording date estimate range value. Unlike the other value fields shown,
 * neither constructor sets cardinality, so it keeps whatever ValueElement gives. Test runs the
 * inherited checks and then adds the NIEM date offset check through ValueContainerTester.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalStudyToothImprintDetail
{
    [XmlInclude(typeof(Info_12_012_SDRR_Niem_2013))]
    public class Type12_DentalStudyRecordingDateEstimateRange_2013 : ValueElement
    {
        #region Public Constructors

        public static readonly Xml_Information Info = new Xml_Information("DentalStudyRecordingDateEstimateRange",
            Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless form with no root, which XmlSerializer needs to create the object.
        /// </summary>
        public Type12_DentalStudyRecordingDateEstimateRange_2013()
        {
        }

        public Type12_DentalStudyRecordingDateEstimateRange_2013(System.Xml.Linq.XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Returns a fresh Info_12_012_SDRR_Niem_2013 on each read; that type is the one registered
        /// by the XmlInclude above the class.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_12_012_SDRR_Niem_2013(); }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The inherited checks run before the offset check is added, so a change to the base Test
        /// changes what runs ahead of it.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Adds the NIEM date offset check on top of the base value checks.
            ValueContainerTester.AddTestValidDateOffsetNiem(this);
        }

        #endregion
    }
}
