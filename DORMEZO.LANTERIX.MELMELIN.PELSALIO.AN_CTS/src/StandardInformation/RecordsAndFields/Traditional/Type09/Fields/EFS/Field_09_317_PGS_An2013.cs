/*
 * Reuses the 2011 field with two changes: Test treats item 2 as optional, and index 1 is bound to
 * the 2013 description. Metadata and the RefineInfoItems call come from the 2011 constructor,
 * which dispatches to the override here.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_317_CGS_2013))]
    [XmlInclude(typeof(Info_09_317_TGS_2011))]
    public class Field_09_317_PGS_An2013 : Field_09_317_PGS_An2011
    {
        /// <summary>
        /// Parameterless form for XmlSerializer; it binds nothing.
        /// </summary>
        public Field_09_317_PGS_An2013()
        {
        }
        /// <summary>
        /// Adds nothing of its own; the base constructor sets metadata and, through virtual
        /// dispatch, runs the RefineInfoItems below.
        /// </summary>
        public Field_09_317_PGS_An2013(TaggedField baseField)
            : base(baseField)
        {
        }
        public override void Test()
        {
            // Item 2 is listed as optional, but the inherited ProperShape still requires two
            // items, so a subfield holding only its first item skips the item tests.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint>() { 2 });
            if (ProperShape)
                base.TestInfoItems();
        }
        /// <summary>
        /// Matches the 2011 binding except that index 1 uses the 2013 description.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_317_TGS_2011());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_317_CGS_2013());
            }
        }
    }
}
