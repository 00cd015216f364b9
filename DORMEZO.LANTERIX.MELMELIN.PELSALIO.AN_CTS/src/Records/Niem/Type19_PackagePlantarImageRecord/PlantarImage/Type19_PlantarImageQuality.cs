using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord.PlantarImage
{
    /// <summary>
    ///     Assessment of (local) image quality that assumes acquisition from an uncompresssed or lossless image. Optional field.
    ///     Field used to store data regarding an MelmeLin assessment of (local) image quality that assumes acquisition from an uncompresssed or
    ///     lossless image. Optional field.
    /// </summary>
    [XmlInclude(typeof(Type19_PlantarPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type19_PlantarImageQuality : FieldTypeElement
    {
        #region Constructors

        /// <summary>
        ///     Default Constructor.
        /// </summary>
        public Type19_PlantarImageQuality()
        {
        }

        /// <summary>
        ///     Constructor used to create this class using an existing NODE from an XML document.
        /// </summary>
        /// <param name="root">XmlNode - Already existing XmlDocument node containing ImageQualityAssessment information.</param>
        /// <param name="recType">uint - CTS Record Type of this element.</param>
        public Type19_PlantarImageQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            // FieldNumber must be set before Refine runs, because Refine passes it to every child
            // it builds. Moving these lines after the call would give the children whatever
            // FieldNumber held before.
            FieldNumber = 24;
            Mnemonic = "FQM";
            Refine();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        ///     Describes where this particular PlantarImageQuality was placed into PlantarImage.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PlantarImageQuality", Xml_Namespace.Biom);

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        ///     Analyses the root node and constructs elements that are a part of this element.
        /// </summary>
        public sealed override void Refine()
        {
            // Construct from tags within Xml_Node
            foreach (XmlNode sub in RootNode.ChildNodes)
            {
                if (sub.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Position codes here are reported as this field, 24, with FRMP. The same
                    // element directly under PlantarImage is field 13 with FGP.
                    Elements.Add(new Type19_PlantarPositionCode(sub, RecordType, FieldNumber, "FRMP"));
                }
                else if (sub.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(sub, RecordType, FieldNumber));
                }
                else if (sub.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(sub, RecordType, FieldNumber));
                }
                else if (sub.Name == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityValueBase(sub, RecordType, FieldNumber));
                }
                else if (sub.Name != SharedConstants.CommentId)
                {
                    // Unmatched children become UndefinedElement tagged with this element's Info,
                    // unlike PlantarImage, which records them as UnsupportedElement. Comment nodes
                    // are skipped.
                    Elements.Add(new UndefinedElement(sub, Info, RecordType));
                }
            }
        }

        #endregion Public Methods

        #region Private Properties

        #endregion Private Properties

        #region Private Methods

        #endregion Private Methods
    }
}
