/*
 * Parses the image capture detail container of a Type 4 fingerprint image. The parsing constructor
 * marks the capture resolution code as mandatory and then calls Refine. Refine wraps each direct
 * child whose name matches that code in a Type04_CaptureResolutionCode and skips comments. Any
 * other child is kept as an UndefinedElement tagged with this container's Info.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCaptureDetail
{
    /// <summary>
    /// Container for the Image Capture Detail type.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCaptureDetail.CaptureResolutionCode.Type04_CaptureResolutionCode))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement))]


    public class Type04_ImageCaptureDetail : Library_AN.XElements.ContainerElement
    {


        /// <summary>
        /// For use in XML serialization.
        /// </summary>
        public Type04_ImageCaptureDetail()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">XElement root that is used to deserialize the object or structural element.</param>
        /// <param name="recType">The record type being constructed.</param>
        public Type04_ImageCaptureDetail(XElement root, uint recType) : base(root, recType)
        {
            //Populate a list representative of the fields that are mandatory.
            MandatoryElements = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information>()
            {
                CaptureResolutionCode.Type04_CaptureResolutionCode.Info
            };
            
            
            // Refine runs after the base constructor has received root and recType, so RootNode
            // and RecordType are available to it.
            Refine();
        }


        #region "Methods"

        /// <summary>
        /// Sealed, so subclasses cannot change the dispatch. A repeated resolution code gives
        /// repeated entries, and an empty root adds nothing.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement element in RootNode.Elements())
            {
                // The match compares the full XML name, including the namespace, against the
                // code's Info.
                if (element.FullyQualifiedName() == CaptureResolutionCode.Type04_CaptureResolutionCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureResolutionCode.Type04_CaptureResolutionCode(element, RecordType));
                }
                else if(element.FullyQualifiedName() != Library_AN.SharedConstants.CommentId)
                {
                    // Unknown children are kept with this container's Info, not dropped.
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement(element,Info,RecordType));
                }


            }
        }
        #endregion

 
        /// <summary>
        /// A static readonly field is initialised before any instance of the type is constructed,
        /// so declaring it after the methods does not affect Refine.
        /// </summary>
        public static readonly DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("ImageCaptureDetail", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);

    }
}
