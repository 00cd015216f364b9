/*
 * Describes and validates the dependent finger segment position field of a Type 19 record, in
 * which each of one to seventeen sub-fields has exactly five items. The copying constructor sets
 * the field metadata and calls RefineInfoItems, which gives each of the five positions its own
 * value description. Test calls RefineInfoItems again before the base checks. Item-level tests run
 * only after the sub-field count and the per-sub-field item count have been checked and the shape
 * holds.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    ///<summary>
    /// Class Field_19_021_An2013 Finger Minutiae Data
    /// 
    /// Finger Segment Position.
    ///</summary>
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    [XmlInclude(typeof(Info_19_021_FRSP_2013))]
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    public class Field_19_021_An2013 : TaggedField
    {
        public Field_19_021_An2013()
        {
        }

        public Field_19_021_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Finger Segment Position";
            Mnemonic = "SEG";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Shape needs 1 to 17 sub-fields with exactly five items each; a single sub-field
                // with four or six items makes the whole field fail it.
                return SubFields.Count >= 1 && SubFields.Count <= 17 &&
                       SubFields.All(s => s.InformationItems.Count == 5);
            }
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                // Position 0 uses the 2013 FRSP description. Positions 1 to 4 use the shared LHC,
                // RHC, TVC and BVC descriptions built from RecordType and FieldNumber. Each
                // position is rewrapped only when InfoItemTagPresent reports it for this
                // sub-field.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    //Numeric/Mandatory/Non-repeating/Max 5/Max 2
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_19_021_FRSP_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    //Numeric/Mandatory/Non-repeating/Max 2/Max 1
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                                                                 new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    //Numeric/Mandatory/Non-repeating/Max 2/Max 1
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                                                                 new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    //Numeric/Mandatory/Non-repeating/Max 3/Max 1
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                                                                 new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    //Numeric/Mandatory/Non-repeating/Max 3/Max 1
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4],
                                                                 new Info_XX_YYY_BVC_2011(RecordType, FieldNumber));
                }
            }
        }

        public override void Test()
        {
            // Rewrapping first covers instances from the parameterless constructor, which never
            // calls RefineInfoItems, so the base and item tests see the descriptions.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 17));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);

            // When the shape fails, item-level testing is skipped, so TestInfoItems only runs on
            // fields where every sub-field has exactly five items.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
