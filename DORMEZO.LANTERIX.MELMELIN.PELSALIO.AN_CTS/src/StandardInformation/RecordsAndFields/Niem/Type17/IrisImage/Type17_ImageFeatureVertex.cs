/*
 * Gives the polygon vertex base its iris-image element name "ImageFeatureVertex" in the Biom
 * namespace and adds no logic of its own. The upper eyelid and occlusion fields match children
 * against this Info and set CardinalityMin to 3 on each vertex they create.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_ImageFeatureVertex : PositionPolygonVertexBase
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageFeatureVertex", Xml_Namespace.Biom);

        public Type17_ImageFeatureVertex()
        {
        }

        public Type17_ImageFeatureVertex(XElement root, uint recType, uint fldNum)
            : base(root, recType, fldNum)
        {
        }
    }
}
