/*
 * Turns a copied tagged field into one whose subfields each hold five information items, with each
 * position bound to its own value description for later validation. The constructor copies the
 * base field, sets fixed metadata and calls RefineInfoItems. That method replaces items in place
 * in the SubFields that the base copy filled, so it has to run after the base constructor. Test
 * adds the subfield-count result, runs an item-count check across all subfields, and goes on to
 * per-item tests only when ProperShape holds. The XmlInclude attributes list the five description
 * types used below, so XmlSerializer can handle them through their base types.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    #region

    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

    #endregion

    /// <summary>
    /// Class Field_18_023_EPL_An2011.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_023_LES_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_023_LIR_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_023_LST_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_023_LDD_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_023_LEPD_2011))]
    public class Field_18_023_EPL_An2011 : TaggedField
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_023_EPL_An2011" /> class.
        /// </summary>
        public Field_18_023_EPL_An2011()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_023_EPL_An2011" /> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_18_023_EPL_An2011(TaggedField baseField) : base(baseField)
        {
            // These values are the same for every instance. The structure value says the field is
            // made of repeating subfields of information items, which is how ProperShape and
            // RefineInfoItems walk it.
            ContentDescription = "Electropherogram Ladder";
            Mnemonic = "EPL";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // This runs last, once the base constructor has copied the subfields. Without it every
            // item keeps its generic description and TestInfoItems has no position-specific rules
            // to apply.
            RefineInfoItems();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether [proper shape].
        /// </summary>
        /// <value><c>true</c> if [proper shape]; otherwise, <c>false</c>.</value>
        public override bool ProperShape
        {
            get
            {
                // Every subfield needs exactly five items, and there must be at least one
                // subfield. The Count check guards against All returning true on an empty list.
                // For example, subfields with 5, 5 and 4 items give false.
                return this.SubFields.Count >= 1 && this.SubFields.All(sf => sf.InformationItems.Count == 5);
            }
        }

        /// <summary>
        /// Refines the information items.
        /// </summary>
        protected void RefineInfoItems()
        {
            foreach (var subField in SubFields)
            {
                // Each of the five positions is handled on its own. An item is replaced only when
                // InfoItemTagPresent reports that position for this subfield, so a subfield
                // missing some positions still gets the ones it has wrapped.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_18_023_LIR_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_18_023_LST_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_18_023_LDD_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                {
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_18_023_LEPD_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                {
                    // The last position is paired with the description that the XmlInclude list
                    // names first. Position order here follows the item index, not the attribute
                    // order.
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_18_023_LES_2011());
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
		/// Run the test on this instance.
		/// </summary>
		public override void Test()
		{
			base.Test();
			// This result is stored in Results. The item-count check on the next line is called
			// without storing a return value.
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
			// The arguments are 5, a list holding 5, and 0. ProperShape still demands exactly five
			// items in every subfield, whatever this check accepts.
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint> { 5 }, 0);
			// Per-item tests run only on a field where every subfield has five items. Other counts
			// are reported only through the checks above.
			if (!ProperShape)
			{
				return;
			}

            this.TestInfoItems();
		}
        #endregion
    }
}
