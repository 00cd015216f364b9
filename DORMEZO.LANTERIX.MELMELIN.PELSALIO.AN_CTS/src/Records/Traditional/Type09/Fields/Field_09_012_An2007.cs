using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    /// <summary>
    ///     --09.012 Minutia and Ridge Count Data--
    ///     Beginning in 2011, this field will be prohibited and will be replaced by field 9.028 (Minutia
    ///     Data).
    /// </summary>
    [XmlInclude(typeof(Info_09_012_MRC1_2007))]
    [XmlInclude(typeof(Info_09_012_MRC5_2007))]
    [XmlInclude(typeof(Info_09_012_MRC3_2007))]
    [XmlInclude(typeof(Info_09_012_MRC4_2007))]
    [XmlInclude(typeof(Info_09_012_MRC2_2007))]
    public class Field_09_012_An2007 : LegacyField
    {
        /// <summary>
        ///     Empty constructor
        /// </summary>
		public Field_09_012_An2007()
        {
        }

        /// <summary>
        /// The "MRC" mnemonic is passed to the base. Value descriptions are attached here so that
        /// the items are already refined before Test runs.
        /// </summary>
        public Field_09_012_An2007(TaggedField baseField)
            : base(baseField, "MRC")
        {
            ContentDescription = "Minutiae and ridge count data";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        ///     ProperShape test
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // A field with no subfields is misshapen, so Test stops before any value-level
                // test.
                if (SubFields.Count < 1) return false;

                foreach (var subField in SubFields)
                {
                    // A subfield needs at least an index and an X-Y-theta item. One short subfield
                    // fails the whole field's shape.
                    if (subField.InformationItems.Count < 2)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        ///     Assigns the info item value descriptions
        /// </summary>
        private void RefineInfoItems()
        {
            // Refine each subfield
            foreach (var sf in SubFields)
            {
                // Refine info items index number
                int indexII = 0;
                // Each position is wrapped only when the guard finds its item, so a short subfield
                // is never indexed past its end.
                if (SubFieldUtilities.InfoItemTagPresent(sf, indexII))
                    sf.InformationItems[indexII] =
                       new InformationItem(sf.InformationItems[indexII], new Info_09_012_MRC1_2007());

                // Items 1 to 3 each get their own description (MRC2 to MRC4), matching their fixed
                // positions.
                indexII = 1;
                if (SubFieldUtilities.InfoItemTagPresent(sf, indexII))
                    sf.InformationItems[indexII] =
                       new InformationItem(sf.InformationItems[indexII], new Info_09_012_MRC2_2007());

                indexII = 2;
                if (SubFieldUtilities.InfoItemTagPresent(sf, indexII))
                    sf.InformationItems[indexII] =
                       new InformationItem(sf.InformationItems[indexII], new Info_09_012_MRC3_2007());

                indexII = 3;
                if (SubFieldUtilities.InfoItemTagPresent(sf, indexII))
                    sf.InformationItems[indexII] =
                       new InformationItem(sf.InformationItems[indexII], new Info_09_012_MRC4_2007());
                // info_items 5 or higher
                indexII = 4;
                // Every item from index 4 on shares the MRC5 description. A subfield with four or
                // fewer items skips this loop.
                for (; indexII < sf.InformationItems.Count; indexII++)
                {
                    if (SubFieldUtilities.InfoItemTagPresent(sf, indexII))
                        sf.InformationItems[indexII] =
                           new InformationItem(sf.InformationItems[indexII], new Info_09_012_MRC5_2007());
                }
            }
        }

        /// <summary>
        /// The empty constructor never refines, so refinement repeats here. Without it, an instance
        /// built through XML serialization would test unrefined items.
        /// </summary>
        public override void Test()
        {
            // Assign value descriptions
            RefineInfoItems();

            // Base tests run first, so their results precede the field-specific ones in Results.
            base.Test();

            // has at least 1 subfield
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // determine if each sub field has at least the Mandatory and Optional info items or just the Mandatory information items
            // Each subfield must have at least the number of information items equal to the first example and the maximum number of info items equal to the second example
            SubFieldLevelTester.InfoItemCountMandatoryAndMininumTagsAllSubfields(this, 5, new List<uint> {1, 2});

            // The count tests above have already recorded their results. Only the value tests are
            // skipped for a misshapen field.
            if (!ProperShape)
            {
                return;
            }

            // test all informationitems with valuedescriptions ( impossible values and valuetests)
            TestInfoItems();

            // test indexes must increment and must be in order
            AddTestDependentValue();

            // X-Y-Theta value testing of each subfield
            AddTestXYThetaValues();		

            // Ridge count values testing
            AddTestRidgeCountValues();
        }

        /// <summary>
        /// Collects item 0 of each subfield as an index number. Empty items and values that do not
        /// parse as uint are dropped, so they are never counted in the sequence check. The sequence
        /// is checked from 1.
        /// </summary>
        public void AddTestDependentValue()
        {
            // Multiple testing name
            string testName = TestNameFormat("Dependent-IndexesSequential");

            // temporary collection
            List<uint> indexes = new List<uint>();

            // For each subfield
            foreach (var sf in SubFields)
            {
                // get the value at index 0
                var ii = SubFieldUtilities.GetInformationItemAt(sf, 0);

                // has a valid value
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii)) continue;

                // add value to collection
                if (ii.GetValueUint(out var val)) indexes.Add(val);
            }

            // Results
            Results.Add(CommonANTests.IntListIsInSequenceWithNoGapsIgnoreOrder(testName, "Index number", indexes, 1, true));
        }

		/// <summary>
		/// Adds one result per subfield, attached to item 1. An empty or missing item 1 yields no
		/// result at all, not a failure.
		/// </summary>
		public void AddTestXYThetaValues()
		{
			// for each subfield
            foreach (var subField in SubFields)
            {
                // get the item at index 1
                var ii = SubFieldUtilities.GetInformationItemAt(subField, 1);

                // is null or empty
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii)) continue;
                            
                // Unique test name
                string testName = ii.TestNameFormat("Value");

                // get value
                string val = ii.GetValueString();

                // test string format 
                RegExTests tests = new RegExTests();
                // || binds tighter than ?:, so either the finger or the palm format passing gives
                // PASS.
                var r = tests.FingerMinutia_X_Y_Theta(val) || 
                        tests.PalmMinutia_X_Y_Theta(val) ? 
                            eResult.PASS : eResult.FAIL;
                
                // test assertion
                var assertion = string.Format("The value present ({0}) must be a valid finger or palm minutiae X-Y-theta value string in the form xxxxyyyyttt or xxxxxyyyyyttt, where x and y are 0-9 and ttt is 000-359.", val);

                // add result
                ii.Results.Add(new Result(Level, testName, r, assertion));
            }
        }

        /// <summary>
        /// Every item from index 4 on is tested as a ridge count pair, each with its own result.
        /// Subfields with four or fewer items add nothing.
        /// </summary>
        public void AddTestRidgeCountValues()
        {
            // for each subfield
            foreach (var subField in SubFields)
            {
                // ridge count items start at index 4
                for (var i = 4; i < subField.InformationItems.Count; i++)
                {
                    // get the item at index i
                    var ii = SubFieldUtilities.GetInformationItemAt(subField, i);
                
                    // Unique test name
                    string testName = ii.TestNameFormat("Value");

                    // get value
                    string val = ii.GetValueString();

                    // test string format 
                    RegExTests tests = new RegExTests();
                    // PASS or FAIL comes only from the regex. The assertion text is the rule the
                    // report shows.
                    eResult r = tests.MinutiaRidgeCountData(val) ? eResult.PASS : eResult.FAIL;
                
                    // test assertion
                    string assertion = string.Format("The value present ({0}) must be a valid comma-separated distant minutia index and ridge count pair in the form I,R. I is the index count and is 1 or greater; R is the ridge count and is 0 or greater. Leading zeros are not allowed.", val);				

                    // add result
                    ii.Results.Add(new Result(Level, testName, r, assertion));
                }
            }
        }
    }
}
