/*
 * Builds a type-15 palmprint package record on top of UnsupportedRecord. The constructor fixes the
 * record type and the required children. Refine sorts the root node's children into typed element
 * objects in Elements, using the same name matching and position rule as
 * Type15PackagePalmprintImageRecord. Unknown children that do not qualify as user defined become
 * UnsupportedElement rather than UndefinedElement, and Test adds no checks of its own.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15
{
    #region Namespace Directives

    // Same registrations as the older package record, plus UnsupportedElement, which Refine here
    // creates for unqualified unknown children.
    [XmlInclude(typeof (Type15_PalmprintImage))]
    [XmlInclude(typeof (RecordCategoryCodeBase))]
    [XmlInclude(typeof (ImageReferenceIdentificationBase))]
    [XmlInclude(typeof (ProcessAnnotationBase_2011))]
    [XmlInclude(typeof (AssociatedContextBase))]
    [XmlInclude(typeof (ImageHashValueBase))]
    [XmlInclude(typeof (SourceRepresentationBase))]
    [XmlInclude(typeof (UserDefinedElement))]
    [XmlInclude(typeof (UnsupportedElement))]
    [XmlInclude(typeof (UndefinedElement))]

    #endregion

    public class Type15PackagePalmprintImageRecord2013 : UnsupportedRecord.UnsupportedRecord
    {
        #region Constructors

        /// <summary>
        /// Passes the root and record type 15 to UnsupportedRecord, then lists category code, image
        /// reference identification and palm image as mandatory children.
        /// </summary>
        public Type15PackagePalmprintImageRecord2013(XElement root)
            : base(root, RecType)
        {
            RecordType = RecType;
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                Type15_PalmprintImage.Info,
            };
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; RecordType and MandatoryElements stay
        /// unset.
        /// </summary>
        public Type15PackagePalmprintImageRecord2013()
        {
        }

        #endregion

        #region Datafields

        /// <summary>
        /// Same name and namespace as Type15PackagePalmprintImageRecord.Info, so both classes
        /// describe the same XML element.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(
            "PackagePalmprintImageRecord",
            Xml_Namespace.Melmelin);

        /// <summary>
        /// Record Type specified within the standard.
        /// </summary>
        public static readonly uint RecType = 15U;

        #endregion



        #region Internal Methods


        /// <summary>
        /// Refine New into their proper record types
        /// </summary>
        public override void Refine()
        {
            // cont becomes true at a category code, and dont copies cont at each identification,
            // so dont is true only when an identification follows a category code.
            bool cont = false;
            bool dont = false;
            int count = 0;
            foreach (XElement element in RootNode.Elements())
            {
                // Counts every child, comments too, and is lowered again below for each
                // unrecognised one.
                count++;
                if (element.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(element, RecordType));
                    cont = true;
                }

                else if (element.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(element, RecordType));
                    dont = cont;
                }

                else if (element.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(element, RecordType));
                }

                else if (element.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(element, RecordType));
                }

                else if (element.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(element, RecordType));
                }

                else if (element.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(element, RecordType));
                }

                else if (element.FullyQualifiedName() == Type15_PalmprintImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_PalmprintImage(element, RecordType));
                }

                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // After this decrement, count equals the number of earlier recognised or
                    // comment children.
                    count--;
                    // Example: category code, identification, X gives count 2 with both flags
                    // true, so X is user defined. Any other position or order gives an
                    // UnsupportedElement.
                    if (cont && dont != false && count == 2)
                        Elements.Add(new UserDefinedElement(element, RecordType));
                    else
                        Elements.Add(new UnsupportedElement(element, RecordType));
                }
            }
        }


        #region Testing

        public override void Test()
        {
            // Only the base class checks run; none of the mandatory, cardinality or image checks
            // of Type15PackagePalmprintImageRecord are run here.
            base.Test();
        }

        #endregion

        #region get components

        /// <summary>
        /// Return the IDC component element of the record, or NULL if not present.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            // Looks for the palm image by its info. Refine here creates it as a
            // Type15_PalmprintImage.
            Type15_PalmprintImage elem = GetElementsByNameAndType<Type15_PalmprintImage>(Type15_PalmprintImage.Info,
                false).FirstOrDefault();
            // Null when no palm image was found; otherwise the IDC component element taken from
            // that image.
            return elem == null ? null : elem.GetIdcCompElement();
        }

        #endregion

        #endregion
    }
}
