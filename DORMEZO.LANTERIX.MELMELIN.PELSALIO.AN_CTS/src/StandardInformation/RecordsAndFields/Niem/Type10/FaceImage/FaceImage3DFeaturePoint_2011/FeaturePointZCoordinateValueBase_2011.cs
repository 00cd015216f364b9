/*
 * Models the Z coordinate of a 3D face feature point as a leaf value element with
 * Info_10_032_HCZ_2011 as its value description. FeaturePointZCoordinateValueBase_2013 derives
 * from it and overrides only the description.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011
{
    [XmlInclude(typeof(Info_10_032_HCZ_2011))]

    public class FeaturePointZCoordinateValueBase_2011 : ValueElement
    {
        /// <summary>
        /// The 2013 subclass uses the same qualified name, so either type would match the same XML
        /// element.
        /// </summary>
        public static new readonly Xml_Information Info = new("FeaturePointZCoordinateValue",
                                                              Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor lets XmlSerializer create the type without an XML node.
        /// </summary>
        public FeaturePointZCoordinateValueBase_2011()
        {
        }

        /// <summary>
        /// No cardinality or sub-elements are set, so the ValueElement defaults apply.
        /// </summary>
        public FeaturePointZCoordinateValueBase_2011(XElement root, uint recType) : base(root, recType)
        { }

        /// <summary>
        /// This member is virtual. On a 2013 instance, the 2013 override answers even when the
        /// object is held as this type.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_032_HCZ_2011();
    }
}
