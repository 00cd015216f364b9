/*
 * Reuses Type10_ImageCompressionAlgorithmText_2011 unchanged except for its value descriptions,
 * which become Info_10_011_CGA_2013. Construction hands the root to that base, which fixes the
 * record type at 10.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCompressionAlgorithmText_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCompressionAlgorithmText_2013
{
    [XmlInclude(typeof (Info_10_011_CGA_2013))]
    public class Type10_ImageCompressionAlgorithmText_2013 : Type10_ImageCompressionAlgorithmText_2011
    {
        /// <summary>
        /// This static field hides the base class field of the same name. Both hold the name
        /// "ImageCompressionAlgorithmText" in the Biom namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmText", Xml_Namespace.Biom);

        public Type10_ImageCompressionAlgorithmText_2013()
        {
        }

        public Type10_ImageCompressionAlgorithmText_2013(XElement root) : base(root)
        {
        }

        /// <summary>
        /// Because this is an override, code that holds this object through a
        /// Type10_ImageCompressionAlgorithmText_2011 reference still gets the 2013 descriptions, as
        /// a new instance on each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_011_CGA_2013();
    }
}
