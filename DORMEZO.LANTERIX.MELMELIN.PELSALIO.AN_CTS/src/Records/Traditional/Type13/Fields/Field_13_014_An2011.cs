/*
 * Wraps a generic tagged field as the search position descriptors field of a Type-13 record. The
 * constructor labels the field and gives the first two information items of each subfield their
 * specific value descriptions. ProperShape accepts 1 to 9 subfields with exactly 2 items each.
 * Test re-applies the descriptions, runs the base and count checks, and tests individual items
 * only when the shape is proper.
 */
using System;
using System.Linq;
/////////////////////////////////////////////
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
/////////////////////////////////////////////
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.AlertCollections;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    /// <summary>
    /// (Dependent use) Holds the search position descriptors.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_014_PDF_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_014_FIC_2011))]
    public class Field_13_014_An2011 : TaggedField
	{
        #region Constructors
        /// <summary>
        /// This creates a Field instance and places the required relevant information
        /// within the object instance.
        /// </summary>
		public Field_13_014_An2011()
			:base()
		{
		}

        /// <summary>
        ///  Contains the base tagged field data the create the strongly typed instance object.
        /// </summary>
        /// <param name="baseField">A base tagged field instance that holds all of the field data.</param>
        public Field_13_014_An2011(TaggedField baseField)
            : base(baseField)
		{
			//set the shared properties of the field instance
			this.ContentDescription = "Search Position Descriptors";

			this.Mnemonic = "SPD";

			this.CondCode = eCondition.Dependent;

			this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Runs after the labels are set; the parameterless constructor sets neither the labels
            // nor the item descriptions.
            RefineInfoItems();
        }
        #endregion

        #region Check shape
        public override bool ProperShape
        {
            get
            {
                // Zero subfields and more than 9 both fail, so a count of 10 returns false before
                // any item is looked at.
                if (this.SubFields.Count < 1 || this.SubFields.Count > 9)
                    return false;

                // Every subfield needs exactly 2 items, so subfields holding 2, 2 and 1 items give
                // false.
                return SubFields.All(s => s.InformationItems.Count == 2);
            }
        }
        #endregion

        #region Refine Info Items
        private void RefineInfoItems()
        {
            foreach (SubField sub in SubFields)
            {
                // A position is wrapped only when the check for that position passes, so a
                // subfield without that item keeps what it has; position 0 gets the PDF
                // description and position 1 the FIC description.
                if (SubFieldUtilities.InfoItemTagPresent(sub, 0))
                {
                    sub.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[0],
                        new StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_014_PDF_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sub, 1))
                {
                    sub.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[1],
                        new StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_014_FIC_2011());
                }
            }
        }
        #endregion

        #region Testing
        public override void Test()
        {
            // Refines again so items changed after construction carry their descriptions before
            // they are tested.
            RefineInfoItems();

            base.Test();

            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            if (!this.ProperShape)
                return;

            TestInfoItems();
        }
        #endregion
	}
}
