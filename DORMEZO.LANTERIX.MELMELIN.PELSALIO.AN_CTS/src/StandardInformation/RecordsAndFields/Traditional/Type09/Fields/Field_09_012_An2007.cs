/*
 * Wraps a parsed tagged field as the minutiae and ridge count field (mnemonic MRC), made of
 * repeating subfields whose items have fixed roles by position. RefineInfoItems attaches a
 * description to each item according to its index, both at construction and again at the start of
 * Test. Test then records count checks. Once every subfield has at least two items, it runs the
 * per-item tests plus three checks of its own: the index numbers in the first item, the X-Y-theta
 * string in the second, and the ridge count pairs from the fifth item on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;

using System.Xml.Serialization;
using System.Xml.Linq;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields
{
    /// <summary>
    /// Lists for XmlSerializer all five item description types that RefineInfoItems attaches.
    /// </summary>
    [XmlInclude(typeof(Info_09_012_MRC1_2007))]
    [XmlInclude(typeof(Info_09_012_MRC5_2007))]
    [XmlInclude(typeof(Info_09_012_MRC4_2007))]
    [XmlInclude(typeof(Info_09_012_MRC3_2007))]
    [XmlInclude(typeof(Info_09_012_MRC2_2007))]
    public class Field_09_012_An2007 : LegacyField
    {
        #region Constructor(s)
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Field_09_012_An2007()
        {
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="baseField">The copy as a foundation.</param>
        public Field_09_012_An2007(TaggedField baseField)
            : base(baseField, "MRC")
        {
            ContentDescription = "Minutiae and ridge count data";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }
        #endregion

        // SubField bound item tests here
        public override bool ProperShape
        {
            get
            {
                // At least two items per subfield, because the checks below read the first two.
                // The ridge count loop needs no more than that, since it simply runs zero times
                // when a subfield has four or fewer items.
                return SubFields.Count >= 1
                    && SubFields.ToList().All(sf => sf.InformationItems.Count >= 2);
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndMininumTagsAllSubfields(this, 5, new List<uint> { 1, 2 });

            // Everything after this line reads items by index, so it is skipped when any subfield
            // has fewer than two items.
            if (!ProperShape) { return; }
            TestInfoItems();
            AddTestDependentValue();
            AddTestXYThetaValues();
            AddTestRidgeCountValues();
        }

        #region Type093 Specific Tests

        public void AddTestDependentValue()
        {
            //mrc.11 index numbers sequential from 1
            string passFail = TestNameFormat("Dependent-IndexesSequential");
            // Values are collected in subfield order. Empty first items are skipped, and values
            // that don't parse as uint are left out. For example, first items "1", "2" and "x"
            // give the list {1, 2}.
            List<uint> values = new List<uint>();
            foreach (SubField sf in SubFields.ToList())
            {
                var item1 = sf.GetInformationItemAt<InformationItem>(0);
                if (item1.InformationItemIsNullOrEmpty()) { continue; }
                uint value = 0;
                if (item1.GetValueUint(out value)) { values.Add(value); }
            }
            // This yields one field-level result for all the collected indexes, checked with a
            // start value of 1.
            Results.Add(CommonANTests.IntListIsInSequenceWithNoGapsIgnoreOrder(passFail, "Index number", values, 1));
        }

        public void AddTestRidgeCountValues()
        {
            //mrc.21-now mrc.22-now mrc.23-now mrc.24-now mrc.25-now ridge count pairs
            for (int i = 0; i < SubFields.Count; i++)
            {
                SubField sf = SubFields.ToList()[i];
                // Every item from the fifth on is taken as a ridge count pair. Unlike in the
                // X-Y-theta check, empty items are not skipped; they go to the pattern test as
                // they are.
                for (int j = 4; j < sf.InformationItems.Count; j++)
                {
                    var item = sf.GetInformationItemAt<InformationItem>(j);
                    string passFail = item.TestNameFormat("Value");
                    string input = item.GetValueString();
                    // A match gives Ok and no match gives Error. The result is stored on the item
                    // at level L1, with a message that names the value present.
                    eResult result = new RegExDataFormatTests().MinutiaRidgeCountData(input)
                        ? eResult.Ok : eResult.Error;
                    string errorValue = String.Format("The value present ({0}) must be a valid comma-separated distant minutia index and ridge count pair in the form I,R. I is the index count and is 1 or greater; R is the ridge count and is 0 or greater. Leading zeros are not allowed.",
                        input);
                    item.Results.Add(new Result(eLevel.L1, passFail, result, errorValue));
                }
            }
        }

        public void AddTestXYThetaValues()
        {
            //31-now x-y-theta-finger/palm
            foreach (SubField sf in SubFields.ToList())
            {
                // The second item holds the X-Y-theta string. An empty one is skipped rather than
                // failed.
                var item = sf.GetInformationItemAt<InformationItem>(1);
                if (item.InformationItemIsNullOrEmpty()) { continue; }
                string passFail = item.TestNameFormat("Value");
                string input = item.GetValueString();
                RegExDataFormatTests tests = new RegExDataFormatTests();
                // The result is Ok when either the finger pattern or the palm pattern accepts the
                // string. So, as the message describes, both an 11-character xxxxyyyyttt form and
                // a 13-character xxxxxyyyyyttt form can pass.
                eResult result = tests.FingerMinutia_X_Y_Theta(input)
                    || tests.PalmMinutia_X_Y_Theta(input)
                    ? eResult.Ok : eResult.Error;
                string errorValue = String.Format("The value present ({0}) must be a valid finger or palm minutiae X-Y-theta value string in the form xxxxyyyyttt or xxxxxyyyyyttt, where x and y are 0-9 and ttt is 000-359.",
                    input);
                item.Results.Add(new Result(eLevel.L1, passFail, result, errorValue));
            }
        }
        #endregion

        /// <summary>
        /// Items 0 to 3 each get their own description (MRC1 to MRC4), and every item from index 4
        /// on gets MRC5. A subfield of seven items therefore ends up with MRC1, MRC2, MRC3, MRC4,
        /// MRC5, MRC5, MRC5. An item whose tag is absent keeps its parsed form.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                int i = 0;
                if (sf.InfoItemTagPresent(i))
                {
                    sf.InformationItems[i] =
                        new InformationItem(sf.InformationItems[i], new Info_09_012_MRC1_2007());
                }
                i = 1;
                if (sf.InfoItemTagPresent(i))
                {
                    sf.InformationItems[i] =
                        new InformationItem(sf.InformationItems[i], new Info_09_012_MRC2_2007());
                }
                i = 2;
                if (sf.InfoItemTagPresent(i))
                {
                    sf.InformationItems[i] =
                        new InformationItem(sf.InformationItems[i], new Info_09_012_MRC3_2007());
                }
                i = 3;
                if (sf.InfoItemTagPresent(i))
                {
                    sf.InformationItems[i] =
                        new InformationItem(sf.InformationItems[i], new Info_09_012_MRC4_2007());
                }


                for (i = 4; i < sf.InformationItems.Count; i++)
                {
                    if (sf.InfoItemTagPresent(i))
                    {
                        sf.InformationItems[i] =
                            new InformationItem(sf.InformationItems[i], new Info_09_012_MRC5_2007());
                    }
                }
            }
        }
    }
}
