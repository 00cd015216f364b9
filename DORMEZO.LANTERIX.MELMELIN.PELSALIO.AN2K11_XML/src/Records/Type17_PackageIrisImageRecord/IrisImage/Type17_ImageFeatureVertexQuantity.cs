using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    /// <summary>
    /// Number of vertices of an iris boundary or occlusion; at least 2 unless the caller asks for
    /// more.
    /// </summary>
    public class Type17_ImageFeatureVertexQuantity : PositionPolygonVertexQuantityBase
    {
        public new static readonly Xml_Information Info = new Xml_Information("ImageFeatureVertexQuantity", Xml_Namespace.Biom);

        public Type17_ImageFeatureVertexQuantity()
        {
        }

        public Type17_ImageFeatureVertexQuantity(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, fldNum, 2)
        {
        }

        public Type17_ImageFeatureVertexQuantity(XmlNode root, uint recType, uint fldNum, uint minValidValue)
            : base(root, recType, fldNum, minValidValue)
        {
        }
    }
}
