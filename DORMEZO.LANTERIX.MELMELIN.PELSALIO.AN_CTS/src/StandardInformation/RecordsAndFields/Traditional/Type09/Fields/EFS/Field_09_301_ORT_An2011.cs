using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using Tagged = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    ///     The <see cref="Field_09_301_ORT_An2011" /> object is used to
    ///     represent the following PELSALIO File Format (NFF) element: 9.301
    ///     Orientation Record ID: 9.301, ORT
    /// </summary>
    public class Field_09_301_ORT_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        ///     Parameterless constructor.
        /// </summary>
        public Field_09_301_ORT_An2011() {}

        /// <summary>
        ///     Constructor which specifies a base field on which to build.
        /// </summary>
        /// <param name="baseField">Base field which is to be refined.</param>
        public Field_09_301_ORT_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Orientation";
            Mnemonic = "ORT";
            Structure = eFieldStructure.MutipleInformationItems;
            // Conditional rather than Optional, so the base tests decide when its absence is an
            // error.
            CondCode = eCondition.Dependent;

            // RefineInfoItems is private here, so a subclass cannot change the value sets used for
            // orientation items.
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///     If this field is properly shaped with regard to having the
        ///     correct number of Information Items per Sub Field.
        /// </summary>
        public override bool ProperShape
        {
            get
            { // Only applicable to fields with Structure of Field
                // A single subfield is required; any other count fails shape and skips the item
                // value tests.
                if (SubFields.Count != 1) return false;

                // Both items must be present for proper shape, although the count test below
                // treats only one of them as mandatory.
                return SubFields[0].InformationItems.Count == 2;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        ///     Test that this field conforms to all known criteria and
        ///     thresholds for this NFF file type.
        /// </summary>
        public override void Test()
        {
            // The base tests run first and are not affected by the shape check.
            base.Test();

            // Sub Field Count is correct
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields
                (this, 2, new List<uint> { 2 });

            // Item tests index slots 0 and 1 directly, so they run only when both exist.
            if (!ProperShape) return;

            TestInfoItems();
        }

        /// <summary>
        ///     Refines information items of each subfield of this field.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                // Slot 0 takes the EOD value set and slot 1 takes EUC; a slot that is absent stays
                // unwrapped.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new Tagged.InformationItem(
                        sf.InformationItems[0], new Info_09_301_EOD_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new Tagged.InformationItem(
                        sf.InformationItems[1], new Info_09_301_EUC_2011());
                }
            }
        }

        #endregion Methods
    }
}
