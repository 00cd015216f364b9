/*
 * Turns a copied tagged field into one whose subfields each hold three information items, and
 * binds each item position to its own value description so that later tests check every position
 * against its own rules. The constructor copies the base field and sets the descriptive metadata.
 * It then calls RefineInfoItems, which replaces items in place in the SubFields that the base copy
 * has just filled. Test records the field's count checks first and runs the per-item tests only
 * when ProperShape holds. The XmlInclude attributes register the item and description types that
 * this field puts in place, so XmlSerializer can write and read them through their base types.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    #region

    using System.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

    #endregion

    /// <summary>
    /// Class Field_18_021_GAP_An2011.
    /// </summary>
    [XmlInclude(typeof(InfoItem_18_021_ALP_An2011))]
    [XmlInclude(typeof(Info_18_021_GLR_2011))]
    [XmlInclude(typeof(Info_18_021_GNW_2011))]
    public class Field_18_021_GAP_An2011 : TaggedField
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_021_GAP_An2011" /> class.
        /// </summary>
        public Field_18_021_GAP_An2011()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_021_GAP_An2011" /> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_18_021_GAP_An2011(TaggedField baseField) : base(baseField)
        {
            // These values are the same for every instance of this class. The structure value
            // marks the field as repeating subfields of information items, which is the layout
            // that RefineInfoItems and ProperShape walk.
            ContentDescription = "DNA Genotype Allele Pair";
            Mnemonic = "GAP";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // This must come after the base constructor has filled SubFields. Otherwise the loop
            // has nothing to refine and the items keep their generic descriptions.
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
                // The Count check comes first because All returns true on an empty list, so a
                // field with no subfields would otherwise pass. For example, two subfields with 3
                // and 2 items give false.
                return this.SubFields.Count >= 1 && this.SubFields.All(sf => sf.InformationItems.Count == 3);
            }
        }

        /// <summary>
        /// Refines the information items.
        /// </summary>
        protected void RefineInfoItems()
        {
            foreach (var subField in SubFields)
            {
                // A position is replaced only when InfoItemTagPresent reports it for this
                // subfield. Any position it does not report keeps its original item, and the other
                // positions are still handled independently.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_18_021_GLR_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    // Position 1 is the only one that gets a dedicated item class instead of a
                    // generic InformationItem paired with a value description.
                    subField.InformationItems[1] = new InfoItem_18_021_ALP_An2011(subField.InformationItems[1]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_18_021_GNW_2011());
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
			// The subfield-count result goes into Results. The per-subfield item-count check on
			// the next line is called for its own effect and its return is not stored here.
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
			// Per-item tests are skipped unless every subfield has exactly three items. A subfield
			// with the wrong count is then covered only by the count checks above.
			if (!ProperShape)
			{
				return;
			}

            this.TestInfoItems();
		}
        #endregion
    }
}
