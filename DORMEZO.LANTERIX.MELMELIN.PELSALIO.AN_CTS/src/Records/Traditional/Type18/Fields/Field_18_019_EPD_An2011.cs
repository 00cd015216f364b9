/*
 * Turns a copied tagged field into an electropherogram description of repeating five-item
 * subfields and checks it. The copying constructor sets the field's metadata and then wraps each
 * tagged item in a typed item for its position. Test checks the subfield count and the item count
 * per subfield, and runs item-level tests only when ProperShape holds.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_019_EST_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_019_EIR_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_019_IDD_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_019_ELPD_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_019_EPS_2011))]
    public class Field_18_019_EPD_An2011 : TaggedField
    {
        #region Constructors

        public Field_18_019_EPD_An2011() {}
        public Field_18_019_EPD_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Electropherogram Description";
            Mnemonic = "EPD";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Unlike the single-subfield DMD field, any number of subfields from one up is allowed,
        /// but each must hold exactly five items; zero subfields gives false.
        /// </summary>
        public override bool ProperShape => SubFields.Count >= 1 && SubFields.All(sf => sf.InformationItems.Count == 5);

        #endregion

        protected void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                // Position 0 is paired with the EIR description and position 1 with EST, in that
                // order, whatever order the XmlInclude attributes list.
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],new Info_18_019_EIR_2011());

                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],new Info_18_019_EST_2011());

                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],new Info_18_019_IDD_2011());

                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],new Info_18_019_ELPD_2011());

                if (sf.InfoItemTagPresent(4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4],new Info_18_019_EPS_2011());
            }
        }

        #region Testing

        public override void Test()
        {
            base.Test();

            // The subfield-count result is added to Results here, while the item-count tester is
            // not given Results and is passed this field itself.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this,1));

            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint>{5}, 0);

            // Same guard as the DMD field: item-level tests run only when every subfield has its
            // five items.
            if (ProperShape)
                TestInfoItems();
        }

        #endregion
    }
}
