/*
 * Wraps a generic tagged field as the optional latent quality metric field of a Type-13 record.
 * The constructor labels the field and gives each of the four information items per subfield its
 * own value description. Those descriptions are built from this field's RecordType and, for the
 * last three, its FieldNumber. ProperShape accepts 1 to 9 subfields with exactly 4 items each.
 * Test re-applies the descriptions, runs the base and count checks, and moves on to item tests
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
    /// (Optional use) Holds the latent quality metric(s).
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_024_FRMP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    public class Field_13_024_An2011 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// This creates a Field instance and places the required relevant information
        /// within the object instance.
        /// </summary>
        public Field_13_024_An2011()
            : base()
		{
		}

        /// <summary>
        ///  Contains the base tagged field data the create the strongly typed instance object.
        /// </summary>
        /// <param name="baseField">A base tagged field instance that holds all of the field data.</param>
        public Field_13_024_An2011(TaggedField baseField)
            : base(baseField)
		{
			//set the shared properties of the field instance
			this.ContentDescription = "Latent Quality Metric";

			this.Mnemonic = "LQM";

			this.CondCode = eCondition.Optional;

			this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Called after the labels are set; the parameterless constructor skips it, so a field
            // built that way has no item descriptions until Test runs.
            RefineInfoItems();
		}
        #endregion

        #region Check shape
        public override bool ProperShape
        {
            get
            {
                // Uses the same 1 to 9 range that Test checks through SubFieldCountRange, so a
                // count failure there also stops the item tests.
                if (this.SubFields.Count < 1 || this.SubFields.Count > 9)
                    return false;

                foreach (SubField sub in SubFields)
                {
                    // Returns false at the first subfield whose count is not 4; with subfields of
                    // 4 and 3 items, the second one ends the loop.
                    if (!(sub.InformationItems.Count == 4))
                        return false;
                }

                return true;
            }
        }
        #endregion

        #region Refine Info Items
        private void RefineInfoItems()
        {
            foreach (SubField sub in SubFields)
            {
                // Positions map to descriptions as 0 FRMP, 1 QVU, 2 QAV and 3 QAP; a position
                // whose check fails keeps its existing item unchanged.
                if (SubFieldUtilities.InfoItemTagPresent(sub, 0))
                {
                    // Only this description takes the record type alone; the other three also take
                    // the field number.
                    sub.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[0],
                        new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_024_FRMP_2011(this.RecordType));
                }
                if (SubFieldUtilities.InfoItemTagPresent(sub, 1))
                {
                    sub.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[1],
                        new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_YYY_QVU_2011(this.RecordType, this.FieldNumber));
                }
                if (SubFieldUtilities.InfoItemTagPresent(sub, 2))
                {
                    sub.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[2],
                        new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_YYY_QAV_2011(this.RecordType, this.FieldNumber));
                }
                if (SubFieldUtilities.InfoItemTagPresent(sub, 3))
                {
                    sub.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[3],
                        new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_YYY_QAP_2011(this.RecordType, this.FieldNumber));
                }
            }
        }
        #endregion

        #region Testing
        public override void Test()
        {
            // Refines first so any item added or replaced since construction is tested with its
            // specific description.
            RefineInfoItems();

            base.Test();

            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

            // Stops here on a bad shape so TestInfoItems only sees subfields that hold exactly 4
            // items.
            if (!this.ProperShape)
                return;

            TestInfoItems();
        }
        #endregion
	}
}
