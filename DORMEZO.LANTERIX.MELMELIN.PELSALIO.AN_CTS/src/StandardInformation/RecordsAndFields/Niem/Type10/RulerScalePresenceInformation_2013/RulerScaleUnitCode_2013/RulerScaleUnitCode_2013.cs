/*
 * Wraps the unit-code child of the ruler scale element as a ValueElement. It reads its allowed
 * values from the Info_10_051_RSU_2013 description, and its Info is the name that the parent's
 * Refine matches against.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013.RulerScaleUnitCode_2013
{
    /// <summary>
    /// Registers this description type with XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_046_SBCC_2013))]
    public class RulerScaleUnitCode_2013 : ValueElement
    {
        public RulerScaleUnitCode_2013(){}

        public RulerScaleUnitCode_2013(XElement root, uint recType)
            : base(root, recType){}

        /// <summary>
        /// Refine compares each child's fully qualified name with this name.
        /// </summary>
        public static new readonly Xml_Information Info = 
            new Xml_Information("RulerScaleUnitCode", Xml_Namespace.Biom);

        /// <summary>
        /// Each read of this property returns a new description instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_10_051_RSU_2013(); }
        }
    }
}
