/*
 * Distortion field of a type 10 record, holding exactly three information items in its first
 * subfield. Once the shape check passes, RefineInfoItems swaps those generic items for the nested
 * IDK, IDM and DSC types. Each of these copies the original item's data, results and parent
 * numbers and carries its own character and allowed-value checks. Test refines again, runs the
 * base and item-count checks, and calls TestInfoItems only when the shape is right.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// XmlSerializer must be told about these nested item subclasses, since they are stored where
    /// the generic information item type is expected.
    /// </summary>
    [XmlInclude (typeof (DSC))]
    [XmlInclude (typeof (IDM))]
    [XmlInclude (typeof (IDK))]
    public class Field_10_018 : Field
    {
        #region constructors

        public Field_10_018 ()
        {
        }

        /// <summary>
        /// Refinement runs as soon as the copied field exists, so a well-shaped field is typed from
        /// the start.
        /// </summary>
        public Field_10_018 (Field baseField) : base (baseField)
        {
            Name = "Distortion";
            Abbreviation = "DIST";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems; // 9.10.18 : 5

            RefineInfoItems ();
        }

        #endregion

        #region methods

        public override bool ProperShape
        {
            get
            {
                uint expected = 3;
                return FieldLevelTests.ProperShapeInfoItems (this, expected);
            }
        }

        /// <summary>
        /// Replaces items by position in the first subfield only, returning early unless the shape
        /// check passes; positions 0, 1 and 2 fix the order code, measurement, severity.
        /// </summary>
        private void RefineInfoItems ()
        {
            if (ProperShape == false)
                return;

            SubField sf = SubFields[0];

            sf.InformationItems[0] = new IDK (sf.InformationItems[0]); // 1st : 6-10 char alpha value // (2.2.2, 3.1.1)
            sf.InformationItems[1] = new IDM (sf.InformationItems[1]); // 2nd : one character alpha value // (2.2.2, 3.1.2)
            sf.InformationItems[2] = new DSC (sf.InformationItems[2]); // 3rd : 4-8 char alpha value // (2.2.2, 3.1.3)
        }

        #endregion

        #region tests

        public override void Test ()
        {
            // Objects made with the parameterless constructor never ran refinement, so it is done
            // here before any checks; refining an already typed item just wraps its data again.
            RefineInfoItems ();
            base.Test ();

            // Records whether all three mandatory items are present, even when the shape check
            // below then stops the item-level tests.
            Results.Add (FieldLevelTests.InfoItemCountAllMandatory (this, 3));

            if (!ProperShape)
                return;

            TestInfoItems ();
        }

        #endregion

        /// <summary>
        /// Severity item: the allowed words run from four letters, Mild, to eight, Moderate,
        /// matching the 4 to 8 character range.
        /// </summary>
        public class DSC : InformationItem
        {
            #region constructors

            public DSC ()
            {
            }

            public DSC (IInformationItem item) // recreate base class as subclass
            {
                Mnemonic = "DSC";
                Description = "distortion severity code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;

                Condition = eCondition.Mandatory;
            }

            #endregion

            #region tests

            public override void Test ()
            {
                base.Test ();

                Results.Add (InformationItemLevelTests.CharType (this, eCharType.Alpha));
                Results.Add (InformationItemLevelTests.CharCountRange (this, 4, 8));
                Results.Add (InformationItemLevelTests.ValueMemberOf (this, new string[] { "Mild", "Moderate", "Severe" }));
            }
            #endregion
        }

        /// <summary>
        /// Distortion code item: Barrel has 6 letters and Pincushion 10, so the 6 to 10 range
        /// admits all three allowed words.
        /// </summary>
        public class IDK : InformationItem
        {
            #region constructors

            public IDK ()
            {
            }

            public IDK (IInformationItem item) // recreate base class as subclass
            {
                Mnemonic = "IDK";
                Description = "distortion code";
                Data = item.Data;
                Results = item.Results;

                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;

                Condition = eCondition.Mandatory;
            }

            #endregion

            #region tests

            public override void Test ()
            {
                base.Test ();

                Results.Add (InformationItemLevelTests.CharType (this, eCharType.Alpha));
                Results.Add (InformationItemLevelTests.CharCountRange (this, 6, 10));
                Results.Add (InformationItemLevelTests.ValueMemberOf (this, new string[] { "Barrel", "Inflated", "Pincushion" }));
            }
            #endregion
        }

        /// <summary>
        /// Measurement item: a single letter, E or C, so the count check and the member check
        /// agree.
        /// </summary>
        public class IDM : InformationItem
        {
            #region constructors

            public IDM ()
            {
            }

            public IDM (IInformationItem item) // recreate base class as subclass
            {
                Mnemonic = "IDM";
                Description = "distortion measurement code";
                Data = item.Data;
                Results = item.Results;

                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;

                Condition = eCondition.Mandatory;
            }

            #endregion

            #region tests

            public override void Test ()
            {
                base.Test ();

                Results.Add (InformationItemLevelTests.CharType (this, eCharType.Alpha));
                Results.Add (InformationItemLevelTests.CharCountEquals (this, 1));
                Results.Add (InformationItemLevelTests.ValueMemberOf (this, new string[] { "E", "C" }));
            }
            #endregion
        }
    }
}
