/*
 * Defines the optional AMP field, a list of one to nine subfields with two information items each,
 * in 2011 and 2013 editions. RefineInfoItems wraps each item whose tag is present through two
 * virtual hooks: RefineFrap for item 0 and RefineAbc for item 1, which passes the record type to
 * its description. The 2013 class overrides both hooks and nothing else. Refinement runs in the
 * copying constructor and again at the start of Test. Test then runs the base checks, records the
 * count check, and tests item values only when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    [XmlInclude(typeof(Info_15_018_FRAP_2011))]
    [XmlInclude(typeof(Info_XX_018_ABC_2011))]
    public class Field_15_018_An2011 : TaggedField
    {
        #region Public Constructors - (0, 1, 3)

        public Field_15_018_An2011()
        {
        }

        public Field_15_018_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Amputated or Bandaged";
            this.Mnemonic = "AMP";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // The hooks dispatch to the most derived overrides even during base construction, so a
            // Field_15_018_An2013 gets 2013 descriptions from this call.
            this.RefineInfoItems();
        }

        #endregion Public Constructors - (0, 1, 3)

        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                // Two subfields of two items each gives true. An empty list, ten subfields, or a
                // subfield with one item gives false.
                return this.SubFields.Count >= 1 && this.SubFields.Count <= 9 &&
                    this.SubFields.All(sf => sf.InformationItems.Count == 2);
            }
        }

        #endregion Public Properties

        #region Protected Instance Methods - (2, 1, 2)

        /// <summary>
        /// This method is private, so subclasses change behavior only through the two hooks it
        /// calls, not through the loop itself.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in this.SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = this.RefineFrap(sf.InformationItems[0]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = this.RefineAbc(sf.InformationItems[1]);
                }
            }
        }

        protected virtual InformationItem RefineFrap(InformationItem ii)
        {
            return new InformationItem(ii,
                new Info_15_018_FRAP_2011());
        }

        /// <summary>
        /// Passes this field's RecordType to the description, which the FRAP item does not.
        /// </summary>
        protected virtual InformationItem RefineAbc(InformationItem ii)
        {
            return new InformationItem(ii,
                new Info_XX_018_ABC_2011(this.RecordType));
        }
        #endregion Protected Instance Methods - (2, 1, 2)

        #region Public Instance Methods - (4, 0, 12)

        public override void Test()
        {
            // Refreshes descriptions for instances built through the parameterless constructor,
            // which skips refinement.
            this.RefineInfoItems();

            base.Test();

            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // Item tests run only once the subfield count is in range and every subfield has
            // exactly two items.
            if (!this.ProperShape) return;

            this.TestInfoItems();
        }

        #endregion Public Instance Methods - (4, 0, 12)
    }

    [XmlInclude(typeof(Info_15_018_FRAP_2013))]
    [XmlInclude(typeof(Info_XX_018_ABC_2013))]
    public class Field_15_018_An2013 : Field_15_018_An2011
    {
        #region Public Constructors - (0, 1, 0)

        public Field_15_018_An2013()
        {
        }

        public Field_15_018_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Public Constructors - (0, 1, 0)

        #region Protected Instance Methods - (0, 2, 0)

        /// <summary>
        /// Both hooks are overridden, so no 2011 description remains on the items of a 2013 field
        /// refined through RefineInfoItems.
        /// </summary>
        protected override InformationItem RefineFrap(InformationItem ii)
        {
            return new InformationItem(ii,
                new Info_15_018_FRAP_2013());
        }

        /// <summary>
        /// Keeps the RecordType argument, so the 2013 description is built from the same record
        /// information as the 2011 one.
        /// </summary>
        protected override InformationItem RefineAbc(InformationItem ii)
        {
            return new InformationItem(ii,
                new Info_XX_018_ABC_2013(this.RecordType));
        }
        #endregion Protected Instance Methods - (0, 2, 0)
    }
}
