/*
 * Parses the FingerprintImagePosition container: the constructor marks the finger position code as
 * mandatory and calls Refine, which turns each child with that name into a
 * Type04_FingerPositionCode. Children with any other name become UndefinedElement entries, while
 * children named SharedConstants.CommentId are skipped.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition.FingerPositionCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition
{
    [XmlInclude(typeof(Type04_FingerPositionCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class FingerprintImagePosition : ContainerElement
    {
        #region Constructors 

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves MandatoryElements unset and never runs
        /// Refine.
        /// </summary>
        public FingerprintImagePosition() { }

        public FingerprintImagePosition(XmlNode root, uint recType) : base(root, recType)
        {
            // Listed by the shared base Info, which is also what Refine matches, since the Type04
            // class declares no Info of its own.
            MandatoryElements = new List<Xml_Information>
            {
                FingerPositionCodeBase.Info
            };

            Refine();
        }
        #endregion

        #region Properties

        public static new readonly Xml_Information Info =
            new Xml_Information("FingerprintImagePosition", Xml_Namespace.Biom);

        #endregion

        #region Methods
        #region Refine

        /// <summary>
        /// Sealed, so the constructor's call runs exactly this body. Refine does not count matches:
        /// several code children each become their own entry, whatever the cardinality of 1 to 6
        /// set on the code element.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_FingerPositionCode(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    // An unknown child is kept as an UndefinedElement with this container's Info
                    // rather than being dropped.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }
        #endregion Refine
        #endregion Methods

    }
}
