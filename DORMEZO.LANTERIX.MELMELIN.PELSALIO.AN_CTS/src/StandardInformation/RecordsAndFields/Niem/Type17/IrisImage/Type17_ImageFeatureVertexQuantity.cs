/*
 * Gives the polygon vertex quantity base its iris-image name "ImageFeatureVertexQuantity" in the
 * Biom namespace. Its two constructors differ only in the minimum valid value handed to the base.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_ImageFeatureVertexQuantity : PositionPolygonVertexQuantityBase
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageFeatureVertexQuantity",
            Xml_Namespace.Biom);

        public Type17_ImageFeatureVertexQuantity()
        {
        }

        /// <summary>
        /// Defaults the minimum valid value to 2; the upper eyelid and occlusion fields use the
        /// other constructor and pass 3.
        /// </summary>
        public Type17_ImageFeatureVertexQuantity(XElement root, uint recType, uint fldNum)
            : base(root, recType, fldNum, 2)
        {
        }

        public Type17_ImageFeatureVertexQuantity(XElement root, uint recType, uint fldNum, uint minValidValue)
            : base(root, recType, fldNum, minValidValue)
        {
        }
    }
}
