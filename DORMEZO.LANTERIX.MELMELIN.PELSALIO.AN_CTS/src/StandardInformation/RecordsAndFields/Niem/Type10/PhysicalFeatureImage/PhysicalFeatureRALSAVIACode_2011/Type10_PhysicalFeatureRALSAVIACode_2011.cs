/*
 * Wraps the PhysicalFeatureRALSAVIACode value element. It allows zero to three occurrences, takes
 * its allowed-value descriptions from Info_10_040_SMT_2011, and renames the inherited
 * value-container test result with the Niem prefix.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.NiemCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2011
{
    /// <summary>
    /// Lets XmlSerializer handle the value-description type returned below.
    /// </summary>
    [XmlInclude(typeof(Info_10_040_SMT_2011))]
    public class Type10_PhysicalFeatureRALSAVIACode_2011 : ValueElement
    {
        public Type10_PhysicalFeatureRALSAVIACode_2011()
        {
        }

        public Type10_PhysicalFeatureRALSAVIACode_2011(XElement root, uint recType)
            : base(root, recType)
        {
            // Zero to three occurrences are accepted.
            CardinalityMin = 0;
            CardinalityMax = 3;
        }

        /// <summary>
        /// Hides the inherited Info; used to match this element by name and namespace.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information
         (
            "PhysicalFeatureRALSAVIACode",
            Xml_Namespace.Biom
         );

        public override ValueDescriptions ValueDescriptions
        {
            // Returns a new description object on every read.
            get { return new Info_10_040_SMT_2011(); }
        }

        /// <summary>
        /// Keeps the base test's outcome and changes only its Test name.
        /// </summary>
        public override Result TestValueVc()
        {
            var vcType = base.TestValueVc();
            vcType.Test = TestNameFormat(ValueContainerTester.ValueTitle, SharedConstants.Niem);
            return vcType;
        }
    }
}
