/*
 * Describes the mandatory codec field of a Type-11 record under the 2013 tag layout. The field is
 * a single subfield of up to eight information items. The seeding constructor labels the field,
 * then wraps each present item with its own description, so every later test sees typed items.
 * Test runs the base checks and records the item count. It stops if the shape is wrong; otherwise
 * it tests each item and adds two cross-item conditionals keyed on the codec value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;

using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// XmlInclude lists every concrete item description that RefineInfoItems can attach, so
    /// XmlSerializer can write and read the derived types; an item type added there needs an entry
    /// here too.
    /// </summary>
    [XmlInclude(typeof(Info_11_014_CODC_2013))]
    [XmlInclude(typeof(Info_11_014_BITD_2013))]
    [XmlInclude(typeof(Info_11_014_ENDC_2013))]
    [XmlInclude(typeof(Info_11_014_NFMT_2013))]
    [XmlInclude(typeof(Info_11_014_CHC_2013))]
    [XmlInclude(typeof(Info_11_014_ECOD_2013))]
    [XmlInclude(typeof(Info_11_014_COM_2013))]
    [XmlInclude(typeof(Info_11_014_SRTN_2013))]
    public class Field_11_014_An2013 : TaggedField
    {

        //Default Constructor
        public Field_11_014_An2013() : base() { }

        //Constructor - seed TaggedField
        public Field_11_014_An2013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Codec";
            this.Mnemonic = "CDC";

            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.MutipleInformationItems;

            // Runs last so the labels are set before items are wrapped; the parameterless
            // constructor skips this step and leaves items as plain tagged items.
            RefineInfoItems();
        }

        /// <summary>
        /// Shape of the entire Field - All IIS counts
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Compares the field's items against an eight-item layout; Test uses this as the
                // gate only after the count result has been recorded.
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 8u);
            }
        }

        /// <summary>
        /// Run the tests
        /// </summary>
        public override void Test()
        {
            // if the Base has any tests, run them - this is where the Tag and Separators will be checked.
            base.Test();

            // The count result is recorded even when the shape is wrong, so a malformed field
            // still reports why it failed before the later tests are skipped. The codec item at
            // position 1 is mandatory; positions 2 to 8 are optional.
            base.Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 8u, new List<uint>() { 2, 3, 4, 5, 6, 7, 8 }));

            if (!this.ProperShape) return;

            // Per-item tests run only on a well-shaped field, so a malformed field yields the base
            // and count results and nothing more.
            TestInfoItems();

            // Both conditionals are added after the per-item tests, and both read the codec item
            // at position 1.
            AddTest_ECOD_Conditional();
            AddTest_COM_Conditional();
        }

        protected virtual void AddTest_COM_Conditional()
        {
            // Requires the COM item whenever the codec item equals "2"; with codec "1" or any
            // other value, this rule places no demand on COM.
            TraditionalCts.FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this,
                new Info_11_014_CODC_2013(), new Equals("2", false), // if the value equals a constraint
                new Info_11_014_COM_2013(), false, false);      // then the item must be present
        }

        protected virtual void AddTest_ECOD_Conditional()
        {
            // Works in the opposite direction to the COM rule: if an ECOD item is present, the
            // codec item must equal "1". A field with ECOD and codec "2" fails, while a field
            // without ECOD passes whatever the codec.
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this,
                new Info_11_014_ECOD_2013(), new Info_11_014_CODC_2013(), new Equals("1", false),
                false, false);
        }

        protected virtual void RefineInfoItems()
        {
            // Only the first subfield is refined because the field holds a single set of items;
            // InformationItems is indexed from zero, so index 0 is item 1.
            SubField sf = SubFields[0];

                // Each slot is wrapped only when its tag is present, so a field carrying three
                // items gets CODC, SRTN and BITD descriptions and nothing else.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_11_014_CODC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_11_014_SRTN_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_11_014_BITD_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_11_014_ENDC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_11_014_NFMT_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_11_014_CHC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_11_014_ECOD_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_11_014_COM_2013());
        }
    }
}
