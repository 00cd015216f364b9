/*
 * Describes and checks an optional field of one to five repeating subfields, each a pair of
 * information items. The constructor that takes a base field sets the description, mnemonic,
 * condition and structure. It then attaches a position-0 and a position-1 descriptor, neither
 * taking arguments, to the items that are present. Test refines again, runs the base checks,
 * records the subfield-count result, checks for two items per subfield and runs item tests only
 * when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_022_FRNP_2011))]
    [XmlInclude(typeof(Info_14_022_IQS_2011))]
    public class Field_14_022_An2011 : TaggedField
    {
        #region Constructors

        public Field_14_022_An2011() { }

        public Field_14_022_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "PELSALIO Quality Metric";
            Mnemonic = "NQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            // Short-circuits on the count, so zero or six subfields fail without looking at item
            // counts.
            get { return (SubFields.Count >= 1 && SubFields.Count <= 5 && SubFields.ToList().All(s => s.InformationItems.Count == 2)); }
        }

        #endregion Properties

        #region Methods

        public override void Test()
        {
            // Runs before base.Test, so item tests see descriptors even for fields built with the
            // parameterless constructor.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            if (!ProperShape) { return; }
            TestInfoItems();
        }

        #region Helper Methods

        #region Common

        void RefineInfoItems()
        {
            // A missing item leaves its slot untouched; only present positions are replaced, by
            // index.
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) { subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_14_022_FRNP_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) { subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_14_022_IQS_2011()); }
            }
        }
        #endregion Common

        #endregion Helper Methods

        #endregion Methods
    }
}
