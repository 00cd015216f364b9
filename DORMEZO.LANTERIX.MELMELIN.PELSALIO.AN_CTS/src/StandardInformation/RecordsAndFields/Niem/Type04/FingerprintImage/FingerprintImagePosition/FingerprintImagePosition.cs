using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImagePosition
{
    /// <summary>
    /// Container for the Fingerprint Image Position type.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement))]

    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImagePosition.FingerPositionCode.Type04_FingerPositionCode))]

    public class FingerprintImagePosition : Library_AN.XElements.ContainerElement
    {
        public static readonly DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("FingerprintImagePosition", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);

        #region "Constructors"

        public FingerprintImagePosition()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">XElement root that is used to deserialize the object or structural element.</param>
        /// <param name="recType">The record type being constructed.</param>
        public FingerprintImagePosition(XElement root, uint recType) : base(root, recType)
        {
            //This section checks to see if all mandatory fields and groups are present.
            //An element will need to be added for each field that is mandatory.
            MandatoryElements = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information>()
            {
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.FingerPositionCodeBase.Info
            };

            // MandatoryElements lists the common FingerPositionCodeBase Info, and Refine matches
            // on that same name, so the mandatory check and the parser recognise the same element.
            Refine();
        }
        #endregion


        #region "Methods"

        public sealed override void Refine()
        {
            foreach (XElement element in RootNode.Elements())
            {
                if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // A matching element is built as the Type04 subclass, which enforces one to
                    // six occurrences and the 0 to 15 or 255 value set.
                    Elements.Add(new FingerPositionCode.Type04_FingerPositionCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() != Library_AN.SharedConstants.CommentId)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement(element,Info,RecordType));
                }


            }
        }
        #endregion
        

    }
}
