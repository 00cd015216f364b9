/*
 * Validates the tattoo colour field of a Type 10 record. Each subfield holds six positional colour
 * items, and each one is replaced by a TC1 to TC6 wrapper. The wrapper copies the raw item's data,
 * results and parent identifiers and adds its own value checks. The constructor and Test both call
 * RefineInfoItems, and both the retyping and the per-item tests happen only when ProperShape
 * holds. Count checks run for any shape, so a malformed field still reports why it failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    //=========================================
    [Serializable, XmlInclude(typeof(Field_10_043.TC2)), XmlInclude(typeof(Field_10_043.TC1)), XmlInclude(typeof(Field_10_043.TC4)), XmlInclude(typeof(Field_10_043.TC6)), XmlInclude(typeof(Field_10_043.TC3)), XmlInclude(typeof(Field_10_043.TC5))]
    public class Field_10_043 : Field
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets no name, condition
        /// or structure and does no retyping.
        /// </summary>
        public Field_10_043() { }

        /// <summary>
        /// The base field's content is copied first, so the metadata set below and the retyping
        /// work on the copied subfields.
        /// </summary>
        public Field_10_043(Field baseField)
            : base(baseField)
        {
            Name = "Tattoo Color";
            Abbreviation = "COL";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // A field that fails ProperShape here keeps its raw, untyped items until a later Test
            // call.
            RefineInfoItems();
        }
        #endregion Constructors

        #region Properities

        /// <summary>
        /// One to nine subfields are allowed, each with exactly six information items.
        /// RefineInfoItems relies on this to index positions 0 to 5. A subfield with fewer items
        /// makes the whole field ill-formed, even when only trailing colours are left out.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Ten subfields, or none, fail here before any item count is looked at.
                if ((SubFields.Count >= 1 && SubFields.Count <= 9))
                {
                    // Check Inforamtion Item counts
                    foreach (SubField subField in SubFields)
                    {
                        int informationItemCount = subField.InformationItems.Count;
                        // The first subfield with a count other than six ends the check, e.g. five
                        // items returns false without looking at later subfields.
                        if (informationItemCount != 6)
                            return false;
                    }
                    return true;
                }
                else
                    return false;
            }
        }
        #endregion Properities

        #region Functions

        /// <summary>
        /// TC1 is always retyped because it is mandatory. TC2 to TC6 are retyped only when their
        /// tag and data are present. An empty optional slot therefore stays a plain item and does
        /// not get the colour checks.
        /// </summary>
        private void RefineInfoItems()
        {
            // This guard is what makes indexes 0 to 5 safe below.
            if (!ProperShape)
                return;

            // Indexes here are 0-based, so TC1 sits at index 0 and TC6 at index 5.
            for (var index = 0; index < SubFields.Count; ++index)
            {
                SubField subField = SubFields[index];
                // Each wrapper copies Data and Results from the item it replaces, so wrapping an
                // already typed item again keeps its data.
                subField.InformationItems[0] = new TC1(subField.InformationItems[0]);

                // The presence check is by 0-based position, so position 1 here is the second
                // colour.
                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 1))
                    subField.InformationItems[1] = new TC2(subField.InformationItems[1]);

                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 2))
                    subField.InformationItems[2] = new TC3(subField.InformationItems[2]);

                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 3))
                    subField.InformationItems[3] = new TC4(subField.InformationItems[3]);

                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 4))
                    subField.InformationItems[4] = new TC5(subField.InformationItems[4]);

                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 5))
                    subField.InformationItems[5] = new TC6(subField.InformationItems[5]);
            }
        }

        /// <summary>
        /// Retyping runs before the base test so item tests see the typed items. Subfield and item
        /// counts are checked for any shape, but item tests run only for a well-formed field.
        /// </summary>
        public override void Test()
        {
            // Test runs this again on every call, because the retyping copies from whatever items
            // are present now.
            RefineInfoItems();

            // Base results are added before the count results below, so they come first in
            // Results.
            base.Test();

            // Check Counts
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            // Each subfield has six items, with items 2 to 6 optional to match TC2 to TC6. Item 1,
            // TC1, is mandatory.
            SubFieldLevelTests.InfoItemCountMandatoryAndOptionalAllSubfields(this, 6, new List<uint> { 2, 3, 4, 5, 6 });

            // Structure and Counts are OK, continue
            if (!ProperShape)
                return;

            // When this line runs, every subfield has six items and at least index 0 is a TC1.
            TestInfoItems();
        }

        #endregion Functions

        #region Records
        //-----------------------------------------
        [Serializable]
        public class TC1 : InformationItem
        {
            #region Constructors

            /// <summary>
            /// Parameterless constructor for XmlSerializer. It sets no mnemonic, description or
            /// condition.
            /// </summary>
            public TC1()
            {
            }

            /// <summary>
            /// Carries over data, results and parent identifiers from the raw item. TC1 is the only
            /// mandatory colour.
            /// </summary>
            public TC1(IInformationItem item)
            {
                // The mnemonic and description replace whatever the raw item carried.
                Mnemonic = "TC1";
                Description = "tattoo color code 1";
                Data = item.Data;
                // Results is taken from the raw item, so results recorded before retyping stay
                // with this item.
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Only TC1 is mandatory. TC2 to TC6 set Optional.
                Condition = eCondition.Mandatory;
            }
            #endregion Constructors

            #region Functions
            /// <summary>
            /// The colour must be alphabetic, 3 to 7 characters long, and listed in Table68. TC2 to
            /// TC6 apply the same checks; only their condition differs.
            /// </summary>
            public override void Test()
            {
                // Base checks run first, so their results come before the value checks.
                base.Test();

                // Check Value
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                // "RED" has 3 letters and passes, "BK" has 2 and fails, and an 8-letter word
                // fails.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 7));
                // All three checks are added whatever the earlier ones gave, so one bad value can
                // produce several failing results.
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table68));
            }
            #endregion Functions
        }
        //-----------------------------------------
        [Serializable]
        public class TC2 : InformationItem
        {
            #region Constructors

            /// <summary>
            /// Parameterless constructor for XmlSerializer, leaving the item unconfigured.
            /// </summary>
            public TC2()
            {
            }

            /// <summary>
            /// This is an optional colour, and its checks match TC1.
            /// </summary>
            public TC2(IInformationItem item)
            {
                // Same copy pattern as TC1. Only the mnemonic, description and condition differ.
                Mnemonic = "TC2";
                Description = "tattoo color code 2";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Optional means an empty second colour is allowed. RefineInfoItems leaves such a
                // slot unwrapped.
                Condition = eCondition.Optional;
            }
            #endregion Constructors

            #region Functions
            /// <summary>
            /// Same three checks as TC1: alphabetic, 3 to 7 characters, and a member of Table68.
            /// </summary>
            public override void Test()
            {
                base.Test();

                // Check Value
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 7));
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table68));
            }
            #endregion Functions
        }
        //-----------------------------------------
        [Serializable]
        public class TC3 : InformationItem
        {
            #region Constructors

            public TC3()
            {
            }

            /// <summary>
            /// Wraps index 2, the third colour, and only when RefineInfoItems found its tag and
            /// data present.
            /// </summary>
            public TC3(IInformationItem item)
            {
                Mnemonic = "TC3";
                Description = "tattoo color code 3";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Optional, like every colour after the first.
                Condition = eCondition.Optional;
            }
            #endregion Constructors

            #region Functions
            /// <summary>
            /// The checks match TC1, so a change to the colour rules must be made in all six
            /// classes.
            /// </summary>
            public override void Test()
            {
                base.Test();

                // Check Value
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                // The length is bounded at 3 to 7 characters, as in TC1.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 7));
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table68));
            }
            #endregion Functions
        }
        //-----------------------------------------
        [Serializable]
        public class TC4 : InformationItem
        {
            #region Constructors

            public TC4()
            {
            }

            /// <summary>
            /// Wraps index 3, the fourth colour, and only when RefineInfoItems found its tag and
            /// data present.
            /// </summary>
            public TC4(IInformationItem item)
            {
                Mnemonic = "TC4";
                Description = "tattoo color code 4";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Optional. An absent fourth colour gets none of the checks below.
                Condition = eCondition.Optional;
            }
            #endregion Constructors

            #region Functions
            /// <summary>
            /// Base checks first, then the same alphabetic, length and Table68 checks as the other
            /// colours.
            /// </summary>
            public override void Test()
            {
                base.Test();

                // Check Value
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 7));
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table68));
            }
            #endregion Functions
        }
        //-----------------------------------------
        [Serializable]
        public class TC5 : InformationItem
        {
            #region Constructors

            public TC5()
            {
            }

            /// <summary>
            /// Wraps index 4, the fifth colour. It copies data, results and parent identifiers like
            /// the others.
            /// </summary>
            public TC5(IInformationItem item)
            {
                Mnemonic = "TC5";
                Description = "tattoo color code 5";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Optional, matching position 5 in the optional list passed from
                // Field_10_043.Test.
                Condition = eCondition.Optional;
            }
            #endregion Constructors

            #region Functions
            /// <summary>
            /// Runs only through the field's item tests, which need a well-formed field.
            /// </summary>
            public override void Test()
            {
                base.Test();

                // Check Value
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 7));
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table68));
            }
            #endregion Functions
        }
        //-----------------------------------------
        [Serializable]
        public class TC6 : InformationItem
        {
            #region Constructors

            public TC6()
            {
            }

            /// <summary>
            /// Wraps index 5, the last slot ProperShape guarantees, and only when its tag and data
            /// are present.
            /// </summary>
            public TC6(IInformationItem item)
            {
                Mnemonic = "TC6";
                Description = "tattoo color code 6";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Optional, matching position 6 in the field's optional list.
                Condition = eCondition.Optional;
            }
            #endregion Constructors

            #region Functions
            /// <summary>
            /// The checks match TC1 to TC5.
            /// </summary>
            public override void Test()
            {
                base.Test();

                // Check Value
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 7));
                // Table68 is the same lookup table for all six colour positions.
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table68));
            }
            #endregion Functions
        }

        #endregion Records
    }
}
