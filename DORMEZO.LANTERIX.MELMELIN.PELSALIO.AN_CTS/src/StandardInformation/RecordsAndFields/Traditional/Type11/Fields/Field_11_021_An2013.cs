/*
 * Describes the optional redaction field of a Type-11 record under the 2013 tag layout: one
 * subfield holding up to three items in the order RDI, RDA, COM. The seeding constructor labels
 * the field and wraps the items that are present with their descriptions. Test records the count
 * result and stops on a bad shape. Otherwise it tests each item and adds one conditional tying RDA
 * to the RDI value.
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

using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [XmlInclude(typeof(Info_11_021_RDI_2013))]
    [XmlInclude(typeof(Info_11_021_RDA_2013))]
    [XmlInclude(typeof(Info_11_021_COM_2013))]
    public class Field_11_021_An2013 : TaggedField
    {

        //Default Constructor
        public Field_11_021_An2013() : base() { }

        //Constructor - seed TaggedField
        public Field_11_021_An2013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Redaction";
            this.Mnemonic = "RED";

            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;

            // Wraps items after the labels are set; a field built with the parameterless
            // constructor keeps plain tagged items.
            RefineInfoItems();
        }

        /// <summary>
        /// Shape of the entire Field - All IIS counts
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 3u);
            }
        }

        /// <summary>
        /// Run the tests
        /// </summary>
        public override void Test()
        {
            // if the Base has any tests, run them - this is where the Tag and Separators will be checked.
            base.Test();

            // Position 1 (RDI) is counted as mandatory and positions 2 and 3 as optional, so a
            // field holding only RDI passes the count.
            base.Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this,
                3u,
                new List<uint>() { 2u, 3u }));

            // A bad shape ends the run after the count result, so no item or conditional results
            // are added.
            if (!this.ProperShape) return;

            TestInfoItems();

            AddTest_RDA_Conditional();

        }

        /// <summary>
        /// Checks in one direction only: an RDA item forces RDI to equal "1", but RDI "1" without
        /// RDA is not flagged by this test.
        /// </summary>
        protected virtual void AddTest_RDA_Conditional()
        {
            // Exists only if Redaction Indicator = "1" (redacted).
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this,
                new Info_11_021_RDA_2013(), new Info_11_021_RDI_2013(), new Equals("1", false), false, false);
        }

        protected virtual void RefineInfoItems()
        {
            // Single-subfield layout, so only SubFields[0] is refined; zero-based slots 0, 1 and 2
            // take the RDI, RDA and COM descriptions.
            SubField sf = SubFields[0];

                // A missing tag leaves its slot untouched, so a field with two items gets no COM
                // description.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_11_021_RDI_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_11_021_RDA_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_11_021_COM_2013());
        }
    }
}
