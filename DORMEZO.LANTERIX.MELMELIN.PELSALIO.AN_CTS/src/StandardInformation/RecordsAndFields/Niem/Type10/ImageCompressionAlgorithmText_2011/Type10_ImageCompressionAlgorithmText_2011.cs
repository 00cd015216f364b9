/*
 * Wraps the image compression algorithm text XML element as a value element described by
 * Info_10_011_CGA_2011. Every instance built from XML gets the fixed record type 10.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCompressionAlgorithmText_2011
{
    [XmlInclude(typeof (Info_10_011_CGA_2011))]
    public class Type10_ImageCompressionAlgorithmText_2011 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmText", Xml_Namespace.Biom);

        public Type10_ImageCompressionAlgorithmText_2011()
        {
        }

        /// <summary>
        /// The record type is fixed at 10 instead of coming from the caller. Subclasses built
        /// through this constructor therefore also pass 10 to ValueElement.
        /// </summary>
        public Type10_ImageCompressionAlgorithmText_2011(XElement root) : base(root, 10)
        {
        }

        /// <summary>
        /// Each read returns a new description object. Because the property is virtual, subclasses
        /// can supply a different set.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_011_CGA_2011();
    }
}
