/*
 * Defines the optional NQM field, a list of subfields that hold two information items each. In
 * each subfield, the first item gets the FRNP description and the second gets the IQS description.
 * These are attached in the copying constructor and again at the start of Test. Test then runs the
 * base checks, records whether the subfield count lies between 1 and 5, and tests item values only
 * when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_022_FRNP_2011))]
    [XmlInclude(typeof(Info_14_022_IQS_2011))]
    public class Field_14_022_An2011 : TaggedField
    {
        #region Public Constructors - (0, 1, 3)

        public Field_14_022_An2011()
        {
        }

        public Field_14_022_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "PELSALIO Quality Metric";
            this.Mnemonic = "NQM";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            this.RefineInfoItems();
        }

        #endregion Public Constructors - (0, 1, 3)

        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                // Three subfields of two items each gives true. Six subfields, no subfields, or
                // any subfield with one or three items gives false.
                return this.SubFields.Count >= 1 && this.SubFields.Count <= 5 &&
                    this.SubFields.All(s => s.InformationItems.Count == 2);
            }
        }

        #endregion Public Properties

        #region Private Instance Methods - (0, 1, 1)

        /// <summary>
        /// This method is private and non-virtual, so unlike the PPD and AMP fields, this field has
        /// no per-item hook for a later edition.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in this.SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_14_022_FRNP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_14_022_IQS_2011());
                }
            }
        }

        #endregion Private Instance Methods - (0, 1, 1)

        #region Public Instance Methods - (5, 0, 15)

        public override void Test()
        {
            // Refreshes descriptions for instances that skipped constructor-time refinement, such
            // as those built by the parameterless constructor.
            this.RefineInfoItems();

            base.Test();

            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // Item values are tested only when the count is in range and every subfield has
            // exactly two items.
            if (!this.ProperShape) return;

            this.TestInfoItems();
        }

        #endregion Public Instance Methods - (5, 0, 15)
    }
}
