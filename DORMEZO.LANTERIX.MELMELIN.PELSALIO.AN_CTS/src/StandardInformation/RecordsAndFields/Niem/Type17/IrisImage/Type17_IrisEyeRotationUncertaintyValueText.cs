/*
 * Wraps the IrisEyeRotationUncertaintyValueText element of the Biom namespace as a ValueElement
 * that may be absent or occur once. Info_17_015_RAU_2011 supplies the value descriptions, and
 * testing is left entirely to the base class.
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
    /// Lets XmlSerializer recognize Info_17_015_RAU_2011 when it appears through a member typed as
    /// a base type.
    /// </summary>
    [XmlInclude(typeof(Info_17_015_RAU_2011))]
    public class Type17_IrisEyeRotationUncertaintyValueText : ValueElement
    {
        public Type17_IrisEyeRotationUncertaintyValueText()
        {
        }

        /// <summary>
        /// Only this constructor sets the 0..1 cardinality; an instance built by the parameterless
        /// one keeps whatever defaults the base gives.
        /// </summary>
        public Type17_IrisEyeRotationUncertaintyValueText(XElement root, uint recType) : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1; 
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_17_015_RAU_2011(); }
        }

        /// <summary>
        /// Defines no checks of its own.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public new static readonly Xml_Information Info = new Xml_Information("IrisEyeRotationUncertaintyValueText", Xml_Namespace.Biom);
    }
}
