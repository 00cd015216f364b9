/*
 * Turns one plantar image XML node inside a type 19 record into typed child elements and exposes
 * its plantar position code. The constructor that takes a node hands the node and record type to
 * the base class, then calls Refine. Refine walks each direct child once, compares its name with
 * each known element's Info and appends the matching element object to Elements in document order.
 * Unknown children become UnsupportedElement entries, and comment nodes are skipped.
 * GetIdcCompElement searches that list, so it only finds something after Refine has run.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord.PlantarImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord.PlantarImage
{
    /// <summary>
    ///     Picture of the plantar surface of an individual.
    ///     PELSALIO Class used to store data regarding an MelmeLin picture of the plantar surface of an individual.
    /// </summary>
    [XmlInclude(typeof(Type19_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type19_PlantarImageQuality))]
    [XmlInclude(typeof(Type19_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type19_PlantarPositionCode))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type19_PlantarImage : ContainerElement
    {
        #region Constructors

        /// <summary>
        ///     Default Constructor.
        /// </summary>
        public Type19_PlantarImage()
        {
        }

        /// <summary>
        ///     Constructor used to create this class using an existing NODE from an XML document.
        /// </summary>
        /// <param name="root">XmlNode - Already existing XmlDocument node containing Image information.</param>
        /// <param name="recType">uint - CTS Record Type of this element.</param>
        public Type19_PlantarImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Refine runs after the base constructor because it reads RootNode and RecordType; the
            // default constructor never calls Refine, so no child elements are built for an
            // instance made that way.
            Refine();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        ///     Describes where this particular PlantarImage was placed to in PackagePlantarImage.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PlantarImage", Xml_Namespace.Biom);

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
                // Matching is exact string equality on the node's Name, prefix included, so a
                // known element written with a different prefix falls through to
                // UnsupportedElement.
                if (sub.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // This element and the comment text below are the only ones here given an
                    // extra numeric argument, passed on unchanged to their constructors.
                    Elements.Add(new BinaryBase64ObjectBase(sub, RecordType, 999));
                }
                else if (sub.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(sub, RecordType));
                }
                else if (sub.Name == Type19_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // The capture detail is a nested container; its own children are parsed by its
                    // class, not by this loop.
                    Elements.Add(new Type19_ImageCaptureDetail(sub, RecordType));
                }
                else if (sub.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // The extra 20 is passed straight to the comment text element's constructor.
                    Elements.Add(new ImageCommentTextBase(sub, RecordType, 20));
                }
                else if (sub.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(sub, RecordType));
                }
                else if (sub.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(sub, RecordType));
                }
                else if (sub.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(sub, RecordType));
                }
                else if (sub.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(sub, RecordType));
                }
                else if (sub.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(sub, RecordType));
                }
                else if (sub.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(sub, RecordType));
                }
                else if (sub.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // The name is matched through the base code's Info, but the Type19 subclass is
                    // built so that its record-specific behaviour is used.
                    Elements.Add(new Type19_FingerprintImageImpressionCaptureCategoryCode(sub, RecordType));
                }
                else if (sub.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The same position code element is numbered by its parent: here it gets field
                    // 13 and mnemonic FGP, while inside the quality element it gets field 24 and
                    // FRMP. Its TestValue accepts only values from 60 to 79 inclusive, so 59 or 80
                    // fails.
                    Elements.Add(new Type19_PlantarPositionCode(sub, RecordType, 13, "FGP"));
                }
                else if (sub.Name == Type19_PlantarImageQuality.Info.FullyQualifiedElementName)
                {
                    // The quality element sets field 24 and mnemonic FQM on itself and parses its
                    // own children, including its own position code.
                    Elements.Add(new Type19_PlantarImageQuality(sub, RecordType));
                }
                else if (sub.Name != SharedConstants.CommentId)
                {
                    // Duplicates are not merged: two children with the same known name each add a
                    // separate element, and each unknown child adds its own UnsupportedElement.
                    Elements.Add(new UnsupportedElement(sub, RecordType));
                }
            }
        }

        /// <summary>
        /// Gets a ValueElement that contains the value of the Plantar Position Code for this PlantarImage.
        /// </summary>
        /// <returns>A ValueElement if found; otherwise, Null.</returns>
        public ValueElement GetIdcCompElement()
        {
            // Looks up the position code element by its Info and type; with several matches
            // FirstOrDefault returns the first in document order, and with none it returns null.
            var valueElement = GetElementsByNameAndType<ValueElement>(PlantarPositionCodeBase.Info, false).FirstOrDefault();

            // The package record's GetIdcCompElement finds its first plantar image and returns
            // this value, so a null here reaches that caller as null.
            return valueElement;
        }
        #endregion Public Methods

        #region Private Properties

        #endregion Private Properties

        #region Private Methods

        #endregion Private Methods
    }
}
