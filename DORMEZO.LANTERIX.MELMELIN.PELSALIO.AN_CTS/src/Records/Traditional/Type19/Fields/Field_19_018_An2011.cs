/*
 * Describes and validates the optional amputated-or-bandaged field of a Type 19 record, in which
 * each of one to eight sub-fields holds exactly two information items. The copying constructor
 * sets the field metadata and wraps the items with value descriptions through RefineInfoItems, and
 * Test repeats that wrapping before running any checks. GetAbc is the virtual hook that chooses
 * the description for the second item, so a later version can swap it without copying the rest.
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
    /// Class Field_19_018_An2011 Lifting a Sample/Print
    /// 
    /// Friction Ridge - Amputated or Bandaged Indicator (Version 2011)
    ///</summary>
    [XmlInclude(typeof(Info_XX_018_ABC_2011))]
    [XmlInclude(typeof(Info_19_018_FRAP_2011))]
    public class Field_19_018_An2011 : TaggedField
    {
        public Field_19_018_An2011()
        {
        }

        public Field_19_018_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Shape holds only for 1 to 8 sub-fields that each have exactly two items; three
                // sub-fields with 2, 2 and 1 items fail it.
                return SubFields.Count >= 1 && SubFields.Count <= 8 && SubFields.All(sf => sf.InformationItems.Count == 2);
            }
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                // Each position is rewrapped only when InfoItemTagPresent confirms it for that
                // sub-field, so an item it does not report keeps its previous form.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    //Interior 1
                    //Numeric/Mandatory/Repeating/Max 8/Max 2
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_19_018_FRAP_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    //Interior 2
                    //Alphanumeric/Optional/Non-repeating/Max 1/Max 1
                    sf.InformationItems[1] = GetAbc(sf.InformationItems[1]);
                }
            }
        }

        protected virtual InformationItem GetAbc(InformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2011(RecordType));
        }

        public override void Test()
        {
            // Rewrapping before testing covers instances built by the parameterless constructor,
            // which never calls RefineInfoItems, and also items changed after construction.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 8));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // Item-level tests run only on a well-shaped field; count problems have already been
            // passed to the two testers above.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
