/*
 * Extends the 2011 capture-source classes to handle the 2013 form of the face image acquisition
 * source. Type10_FaceImageAcquisitionSource_2013.Refine walks the child elements of its XML node
 * and wraps each one. A capture-source code becomes a Type10_CaptureSourceCode_2013, whose value
 * descriptions come from Info_10_023_PAC_2013. A description text becomes a
 * Type10_CaptureSourceDescriptionText. The wrapped children go into the inherited Elements list
 * and carry the parent's RecordType.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionSource;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionSource_2013
{
    /// <summary>
    /// XmlSerializer only handles derived types it is told about, so the value-description type
    /// returned below is listed here.
    /// </summary>
    [XmlInclude(typeof(Info_10_023_PAC_2013))]
    public class Type10_CaptureSourceCode_2013 : Type10_CaptureSourceCode_2011
    {
        /// <summary>
        /// Hides the inherited Info, so Refine below compares child names against this element name
        /// and namespace rather than against whatever the base class declares.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("CaptureSourceCode", Xml_Namespace.Biom);

        public Type10_CaptureSourceCode_2013()
        {
        }
        public Type10_CaptureSourceCode_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Each read builds a fresh Info_10_023_PAC_2013, so the code's allowed values follow the
        /// 2013 descriptions rather than the base class's.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_023_PAC_2013(); } }

        public override void Test()
        {
            base.Test();
        }
    }

    [XmlInclude(typeof(Type10_CaptureSourceDescriptionText))]
    [XmlInclude(typeof(Type10_CaptureSourceCode_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageAcquisitionSource_2013 : Type10_FaceImageAcquisitionSource_2011
    {
        public new static readonly Xml_Information Info = new Xml_Information("FaceImageAcquisitionSource", Xml_Namespace.Biom);

        public Type10_FaceImageAcquisitionSource_2013()
        {
        }
        public Type10_FaceImageAcquisitionSource_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                string fqn = XNode_Ext.FullyQualifiedName(node);
                // The checks run in order and the first match wins. A node whose name matches
                // neither known child and is not a comment is kept as an UndefinedElement tagged
                // with this field's Info, so it stays in Elements instead of being dropped.
                if (fqn == Type10_CaptureSourceCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceCode_2013(node, RecordType));
                }
                else if (fqn == Type10_CaptureSourceDescriptionText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceDescriptionText(node, RecordType));
                }
                else if (fqn != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
