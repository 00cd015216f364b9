/*
 * Wraps the dental study reference code value. Both constructors fix it at exactly one occurrence,
 * and ValueDescriptions returns a fresh Info_12_012_SRC_2013 on every read. There is no Test
 * override, so only the inherited checks apply.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalStudyToothImprintDetail
{
    [XmlInclude(typeof(Info_12_012_SRC_2013))]
    public class Type12_DentalStudyReferenceCode_2013 : ValueElement
    {
        #region Public Constructors

        public static readonly Xml_Information Info = new Xml_Information("DentalStudyReferenceCode",
            Xml_Namespace.Biom);

        /// <summary>
        /// Cardinality is set here as well, so an instance made without a root, as by
        /// XmlSerializer, also requires exactly one code.
        /// </summary>
        public Type12_DentalStudyReferenceCode_2013()
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_DentalStudyReferenceCode_2013(System.Xml.Linq.XElement root, uint recType)
            : base(root, recType)
        {
            // Exactly one reference code per study detail, matching the mandatory list of the
            // parent.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Not cached: each read builds a new description object, registered for serialization by
        /// the XmlInclude above.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_12_012_SRC_2013(); }
        }

        #endregion Public Constructors
    }
}
