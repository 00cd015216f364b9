/*
 * Models the three-part image property field of Type-17 records. Construction copies a parsed
 * tagged field, sets its descriptive metadata and replaces the first three information items with
 * typed descriptions. Test refines again, records an item-count result and tests the items only
 * when the field has exactly the expected three-item shape.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields
{
    /// <summary>
    /// Lets XmlSerializer write the three item description types that RefineInfoItems puts into the
    /// field.
    /// </summary>
    [XmlInclude(typeof(Info_17_016_IST_2011))]
    [XmlInclude(typeof(Info_17_016_IVO_2011))]
    [XmlInclude(typeof(Info_17_016_IHO_2011))]
    public class Field_17_016_An2011 : TaggedField
    {
        #region Constructors
        public Field_17_016_An2011()
            : base()
        {
        }
        /// <summary>
        /// Copies the parsed field, then sets the name, mnemonic, condition and structure before
        /// typing its items.
        /// </summary>
        public Field_17_016_An2011(TaggedField baseField)
            : base(baseField)
        {
            base.ContentDescription = "Image Property Code";
            base.Mnemonic = "IPC";
            base.CondCode = eCondition.Mandatory;
            base.Structure = eFieldStructure.MutipleInformationItems;
            // Typing the items at construction means later checks see the specific descriptions
            // instead of plain items.
            this.RefineInfoItems();
        }
        #endregion Constructors

        #region Attributes
        #region Public
        /// <summary>
        /// Shape is correct only when the tester finds the expected layout of three information
        /// items.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 3);
            }
        }
        #endregion Public
        #endregion Attributes


        #region Methods
        #region Public
        /// <summary>
        /// Refining first types any items present at test time; the count result is stored even
        /// when the shape is wrong, but then the item tests are skipped.
        /// </summary>
        public override void Test()
        {
            this.RefineInfoItems();
            base.Test();
            
            this.Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountAllMandatory(this, 3));
            // Stopping here keeps TestInfoItems from running on fields without the expected
            // three-item layout.
            if (!ProperShape) return;

            base.TestInfoItems();
        }
        #endregion Public
        #region Private
        /// <summary>
        /// Reads only the first subfield, so at least one subfield must exist; each position is
        /// replaced only if its tag is present, so a missing item stays as it was.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField subField = SubFields[0];
            // Positions map in order: 0 to IHO, 1 to IVO and 2 to IST, each wrapping the existing
            // item with its description.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_17_016_IHO_2011());
            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_17_016_IVO_2011());
            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                subField.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_17_016_IST_2011());
        }
        #endregion Private
        #endregion Methods
    }
}
