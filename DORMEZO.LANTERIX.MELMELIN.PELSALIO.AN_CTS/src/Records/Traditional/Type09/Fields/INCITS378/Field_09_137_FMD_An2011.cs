/*
 * Reads an existing tagged field as an M1 finger minutiae data field, where each subfield is a
 * repeating set of six information items. Constructing it from a base field sets the field's
 * metadata and then attaches a value description to each item position. ProperShape checks the
 * subfield count and the six-item rule. Test runs the base tests and records the count checks, and
 * goes on to the item-level tests only when ProperShape holds. RefineInfoItems is virtual, so a
 * later edition can swap the descriptions for some positions and keep the shape and test logic.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// These attributes tell XmlSerializer about the description types the items may hold, so it
    /// can serialize them where only a base type is declared.
    /// </summary>
    [XmlInclude(typeof(Info_09_137_MXC_2011))]
    [XmlInclude(typeof(Info_09_137_M1M_2011))]
    [XmlInclude(typeof(Info_09_137_MAN_2011))]
    [XmlInclude(typeof(Info_09_137_QOM_2011))]
    [XmlInclude(typeof(Info_09_137_MYC_2011))]
    [XmlInclude(typeof(Info_09_137_MAV_2011))]
    public class Field_09_137_FMD_An2011 : TaggedField
    {
        //**********************************************************************
        public Field_09_137_FMD_An2011()
        {
        }

        /// <summary>
        /// This constructor is used to build a Type_09_FMR Field from an Existing Field.
        /// </summary>
        public Field_09_137_FMD_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Finger Minutiae Data";
            Mnemonic = "FMD";
            Structure = Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = Enumerations.eCondition.Mandatory;
            // This is called last so the metadata is already set. Because it is virtual, a
            // subclass override runs here, before that subclass's own constructor body, so an
            // override must not rely on anything that body sets up.
            RefineInfoItems();
        }
        
        public override bool ProperShape
        {
            get
            {
                // An empty field fails, and so does one with more than 9999 subfields. For
                // example, subfields holding 6, 6 and 5 items fail at the third.
                if (SubFields.Count >= 1 && SubFields.Count <= 9999)
                {
                    foreach (var subField in SubFields)
                    {
                        if (subField.InformationItems.Count != 6)
                            return false;
                    }
                    return true;
                }
                return false;
            }
        }
        //**********************************************************************
        protected virtual void RefineInfoItems()
        {
            // Position 0 gets the MAN description, then 1 MXC, 2 MYC, 3 MAV, 4 M1M and 5 QOM. A
            // position is replaced only when InfoItemTagPresent reports it, and any other item
            // keeps its original form.
            foreach (var subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_137_MAN_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_137_MXC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_137_MYC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_137_MAV_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_09_137_M1M_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
                    subField.InformationItems[5] = new InformationItem(subField.InformationItems[5], new Info_09_137_QOM_2011());
            }
        }
        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9999));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 6);
            // Item-level tests are skipped on a misshapen field, but the subfield count result
            // added above still stands.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
