/*
 * Wraps a generic tagged field as the associated-context field, made of repeating subfields of two
 * information items each. The converting constructor sets metadata and types every subfield's
 * items. Test repeats that typing, then runs the base checks and the subfield and item count
 * checks. It runs item-level tests only when ProperShape holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// Registers the two typed descriptors with XmlSerializer so the refined items survive
    /// serialization.
    /// </summary>
    [XmlInclude(typeof(Info_XX_995_ASP_2011))]
    [XmlInclude(typeof(Info_XX_995_ACN_2011))]
    public class Field_XX_995_An2011 : TaggedField
    {
        public Field_XX_995_An2011()
        { }

        public Field_XX_995_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Associated Context";
            Mnemonic = "ASC";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            
            RefineInfoItems();
        }

        /// <summary>
        /// True only for 1 to 255 subfields that each hold exactly two items. For example, subfield
        /// item counts 2, 2, 3 give false at the third subfield, and zero subfields also give
        /// false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1 && SubFields.Count <= 255)
                {
                    foreach (var subField in SubFields)
                    {
                        if (subField.InformationItems.Count != 2)
                            return false;
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Every subfield is processed: index 0 gets the ACN descriptor and index 1 the ASP
        /// descriptor. Each is applied only where the utility reports that index present, and items
        /// past index 1 are left as they are.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_XX_995_ACN_2011(RecordType));

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_XX_995_ASP_2011(RecordType));
            }
        }

        public override void Test()
        {
            // Needed because the parameterless constructor, which serialization uses, does not
            // type the items.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 255));
            List<uint>  optionalItems = new List<uint>() { 2 };
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, optionalItems, 0);

            // Stops here on a bad shape, so TestInfoItems runs only when every subfield has
            // exactly two items.
            if (!ProperShape)
                return;
            
            TestInfoItems();
        }

        
    }
}
