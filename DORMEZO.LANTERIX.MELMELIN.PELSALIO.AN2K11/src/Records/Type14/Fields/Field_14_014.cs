/*
 * Validates two type-14 fields. The print position field wraps the first two items of each
 * subfield in typed objects, the DFP class defined here and FIC. It does this at construction and
 * again before testing, so each item can apply its own rules. Its Test adds a count result and
 * tests the items only when the shape is valid. The impression type field is a single numeric item
 * whose value must fall in a set built from two ranges plus one extra code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    //=========================================
    [Serializable]
    [XmlInclude(typeof(Field_14_014.DFP))]
    [XmlInclude(typeof(FIC))]
    public class Field_14_014 : Field
    {
        #region Constructors
        public Field_14_014() { }

        /// <summary>
        /// RefineInfoItems runs here so that, if the shape is already valid, the typed wrappers are
        /// in place straight after construction.
        /// </summary>
        public Field_14_014(Field baseField) : base(baseField)
        {
            Name = "Print Position Descriptors";
            Abbreviation = "PPD";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }
        #endregion Constructors

        #region Properities

        /// <summary>
        /// RefineInfoItems indexes items 0 and 1 of every subfield only after this returns true, so
        /// this check guards those accesses.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeInfoItems(this, 2);
            }
        }
        #endregion Properities

        #region Functions

        /// <summary>
        /// Swaps items in place: the DFP and FIC objects take over the original item's data, so the
        /// subfield keeps the same content under typed wrappers. If the shape is wrong, nothing is
        /// replaced.
        /// </summary>
        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            foreach (SubField subField in SubFields)
            {
                subField.InformationItems[0] = new DFP(subField.InformationItems[0]);
                subField.InformationItems[1] = new FIC(subField.InformationItems[1]);
            }
        }

        public override void Test()
        {
            // Wraps the items again before testing, because construction may have skipped the
            // wrapping when the shape was invalid at that point.
            RefineInfoItems();

            base.Test();

            // Check Counts
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 2));

            // TestInfoItems runs only for a valid shape, so the item-level checks never see a
            // subfield that lacks its first two items.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
        #endregion Functions

        #region Records

        //-----------------------------------------
        [Serializable]
        public class DFP : InformationItem
        {
            #region Constructors

            public DFP()
            {
            }

            /// <summary>
            /// Takes over the generic item's data, results and parent record and field numbers, so
            /// it can replace that item in its subfield without losing anything already recorded.
            /// </summary>
            public DFP(IInformationItem item)
            {
                Mnemonic = "DFP";
                Description = "decimal finger position code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }
            #endregion Constructors

            #region Functions
            public override void Test()
            {
                base.Test();

                // Check Value
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // The codes are listed explicitly. A value such as 12 passes the numeric and
                // length checks but fails this membership test.
                uint[] validValues = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 16, 17 };
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, validValues));
            }
            #endregion Functions
        }

        #endregion Records
    }
    //-----------------------------------------
    [Serializable]
    public class Field_14_003 : Field
    {
        #region Constructors

        public Field_14_003()
        {
        }
		
       /// <summary>
       /// Marks impression type as mandatory with a single information item, unlike the optional
       /// comment field.
       /// </summary>
       public Field_14_003(Field baseField) : base(baseField)
       {
           Name = "Impression Type";
           Abbreviation = "IMP";
           Condition = eCondition.Mandatory;
           Structure = eFieldStructure.SingleInformationItem;
       }
		
       #endregion Constructors

        #region Properities
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        #endregion Properities

        #region Functions

        public override void Test()
        {
            base.Test();

            // Check Counts
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Structure and Counts are OK, continue
            if (!ProperShape)
                return;

            // Check Value
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2, false));

            // Check impression_type value
            List<uint> validValues = new List<uint>();
            // The allowed set is built from two ranges plus the single code 8. A two-digit value
            // such as 15 passes the numeric and length checks but fails the membership check.
            validValues.AddRange(ListUtilities.GetListFromRange(0, 3));
            validValues.Add(8);
            validValues.AddRange(ListUtilities.GetListFromRange(20, 29));

            Results.Add(FieldLevelTests.ValueMemberOf(this, validValues.ToArray(), false));
        }

        #endregion Functions
    }
}
