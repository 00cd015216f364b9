/*
 * Parses the dental visual image data field of record type 10 into typed child elements. The XML
 * constructor first sets the field number, mnemonic, cardinality and mandatory list, then calls
 * Refine. Refine walks the direct children in document order and turns the code, descriptive text
 * and comparison text into their own element types. Any other child that is not a comment becomes
 * an UndefinedElement. Repeated children are each added, so limits such as the code's single
 * occurrence are left to the children's own cardinality settings.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.DentalVisualImageDataInformation_2013
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognise these derived types when they sit in the Elements
    /// collection.
    /// </summary>
    [XmlInclude(typeof(DentalVisualImageComparisonDescriptiveText_2013.DentalVisualImageComparisonDescriptiveText_2013))]
    [XmlInclude(typeof(DentalVisualImageDescriptiveText_2013.DentalVisualImageDescriptiveText_2013))]
    [XmlInclude(typeof(DentalVisualImageCode_2013.DentalVisualImageCode_2013))]
    public class DentalVisualImageDataInformation_2013 : FieldTypeElement
    {
        /// <summary>
        /// This is field 50 of record type 10, mnemonic VID, and may appear at most once.
        /// </summary>
        public static new readonly Xml_Information Info = new("DentalVisualImageDataInformation",Xml_Namespace.Biom);

        /// <summary>
        /// This constructor is used by serialization. It leaves FieldNumber, Mnemonic, cardinality
        /// and MandatoryElements unset, and it parses nothing.
        /// </summary>
        public DentalVisualImageDataInformation_2013()
        {
        }

        public DentalVisualImageDataInformation_2013(XElement root, uint recType) : base(root, recType)
        {
            FieldNumber = 50;
            Mnemonic = "VID";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only the visual image code is mandatory; both descriptive texts may be left out
            // without failing the mandatory-element check.
            MandatoryElements = new List<Xml_Information> { DentalVisualImageCode_2013.DentalVisualImageCode_2013.Info };
            // Refine runs last, after every field setting is in place. Refine is sealed, so no
            // subclass override can run from this constructor before that subclass's own
            // constructor body.
            Refine();
        }

        public sealed override void Refine()
        {
            // Elements() yields only direct child elements. Grandchildren are parsed, if at all,
            // by the child types themselves.
            foreach (XElement node in RootNode.Elements())
            {
                // The qualified name is computed once per child and reused for every comparison
                // below.
                string FQE = node.FullyQualifiedName();
                // For example, a child DentalVisualImageCode in the biometric namespace matches
                // here and becomes a DentalVisualImageCode_2013. The same local name in another
                // namespace falls through to UndefinedElement.
                if (FQE == DentalVisualImageCode_2013.DentalVisualImageCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DentalVisualImageCode_2013.DentalVisualImageCode_2013(node,RecordType));
                }
                else if (FQE == DentalVisualImageDescriptiveText_2013.DentalVisualImageDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DentalVisualImageDescriptiveText_2013.DentalVisualImageDescriptiveText_2013(node,RecordType));
                }
                else if (FQE == DentalVisualImageComparisonDescriptiveText_2013.DentalVisualImageComparisonDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DentalVisualImageComparisonDescriptiveText_2013.DentalVisualImageComparisonDescriptiveText_2013(node, RecordType));
                }
                // comments and white space are not tracked
                else if (FQE != "#comment")
                {
                    // The undefined child is tagged with this field's Info, so it is reported
                    // against field 50 as a whole.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// This override adds no checks of its own. All testing is done by the FieldTypeElement
        /// base.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
