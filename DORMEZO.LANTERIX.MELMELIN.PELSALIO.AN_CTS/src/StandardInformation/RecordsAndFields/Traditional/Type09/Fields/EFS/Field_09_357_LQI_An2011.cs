/*
 * Builds the LQI field from a parsed TaggedField and checks it for conformance. Its subfields
 * repeat without an upper limit, and each subfield holds three items. The copy constructor sets
 * the field metadata, then refines each subfield's three items. Two of them are wrapped with value
 * descriptions, and the middle one is rebuilt as its own item type. Test runs the base checks, the
 * subfield-count check and the item-count check, and then calls TestInfoItems only when
 * ProperShape holds.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// XmlSerializer must be told about each derived type that RefineInfoItems can put into a
    /// subfield. That covers two value descriptions and the dedicated LQP item class.
    /// </summary>
    [XmlInclude(typeof(Info_09_357_LQC_2011))]
    [XmlInclude(typeof(InfoItem_09_357_LQP_An2011))]
    [XmlInclude(typeof(Info_09_357_LQT_2011))]
    public class Field_09_357_LQI_An2011 : TaggedField
    {
        #region Fields

        #endregion

        #region Constructors
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor; no metadata is set here.
        /// </summary>
        public Field_09_357_LQI_An2011() { }

        public Field_09_357_LQI_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Local Quality Issues";
            this.Mnemonic = "LQI";
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = eCondition.Optional;
            // The refinement needs the subfields copied from baseField, which base(baseField) has
            // already supplied.
            this.RefineInfoItems();
        }
        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // There is no upper limit on subfields, only at least one, and every subfield
                // needs exactly three items. For example, ten subfields of three items each gives
                // true, while one subfield of two items gives false.
                return ((SubFields.Count >= 1) &&
                    SubFields.ToList().All(sf => sf.InformationItems.Count == 3));
            }
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // This lower-bound check on the subfield count is recorded in Results, matching the
            // missing upper limit in ProperShape.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            //Test Field InfoItem Count (Mandatory and Optional)
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint>() { 3 }, 0);

            // The early return keeps TestInfoItems away from subfields whose item count is not
            // three.
            if (!this.ProperShape)
            {
                return;
            }

            //Test Fields
            this.TestInfoItems();
        }

        #region Methods - RefineInfoItems

        private void RefineInfoItems()
        {
            // LQT and LQC are wrapped with value descriptions that keep the parsed item. LQP is
            // wrapped by InfoItem_09_357_LQP_An2011, built from the existing item.
            foreach (SubField sf in this.SubFields.ToList())
            {
                // The enum value both names the tag and gives the position in InformationItems. A
                // present item is replaced by a wrapper around the parsed item, and an absent one
                // is left as parsed.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_357_LQI_2011.LQT) == true)
                    sf.InformationItems[(int)InfoItem_09_357_LQI_2011.LQT] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_357_LQI_2011.LQT],
                        new Info_09_357_LQT_2011());

                // Unlike its neighbours, this item is passed to the constructor without an
                // IInformationItem cast.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_357_LQI_2011.LQP) == true)
                    sf.InformationItems[(int)InfoItem_09_357_LQI_2011.LQP] = new InfoItem_09_357_LQP_An2011(sf.InformationItems[(int)InfoItem_09_357_LQI_2011.LQP]);

                // This follows the same pattern as LQT: the item is wrapped only when its tag is
                // present.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_357_LQI_2011.LQC) == true)
                    sf.InformationItems[(int)InfoItem_09_357_LQI_2011.LQC] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_357_LQI_2011.LQC],
                        new Info_09_357_LQC_2011());
            }
        }

        #endregion
        #endregion
    }
}
