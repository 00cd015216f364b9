/*
 * Represents the optional IrisEyeRotationAngleText element of the Biom namespace as a ValueElement
 * that may occur zero or one time. Its value descriptions come from Info_17_014_RAE_2011, and its
 * tests are those of ValueElement, unchanged.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    /// <summary>
    /// Registers Info_17_014_RAE_2011 with XmlSerializer, so an instance of that type can be
    /// serialized where a base type is declared.
    /// </summary>
    [XmlInclude(typeof(Info_17_014_RAE_2011))]
    public class Type17_IrisEyeRotationAngleText : ValueElement
    {
        /// <summary>
        /// Leaves all members at their defaults; XmlSerializer needs a parameterless constructor to
        /// create instances.
        /// </summary>
        public Type17_IrisEyeRotationAngleText()
        {
        }

        public Type17_IrisEyeRotationAngleText(XElement root, uint recType) : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1; 
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new object is built on every read.
            get { return new Info_17_014_RAE_2011(); }
        }

        public override void Test()
        {
            base.Test();
        }

        public new static readonly Xml_Information Info = new Xml_Information("IrisEyeRotationAngleText", Xml_Namespace.Biom);
    }
}
