/*
 * Models a mandatory tagged field whose 1 to 20 subfields each carry four information items,
 * attaching value descriptions to those items and running the field's conformance checks. The
 * copying constructor takes an untyped TaggedField, fills in its description, mnemonic, structure
 * and condition, then calls the virtual RefineInfoItems, which rewraps items 0 to 3 of every
 * subfield. Test records the base and subfield-count results first and descends into TestInfoItems
 * only once ProperShape holds, because the item-level checks rely on the four-slot layout.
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
    /// <summary>
    /// The XmlInclude list names the description and item types that RefineInfoItems substitutes,
    /// so XmlSerializer can write and read the rewrapped items.
    /// </summary>
    [XmlInclude(typeof(Info_09_302_FSM_2011))]
    [XmlInclude(typeof(Info_09_302_OCF_2011))]
    [XmlInclude(typeof(InfoItem_09_302_SGP_An2011))]
    [XmlInclude(typeof(Info_09_302_FGP_2011))]
    public class Field_09_302_FPP_An2011 : TaggedField
    {
        public Field_09_302_FPP_An2011() { }

        public Field_09_302_FPP_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = @"EFS Finger, Palm, Plantar Position";
            Mnemonic = @"FPP";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;
            // RefineInfoItems is virtual and runs inside this constructor, so a subclass override
            // executes before that subclass's own constructor body does.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Zero subfields or more than 20 fail at once; for example, 21 subfields give
                // false without any item being inspected.
                if (SubFields.Count < 1 || SubFields.Count > 20)
                    return false;
                foreach (SubField sf in SubFields)
                {
                    // Each subfield needs exactly four items, so a single subfield with three
                    // makes the whole field improperly shaped.
                    if (sf.InformationItems.Count != 4)
                        return false;
                }
                return true;
            }
        }

        protected virtual void RefineInfoItems()
        {
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] =new InformationItem(
                        subfield.InformationItems[0],
                        new Info_09_302_FGP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] = new InformationItem(
                        subfield.InformationItems[1],
                        new Info_09_302_FSM_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 2))
                    subfield.InformationItems[2] = new InformationItem(
                        subfield.InformationItems[2],
                        new Info_09_302_OCF_2011());
                // The fourth slot becomes a dedicated item type with its own Test, rather than a
                // generic item that only carries descriptions.
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 3))
                    subfield.InformationItems[3] = new InfoItem_09_302_SGP_An2011(subfield.InformationItems[3]);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 20));
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4, new List<uint> {2U, 3U, 4U}, 0U);
            // Item-level tests are skipped on a malformed field because they index the four slots;
            // the count checks above have already run by this point.
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}
