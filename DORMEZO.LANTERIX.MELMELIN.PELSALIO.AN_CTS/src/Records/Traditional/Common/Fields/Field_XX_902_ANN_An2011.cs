/*
 * Annotation field: one or more subfields, each holding exactly four information items.
 * RefineInfoItems rewraps item 0 as an XX_902_GMT_2011 item, and binds items 1 to 3 to the NAV,
 * OWN and PRO value descriptions for the record type. RefineInfoItems is virtual and is called
 * from the constructor, so a derived class's override runs during construction. Test refines
 * again, runs the base and count checks, and then always runs the per-item tests.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    using Enumerations;
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;
    using Records.Traditional.Common.InfoItems;
    using Utilities.TraditionalUtils;
    using System.Xml.Serialization;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Common;

    [XmlInclude(typeof(XX_902_GMT_2011))]
    [XmlInclude(typeof(Info_XX_902_PRO_2011))]
    [XmlInclude(typeof(Info_XX_902_OWN_2011))]
    [XmlInclude(typeof(Info_XX_902_NAV_2011))]
    public class Field_XX_902_ANN_An2011 : TaggedField
    {
        public Field_XX_902_ANN_An2011()
        {
        }

        public Field_XX_902_ANN_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Annotation Information";
            Mnemonic = "ANN";

            // Optional field; its subfields repeat sets of information items.
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #region overrides
        /// <summary>
        /// There is no upper bound on the subfield count. Two subfields with four items each gives
        /// true; an empty field, or any subfield with three or five items, gives false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count < 1)
                    return false;
                foreach (var item in SubFields)
                {
                    var numItems = item.InformationItems.Count;
                    if (numItems != 4)
                        return false;
                }
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Only positions whose tag is present are replaced. Item 0 becomes its own item type
        /// rather than a generic InformationItem bound to a description.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = new XX_902_GMT_2011(sf.InformationItems[0]);
                }
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[1], new Info_XX_902_NAV_2011(RecordType));
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[2], new Info_XX_902_OWN_2011(RecordType));
                }
                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[3], new Info_XX_902_PRO_2011(RecordType));
                }
            }
        }

        public override void Test()
        {
            // Refines again so the item bindings are in place before the tests run.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);
            // Unlike the shape guard used elsewhere, item tests run here even when ProperShape is
            // false.
            TestInfoItems();
        }
    }
}
