using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    /// <summary>
    ///     --09.005 Originating Fingerprint Reading System--
    /// </summary>
    [XmlInclude(typeof(Info_09_005_OFR1_2007))]
    [XmlInclude(typeof(Info_09_005_OFR3_2007))]
    [XmlInclude(typeof(Info_09_005_OFR2_2007))]
    public class Field_09_005_An2007 : LegacyField
    {
        /// <summary>
        ///     Empty constructor
        /// </summary>
		public Field_09_005_An2007()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="baseField"></param>
        public Field_09_005_An2007(TaggedField baseField)
            : base(baseField, "OFR")
        {
            ContentDescription = "Originating fingerprint reading system";
            CondCode = eCondition.Optional;
            // This field is a single subfield of information items. Unlike the other fields, the
            // constructor does not refine its items.
            Structure = eFieldStructure.MutipleInformationItems;
        }

        /// <summary>
        /// Shape depends on the item count passed as 3: type of capture system, scanning resolution
        /// units and location of reading system.
        /// </summary>
        public override bool ProperShape =>
            FieldLevelTester.ProperShapeInfoItems(this, 3);

        /// <summary>
        ///     Assigns the specific info items with the correct value descriptions
        /// </summary>
        private void RefineInfoItems()
        {
            // Always only one subfield for this type
            SubField sf = SubFieldUtilities.GetSubFieldAt(this, 0);

            // If there is no subfield at zero then quit.
            if (sf == null) return;

            // Refine Type of capture system
            int ii = 0;
            // This overload looks up the item within subfield 0 of the field. Missing items are
            // left unwrapped instead of indexed.
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, ii))
                sf.InformationItems[ii] =
                    new InformationItem(sf.InformationItems[ii], new Info_09_005_OFR1_2007());

            // Refine scanning resolution units
            ii = 1;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, ii))
                sf.InformationItems[ii] =
                    new InformationItem(sf.InformationItems[ii], new Info_09_005_OFR2_2007());

            // Refine location of reading system
            ii = 2;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, ii))
                sf.InformationItems[ii] =
                    new InformationItem(sf.InformationItems[ii], new Info_09_005_OFR3_2007());
        }

        public override void Test()
        {
            // Refinement must precede TestInfoItems, because only refined items carry OFR value
            // descriptions. It runs here because the constructor never calls it.
            RefineInfoItems();

            base.Test();

            // There are 3 mandatory items, and 3 is the only allowed count, so a fourth item fails
            // this test.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3,
                new List<uint> { 3 }));

            // The count result stays recorded even when the item value tests are skipped.
            if (!ProperShape) return;

            // test all info items and their valuedescriptions
            TestInfoItems();
        }
    }
}
