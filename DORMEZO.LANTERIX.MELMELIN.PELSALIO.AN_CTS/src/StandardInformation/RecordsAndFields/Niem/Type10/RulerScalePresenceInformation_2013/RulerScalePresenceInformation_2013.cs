/*
 * Models an optional field (number 51, mnemonic "RSP", at most one occurrence) read from an XML
 * element, and splits its children into typed sub-elements. The XML constructor sets the field
 * metadata and then calls Refine. Refine matches each child's fully qualified name against the
 * Info of the unit-code, make-text and model-text types and appends the matching object to
 * Elements. Any other child that is not named "#comment" becomes an UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013.RulerScaleMakeText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013.RulerScaleModelText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013.RulerScaleUnitCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013
{
    /// <summary>
    /// These attributes register the three child types so that XmlSerializer can handle them when
    /// they appear as base-typed items.
    /// </summary>
    [XmlInclude(typeof(RulerScaleUnitCode_2013.RulerScaleUnitCode_2013))]
    [XmlInclude(typeof(RulerScaleModelText_2013.RulerScaleModelText_2013))]
    [XmlInclude(typeof(RulerScaleMakeText_2013.RulerScaleMakeText_2013))]
    public class RulerScalePresenceInformation_2013 : FieldTypeElement
    {
        /// <summary>
        /// Holds the element name and namespace for this field, and hides the base Info.
        /// </summary>
        public static new readonly Xml_Information Info = 
            new Xml_Information("RulerScalePresenceInformation", Xml_Namespace.Biom);

        /// <summary>
        /// This constructor leaves the field metadata unset.
        /// </summary>
        public RulerScalePresenceInformation_2013(){}

        public RulerScalePresenceInformation_2013(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 51;
            Mnemonic = "RSP";
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Refine adds to Elements without clearing it, so each extra call appends the children
            // again.
            Refine();
        }

        public override sealed void Refine()
        {
            foreach (var xnode in RootNode.Elements())
            {
                // A child is matched only by its fully qualified name, and the first branch that
                // matches wins.
                if (xnode.FullyQualifiedName() == RulerScaleUnitCode_2013.RulerScaleUnitCode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new RulerScaleUnitCode_2013.RulerScaleUnitCode_2013(xnode, RecordType));

                else if (xnode.FullyQualifiedName() == RulerScaleMakeText_2013.RulerScaleMakeText_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new RulerScaleMakeText_2013.RulerScaleMakeText_2013(xnode, RecordType));

                else if (xnode.FullyQualifiedName() == RulerScaleModelText_2013.RulerScaleModelText_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new RulerScaleModelText_2013.RulerScaleModelText_2013(xnode, RecordType));

                else if (xnode.FullyQualifiedName() != "#comment")
                    Elements.Add(new UndefinedElement(xnode, Info, RecordType));
            }
        }

        /// <summary>
        /// Adds no checks of its own and only runs the base class tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
