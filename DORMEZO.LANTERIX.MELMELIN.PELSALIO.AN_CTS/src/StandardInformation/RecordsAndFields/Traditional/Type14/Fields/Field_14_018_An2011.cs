/*
 * Describes and checks an optional field of one to five repeating subfields, each a pair of
 * information items. Construction from a base field sets the description, mnemonic, optional
 * condition and structure. It then wraps item 0 of each subfield with a fixed descriptor and item
 * 1 with the one from the virtual GetAbc. Test repeats that wrapping, runs the base checks,
 * records the subfield-count result and checks the item count of each subfield, then runs item
 * tests only for a proper shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_018_FRAP_2011))]
    [XmlInclude(typeof(Info_XX_018_ABC_2011))]
    public class Field_14_018_An2011 : TaggedField
    {
        #region Constructors

        public Field_14_018_An2011() { }

        public Field_14_018_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // True only for one to five subfields with exactly two items each; an empty field
                // fails on the count before All runs, and three subfields holding 2, 2 and 1 items
                // fail on the last one.
                return (SubFields.Count >= 1 && SubFields.Count <= 5 && SubFields.ToList().All(s => s.InformationItems.Count == 2));
            }
        }

        #endregion Properties

        #region Methods

        public override void Test()
        {
            // Refining again here covers subfields that changed after construction or were never
            // refined, as with the parameterless constructor.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            if (!ProperShape) { return; }
            TestInfoItems();
        }

        #region Helper Methods

        #region Common

        protected virtual Classes.Traditional.Tagged.InformationItem GetAbc(IInformationItem ii)
        {
            return new Classes.Traditional.Tagged.InformationItem(ii, new Info_XX_018_ABC_2011(RecordType));
        }

        #endregion Common

        void RefineInfoItems()
        {
            // Iterates a ToList snapshot and replaces items by index; a slot is refined only when
            // SubFieldUtilities reports it present, so a subfield with one item gets only its
            // first descriptor.
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) { subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_14_018_FRAP_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) { subField.InformationItems[1] = GetAbc(subField.InformationItems[1]); }
            }
        }

        #endregion Helper Methods

        #endregion Methods
    }
}
