/*
 * Defines the type-22 value element for source external digital file reference text, whose value
 * descriptions come from Info_22_994_EFR_2013_Niem. It also defines an analog variant that reuses
 * all of that behaviour and changes only the static Info element name.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord
{
    [XmlInclude (typeof (Info_22_994_EFR_2013_Niem))]
    public class Type22_SourceExternalDigitalFileReferenceText_2013 : ValueElement
    {
        public Type22_SourceExternalDigitalFileReferenceText_2013 ()
        {
        }

        public Type22_SourceExternalDigitalFileReferenceText_2013 (XmlNode root)
            : base (root, 22)
        {
        }

        /// <summary>
        /// Returns a new description object on each read; the analog subclass inherits this, so
        /// both elements share the same descriptions.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_22_994_EFR_2013_Niem (); }
        }

        public static readonly Xml_Information Info =
            new Xml_Information (
                "SourceExternalDigitalFileReferenceText", Xml_Namespace.Biom);
    }

    public class Type22_SourceExternalAnalogFileReferenceText_2013 : Type22_SourceExternalDigitalFileReferenceText_2013
    {
        public Type22_SourceExternalAnalogFileReferenceText_2013 ()
        {
        }

        public Type22_SourceExternalAnalogFileReferenceText_2013 (XmlNode root)
            : base (root)
        {
        }

        /// <summary>
        /// Static fields are not virtual, so code reaching Info through the digital type still gets
        /// the digital element name.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information (
            "SourceExternalAnalogFileReferenceText", Xml_Namespace.Biom);
    }
}
