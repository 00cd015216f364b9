/*
 * Models the free-text comparison description inside the dental visual image data field as a leaf
 * value element. It has no children of its own. The parent field's Refine builds it when a child's
 * fully qualified name equals Info's, passing that node and the record type. The element then
 * supplies Info_10_050_VICD_2013 as its value description.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.DentalVisualImageDataInformation_2013.DentalVisualImageComparisonDescriptiveText_2013
{
    [XmlInclude(typeof(Info_XX_046_SSC_2013))]
    public class DentalVisualImageComparisonDescriptiveText_2013 : ValueElement
    {
        /// <summary>
        /// This text element sets no cardinality here, so it keeps whatever limits the base class
        /// gives it.
        /// </summary>
        public static new readonly Xml_Information Info = new("DentalVisualImageComparisonDescriptiveText",Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets no root node and
        /// no record type.
        /// </summary>
        public DentalVisualImageComparisonDescriptiveText_2013()
        { }

        /// <summary>
        /// Everything is forwarded to the ValueElement constructor. No cardinality, sub-element
        /// list or Refine call is added here.
        /// </summary>
        public DentalVisualImageComparisonDescriptiveText_2013(XElement root, uint recType) : base(root, recType)
        { }

        /// <summary>
        /// The expression body builds a new description object on every read, so callers share no
        /// instance between reads.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_050_VICD_2013();
    }
}
