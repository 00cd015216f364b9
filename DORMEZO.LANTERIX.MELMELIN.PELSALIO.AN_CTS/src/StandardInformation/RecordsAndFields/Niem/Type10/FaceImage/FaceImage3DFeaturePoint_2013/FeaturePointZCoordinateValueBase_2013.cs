/*
 * Models the 2013 Z coordinate of a 3D face feature point. It derives from
 * FeaturePointZCoordinateValueBase_2011 and overrides ValueDescriptions to return
 * Info_10_032_HCZ_2013. The static Info hides the base field with an equal name and namespace.
 * Code reading FeaturePointZCoordinateValueBase_2011.Info therefore still gets the 2011 instance,
 * though both match the same element.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2013
{
    [XmlInclude(typeof(Info_10_032_HCZ_2013))]
    public class FeaturePointZCoordinateValueBase_2013 : FeaturePointZCoordinateValueBase_2011
    {
        /// <summary>
        /// The 2013 Z coordinate inherits the 2011 element and replaces only the value description,
        /// so parsing and cardinality are shared.
        /// </summary>
        public static new readonly Xml_Information Info = new("FeaturePointZCoordinateValue",Xml_Namespace.Biom);

        /// <summary>
        /// The parameterless constructor exists for XmlSerializer. It leaves the element unparsed.
        /// </summary>
        public FeaturePointZCoordinateValueBase_2013()
        { }

        /// <summary>
        /// The chain runs from this type through the 2011 constructor to ValueElement, and none of
        /// them add settings.
        /// </summary>
        public FeaturePointZCoordinateValueBase_2013(XElement root, uint recType) : base(root, recType)
        { }

        /// <summary>
        /// A new description object is returned on each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_032_HCZ_2013();
    }
}
