/*
 * Wraps the dental radiograph image information field of a Type 22 record and builds its children.
 * The run-time constructor sets field number 103, the mnemonic "DRID", the cardinality and the
 * list of mandatory children, then calls Refine. Refine walks the direct children in order and
 * wraps radiograph size, image series, series text and information text in their own ValueElement
 * classes. It drops comment children and turns anything else into an UndefinedElement tied to this
 * field's Info. Which children are required is held in MandatoryElements, while each child class
 * sets its own occurrence bounds.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.DentalRadiographImageInformation
{
    [XmlInclude(typeof(Type22_RadiographImageInformationText_2013))]
    [XmlInclude(typeof(Type22_RadiographSize_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type22_RadiographImageSeries_2013))]
    [XmlInclude(typeof(Type22_RadiographImageSeriesText_2013))]
    public class Type22_DentalRadiographImageInformation_2013 : FieldTypeElement
    {
        #region Static Properties
        public static readonly Xml_Information Info =
            new Xml_Information("DentalRadiographImageInformation", Xml_Namespace.Biom);
        #endregion Static Properties

        #region Constructors

        #region Compile-time Use
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no field number, mnemonic,
        /// cardinality or mandatory list and builds no children.
        /// </summary>
        public Type22_DentalRadiographImageInformation_2013()
        {
        }

        #endregion Compile-time Use

        #region Run-time Use
        public Type22_DentalRadiographImageInformation_2013(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 103;
            Mnemonic = "DRID";
            CardinalityMin = 0;
            // The minimum of 0 makes the field optional, and the maximum is left null rather than
            // set to a count.
            CardinalityMax = null;

            // Names RadiographSize and RadiographImageSeries as mandatory; the two text children
            // are not listed, and so they are optional here.
            MandatoryElements = new List<Xml_Information>{
                Type22_RadiographSize_2013.Info,
                Type22_RadiographImageSeries_2013.Info};

            // Called last so that the settings above are in place before any child is built;
            // Refine is sealed, so no derived override runs here.
            Refine();
        }
        #endregion Run-time Use

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Create MELMELIN PELSALIO defined objects on children
        /// </summary>
        public sealed override void Refine()
        {
            //<DentalRadiographImageInformation>
            //<RadiographSize>
            //<RadiographImageSeries>
            //<RadiographImageSeriesText>
            //<RadiographImageInformationText>
            foreach (var e in RootNode.Elements())
            {
                // Matching uses fully qualified names taken from each child class's Info, so
                // renaming a child's Info also changes which XML elements land in this branch.
                if (XNode_Ext.FullyQualifiedName(e) == Type22_RadiographSize_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_RadiographSize_2013(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == Type22_RadiographImageSeries_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_RadiographImageSeries_2013(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == Type22_RadiographImageSeriesText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_RadiographImageSeriesText_2013(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) == Type22_RadiographImageInformationText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_RadiographImageInformationText_2013(e, RecordType));
                }
                else if (XNode_Ext.FullyQualifiedName(e) != SharedConstants.CommentId)
                {
                    // Unknown children are kept, with this field's Info, instead of being dropped.
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
            //</DentalRadiographImageInformation>
        }
        #endregion Methods
    }
}
