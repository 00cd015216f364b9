/*
 * Validates a field of three mandatory information items in its first subfield, each wrapped in a
 * typed item that has its own checks. The copy constructor sets the field metadata and wraps the
 * items. Test wraps them again, runs the base and count checks, and calls TestInfoItems only when
 * the shape holds. All three wrappers apply the same rule: Unicode text of 1 to 50 characters,
 * treated as opaque.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the nested wrapper types wherever the base item
    /// type is declared.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(MAK))]
    [System.Xml.Serialization.XmlInclude(typeof(MOD))]
    [System.Xml.Serialization.XmlInclude(typeof(SER))]
    public class Field_XX_904 : Field
    {
        #region Constructors

        public Field_XX_904()
            : base()
        { }
        public Field_XX_904(Field baseField)
            : base(baseField)
        {
            Name = "Make/Model/Serial Number";
            Abbreviation = "MMS";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// The shape holds when ProperShapeInfoItems accepts this field for three items. Both
        /// wrapping and item testing depend on it.
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTests.ProperShapeInfoItems(this, 3); } }

        private void RefineInfoItems()
        {
            // Without this guard, the fixed indexes 0 to 2 below could run past a short item list.
            if (!ProperShape)
                return;
            var sfZeroBasedOne = SubFieldUtilities.GetSubFieldAt(this, 0);
            int ii = 0;
            sfZeroBasedOne.InformationItems[ii] = new MAK(sfZeroBasedOne.InformationItems[ii]);
            ii = 1;
            sfZeroBasedOne.InformationItems[ii] = new MOD(sfZeroBasedOne.InformationItems[ii]);
            ii = 2;
            sfZeroBasedOne.InformationItems[ii] = new SER(sfZeroBasedOne.InformationItems[ii]);
        }

        #region Methods

        public override void Test()
        {
            // Wrapping runs again here because a field built with the parameterless constructor
            // has not been wrapped. Each wrapper copies the data, results and parent ids from the
            // item it replaces, so wrapping a second time keeps them.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 3));
            // Item checks run only on a properly shaped field, but the count result above is
            // recorded in every case.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        #endregion

        public class MAK : InformationItem
        {
            #region Constructors

            public MAK()
                : base()
            { }
            /// <summary>
            /// This constructor does not call base(item). It copies the data, results and parent
            /// record and field numbers by hand and marks the item mandatory. MOD and SER follow
            /// the same pattern.
            /// </summary>
            public MAK(IInformationItem item)
            {
                Mnemonic = @"MAK";
                Description = @"make";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            #endregion

            #region Methods

            /// <summary>
            /// A value of 51 characters fails the length check, and so does an empty value.
            /// </summary>
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 50));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        
            #endregion
        }

        public class MOD : InformationItem
        {
            #region Constructors

            public MOD()
                : base()
            { }
            public MOD(IInformationItem item)
            {
                Mnemonic = @"MOD";
                Description = @"model";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            #endregion

            #region Methods

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 50));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        
            #endregion
        }

        public class SER : InformationItem
        {
            #region Constructors

            public SER()
                : base()
            { }
            public SER(IInformationItem item)
            {
                Mnemonic = @"SER";
                Description = @"serial number";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            #endregion

            #region Methods

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 50));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        
            #endregion
        }
    }
}
