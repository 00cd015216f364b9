/*
 * Models the free-text description inside the dental visual image data field as a leaf value
 * element. The parent field's Refine creates it for a child whose fully qualified name matches
 * Info and passes the record type along. Info_10_050_VIDT_2013 is supplied as its value
 * description. No cardinality is set and no children are parsed.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.DentalVisualImageDataInformation_2013.DentalVisualImageDescriptiveText_2013
{
    [XmlInclude(typeof(Info_XX_046_SBSC_2013))]
    public class DentalVisualImageDescriptiveText_2013 : ValueElement
    {
        /// <summary>
        /// The descriptive text and the comparison text are told apart only by local name, so the
        /// two names must stay distinct.
        /// </summary>
        public static new readonly Xml_Information Info = new("DentalVisualImageDescriptiveText",Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Nothing is parsed here.
        /// </summary>
        public DentalVisualImageDescriptiveText_2013()
        { }

        /// <summary>
        /// The root and record type go straight to ValueElement. This element keeps the base
        /// cardinality limits.
        /// </summary>
        public DentalVisualImageDescriptiveText_2013(XElement root, uint recType) : base(root, recType)
        { }

        /// <summary>
        /// A fresh description object is created on each read of the property.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_050_VIDT_2013();
    }
}
