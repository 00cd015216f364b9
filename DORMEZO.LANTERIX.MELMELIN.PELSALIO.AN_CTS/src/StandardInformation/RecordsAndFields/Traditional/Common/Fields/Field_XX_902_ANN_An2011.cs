/*
 * Describes an optional field of one or more subfields, each holding a set of four annotation
 * items. Both the copy constructor and Test call the virtual RefineInfoItems, which wraps every
 * present item in every subfield with its description by position. A derived override therefore
 * changes the descriptions in both places. Test then runs the base checks, requires at least one
 * subfield, checks for four mandatory items per subfield and tests the items.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    using System.Linq;
    using System.Xml.Serialization;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
    using Library_AN.Enumerations;
    using Library_AN.Fields;
    using Tagged = AN_CTS.Classes.Traditional.Tagged;
    using StandardInformation.RecordsAndFields.Traditional.Common.InfoItems;
    using StandardInformation.FieldDescriptions.Common;

    [XmlInclude(typeof(XX_902_GMT_2011))]
    [XmlInclude(typeof(Info_XX_902_PRO_2011))]
    [XmlInclude(typeof(Info_XX_902_NAV_2011))]
    [XmlInclude(typeof(Info_XX_902_OWN_2011))]
    public class Field_XX_902_ANN_An2011 : TaggedField
    {
        public Field_XX_902_ANN_An2011()
        {
            // this constructor is required for XML Serialization
        }

        public Field_XX_902_ANN_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Annotation Information";
            Mnemonic = "ANN";

            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #region Override Methods
        public override bool ProperShape
        {
            get 
            {
                // Needs at least one subfield and exactly four items in every subfield. For
                // example, subfields with 4 and 3 items give false. With no subfields the result
                // is false before All is reached.
                return (SubFields.Count >= 1)
                       && SubFields.ToList().Select(sf => sf.InformationItems.Count).All(iiCount => iiCount == 4);
            }
        }

        public override void Test()
        {
            // Refining before base.Test means the item tests see described items, even for a field
            // built with the parameterless constructor.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

            TestInfoItems();
        }
        #endregion

        #region Virtual Methods
        protected virtual void RefineInfoItems()
        {
            // Walks a list copy of SubFields and replaces each subfield's items in place by
            // position: 0 GMT, 1 NAV, 2 OWN, 3 PRO.
            foreach (SubField sf in SubFields.ToList())
            {

                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    // Item 0 is converted through XX_902_GMT_2011's own constructor instead of
                    // being wrapped in a Tagged.InformationItem.
                    sf.InformationItems[0] = (InformationItem)new XX_902_GMT_2011(sf.InformationItems[0]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new Tagged.InformationItem((InformationItem)sf.InformationItems[1], new Info_XX_902_NAV_2011(RecordType));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Tagged.InformationItem((InformationItem)sf.InformationItems[2], new Info_XX_902_OWN_2011(RecordType));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new Tagged.InformationItem((InformationItem)sf.InformationItems[3], new Info_XX_902_PRO_2011(RecordType));
                }

            }
        }
        #endregion
    }
}
