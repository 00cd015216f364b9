/*
 * Parses the 2013 face image acquisition source field, changing only which code type its children
 * become. The inherited constructor sets field 23, PAS and cardinality 0 to 1, then calls Refine,
 * which resolves to the sealed override here. The inherited Test, including the VENDOR check, runs
 * unchanged.
 */
using System.Xml;
using System.Xml.Serialization;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.MapLookupStore;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource;
using PELSALIO_CORE;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource_2013
{
    [XmlInclude(typeof(UndefinedElement)), XmlInclude(typeof(Type10_CaptureSourceCode_2013)), XmlInclude(typeof(Type10_CaptureSourceDescriptionText))]
    public class Type10_FaceImageAcquisitionSource_2013 : Type10_FaceImageAcquisitionSource_2011
    {
        public static new readonly Xml_Information Info = new Xml_Information("FaceImageAcquisitionSource", Xml_Namespace.Biom);
        public Type10_FaceImageAcquisitionSource_2013()
            {}
        /// <summary>
        /// No body: the mandatory list stays the 2011 code Info, which has the same name and
        /// namespace as the 2013 one.
        /// </summary>
        public Type10_FaceImageAcquisitionSource_2013(XmlNode root, uint recType) : base(root, recType)
        {}

        #region Refine Function
        /// <summary>
        /// Code children become Type10_CaptureSourceCode_2013, so their ValueDescriptions are the
        /// 2013 ones. It is sealed, so no subclass can redirect the base constructor's Refine call.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode childNode in RootNode.ChildNodes)
            {
                if (childNode.Name == Type10_CaptureSourceCode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_CaptureSourceCode_2013(childNode, RecordType));
                else if (childNode.Name == Type10_CaptureSourceDescriptionText.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_CaptureSourceDescriptionText(childNode, RecordType));
                else if (childNode.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
            }
        }
        #endregion
    }
}
