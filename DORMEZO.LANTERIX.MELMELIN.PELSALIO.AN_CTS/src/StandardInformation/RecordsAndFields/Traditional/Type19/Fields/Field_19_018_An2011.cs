/*
 * Describes and tests field 18 of a Type-19 record: an optional field of one to eight subfields,
 * each expected to hold exactly two information items. The constructor sets the field's metadata
 * and attaches a description to each tagged item through RefineInfoItems. The second item's
 * description comes from the virtual GetAbc, so a subclass can swap it. Test reapplies the
 * descriptions and records the count checks. It tests individual items only once ProperShape
 * holds.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_19_018_FRAP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_018_ABC_2011))]

    public class Field_19_018_An2011 : TaggedField
    {
        #region Constructors
        public Field_19_018_An2011()
        { }

        public Field_19_018_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // GetAbc is virtual, so a subclass's override is used here even though this call runs
            // inside the base constructor.
            RefineInfoItems();
        }
        #endregion Constructors

        /// <summary>
        /// True only for 1–8 subfields that each have exactly two items. For example, three
        /// subfields where one holds a single item gives false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (!((SubFields.Count >= 1) && (SubFields.Count <= 8)))
                    return false;
                if (!SubFields.ToList().All(sf => sf.InformationItems.Count == 2))
                    return false;
                return true;
            }
        }

        public override void Test()
        {
            // The descriptions are applied again before any check runs.
            RefineInfoItems();
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 8));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // The count checks above still run on a malformed field, and only the per-item tests
            // are skipped. This happens, for example, with nine subfields or with a subfield
            // holding three items.
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        /// <summary>
        /// Wraps the second item with the 2011 ABC description built from the record type.
        /// </summary>
        protected virtual InformationItem GetAbc(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2011(RecordType));
        }

        /// <summary>
        /// Only positions whose tag is present are replaced, so a missing item is skipped rather
        /// than created.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                if (subField.InfoItemTagPresent(0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                                       new Info_19_018_FRAP_2011());
                if (subField.InfoItemTagPresent(1))
                    subField.InformationItems[1] = GetAbc(subField.InformationItems[1]);
            }
        }
    }
}
