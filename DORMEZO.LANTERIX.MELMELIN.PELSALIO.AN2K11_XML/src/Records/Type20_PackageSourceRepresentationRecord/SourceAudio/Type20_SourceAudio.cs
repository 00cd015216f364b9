/*
 * Reads a Type-20 source audio container from XML. The constructor only calls Parse. Parse adds a
 * binary object and a capture detail element for matching children and wraps any other non-comment
 * child as UnsupportedElement.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.SourceAudio
{

    /// <summary>
    /// XmlSerializer needs these types declared because Elements can hold any of them.
    /// </summary>
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type20_BiometricCaptureDetail))]
    public class Type20_SourceAudio : ContainerElement
    {
        #region Fields

        public static readonly Xml_Information Info = new Xml_Information("SourceAudio", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type20_SourceAudio() { }
        /// <summary>
        /// Constructor that takes an XmlNode and a record type.  The string passed must be an XmlNode/                      
        /// SourceAudioRecord.
        /// <param name="root">The root XmlNode of the SourceAudioRecord</param> 
        /// <param name="recordType">The type of the ANSI/PELSALIO record</param>
        /// </summary>
        public Type20_SourceAudio(XmlNode root, uint recType) : base(root, recType)
        {
            // Unlike the palmprint container, this constructor sets no cardinality or
            // mandatory-element list, so whatever the base constructor leaves stays in force.
            Parse();
        }

        #endregion

        #region Methods

        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // The binary object gets 999 as its number, as in the palmprint image. A child
                // that matches neither name becomes UnsupportedElement, which, unlike
                // UndefinedElement, is not given this container's Info.
                if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999));
                else if (e.Name == Type20_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type20_BiometricCaptureDetail(e, RecordType));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UnsupportedElement(e, RecordType));
            }
        }



        #endregion
    }
}
