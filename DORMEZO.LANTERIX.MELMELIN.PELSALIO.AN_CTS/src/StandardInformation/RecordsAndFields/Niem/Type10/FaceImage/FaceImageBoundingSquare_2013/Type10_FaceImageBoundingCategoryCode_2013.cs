/*
 * Declares a 2013 form of the face image bounding category code. It uses the same element name and
 * namespace as the 2011 class, the same 0..1 cardinality and the same record type 10. The only
 * difference is that its allowed values come from Info_10_014_BBC_2013. Whichever Refine matches
 * this element name decides which of the two classes is built; the 2011 bounding square builds the
 * 2011 one.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare_2013
{
    [XmlInclude(typeof(Info_10_014_BBC_2013))]
    public class Type10_FaceImageBoundingCategoryCode_2013 : ValueElement
    {
        public new static readonly Xml_Information Info = new Xml_Information("FaceImageBoundingCategoryCode", Xml_Namespace.Biom);

        public Type10_FaceImageBoundingCategoryCode_2013()
        {
        }
        public Type10_FaceImageBoundingCategoryCode_2013(XElement root)
            : base(root, 10)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_014_BBC_2013(); } }
    }   
}
