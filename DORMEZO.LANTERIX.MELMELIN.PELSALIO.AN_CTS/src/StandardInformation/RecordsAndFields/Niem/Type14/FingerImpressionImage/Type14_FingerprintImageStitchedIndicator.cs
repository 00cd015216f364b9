/*
 * Represents the fingerprint image stitched indicator as a single value element that may occur at
 * most once; its allowed values come from Info_14_027_SIF_Niem_2011.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage
{
    [XmlInclude(typeof(Info_14_027_SIF_Niem_2011))]
    public class Type14_FingerprintImageStitchedIndicator : ValueElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves the cardinality unset.
        /// </summary>
        public Type14_FingerprintImageStitchedIndicator() { }

        public Type14_FingerprintImageStitchedIndicator(XElement root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageStitchedIndicator", Xml_Namespace.Biom);

        /// <summary>
        /// A new description object is built on every read of this property, so no two callers
        /// share one instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_14_027_SIF_Niem_2011(); } }
    }
}
