/*
 * Print position coordinates field: one to twelve subfields, each holding six information items.
 * RefineInfoItems replaces each information item whose tag is present with a copy bound to a
 * positional value description: item 0 from GetFvc, then LOS, LHC, RHC, TVC and BVC for items 1 to
 * 5. Refinement runs once in the constructor and again at the start of Test. Test then runs the
 * count checks, and runs per-item tests only when ProperShape holds.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    using System.Linq;
    using System.Xml.Serialization;
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;
    using Enumerations;
    using Library.Classes;
    using StandardInformation.ValueDescriptions;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Common;
    using Utilities.TraditionalUtils;

    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LOS_2011))]
    [XmlInclude(typeof(Info_XX_YYY_FVC_2011))]
    public class Field_XX_015_PPC_An2011 : TaggedField
    {
        public Field_XX_015_PPC_An2011()
        {
        }

        public Field_XX_015_PPC_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Print Position Coordinates";
            Mnemonic = "PPC";
            // Marked Dependent rather than Optional or mandatory.
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #region overrides
        public override bool ProperShape
        {
            // Three subfields of six items each gives true. Zero or thirteen subfields gives
            // false, and so does any subfield holding five items.
            get { return SubFields.Count >= 1 && SubFields.Count <= 12 && SubFields.All(s => s.InformationItems.Count == 6); }
        }
        #endregion

        private void RefineInfoItems()
        {
            // Only positions whose tag is present are rewrapped. Other positions keep their
            // existing item, so a short subfield is left as it is.
            foreach (var sf in SubFields)
            {
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[0], GetFvc());
                }
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[1], new Info_XX_YYY_LOS_2011(RecordType, FieldNumber));
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[2], new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));
                }
                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[3], new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));
                }
                if (sf.InfoItemTagPresent(4))
                {
                    sf.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[4], new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));
                }
                if (sf.InfoItemTagPresent(5))
                {
                    sf.InformationItems[5] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[5], new Info_XX_YYY_BVC_2011(RecordType,
                            FieldNumber));
                }
            }
        }

        /// <summary>
        /// Virtual hook for the description of item 0. The other five positions are fixed in
        /// RefineInfoItems.
        /// </summary>
        protected virtual ValueDescriptions GetFvc()
        {
            return new Info_XX_YYY_FVC_2011(RecordType, FieldNumber);
        }

        public override void Test()
        {
            // Runs refinement again so that items are bound to their descriptions before the tests
            // below read them.
            RefineInfoItems();
            base.Test();
            // Subfield count must be from 1 to 12, the same bounds ProperShape uses.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 12));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 6);
            // On a badly shaped field the per-item tests are skipped; the count checks above cover
            // that case.
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}
