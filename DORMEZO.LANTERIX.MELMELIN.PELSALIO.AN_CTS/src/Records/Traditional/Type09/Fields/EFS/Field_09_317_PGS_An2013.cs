/*
 * Extends an earlier two-item field so that item 1 of each subfield gets a newer value
 * description, while item 0 keeps the earlier one. Test is replaced as well: it runs the
 * per-subfield item count check with 2 and the list containing 2, then runs the item-level tests
 * only if the inherited ProperShape holds.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_317_TGS_2011))]
    [XmlInclude(typeof(Info_09_317_CGS_2013))]
    public class Field_09_317_PGS_An2013 : Field_09_317_PGS_An2011
    {
        public Field_09_317_PGS_An2013() { }
        public Field_09_317_PGS_An2013(TaggedField baseField) : base(baseField) { }

        /// <summary>
        /// The first two slots of each subfield are rewrapped only where InfoItemTagPresent allows
        /// that index, and any further items are left untouched.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0],
                        new Info_09_317_TGS_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1],
                        new Info_09_317_CGS_2013());
            }
        }

        public override void Test()
        {
            // No base.Test() call is made here, so only this count check and the item tests below
            // run for the field.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint> { 2U }, 0U);
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}
