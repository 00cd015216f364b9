/*
 * Turns a generic tagged field into the Type-10 field with mnemonic PAS, holding a PAC item and an
 * optional VSD item. Both the constructor and Test run RefineInfoItems to type the items of the
 * first subfield. Test adds the count result, then stops unless ProperShape holds. A proper field
 * gets the cross-item rule from InfoItemDependentVsd: a present VSD requires PAC to equal VENDOR.
 * The per-item checks from TestInfoItems follow.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write PAC and VSD where they replace base information items.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(PAC))]
    [System.Xml.Serialization.XmlInclude(typeof(VSD))]
    public class Field_10_023 : TaggedField
    {
        #region Constructors

        public Field_10_023()
        {
        }

        public Field_10_023(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Photo Acquisition Source";
            Mnemonic = "PAS";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItems(this, 2); }
        }

        #endregion Properties

        #region Methods

        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            var sf = SubFields[0];
            // Item 0 is always wrapped as PAC; item 1 becomes VSD only when its tag and data are
            // present, so a missing VSD stays generic.
            sf.InformationItems[0] = new PAC(sf.InformationItems[0]);
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 1))
            {
                sf.InformationItems[1] = new VSD(sf.InformationItems[1]);
            }
        }

        public override void Test()
        {
            // Refinement runs again so typed items exist before testing; wrapping an already typed
            // item just builds a new one over its Data and Results.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.InfoItemCountMandatoryAndOptional(this, 2, new List<uint>() {2}));

            if (!ProperShape) return;
            InfoItemDependentVsd();
            TestInfoItems();
        }

        /// <summary>
        /// Adds at most one field-level result and adds nothing when PAC is missing or VSD is
        /// absent or empty. With VSD present, the result is PASS only when PAC reads exactly
        /// VENDOR.
        /// </summary>
        public void InfoItemDependentVsd()
        {
            InformationItem ii = SubFieldUtilities.GetInformationItemAt(this, 0, 0);

            if (ii == null) return;
            string asciiVal = Ascii.ToString(ii.Data);
            // string.Equals here is ordinal and case-sensitive, so "vendor" or a padded value
            // gives FAIL.
            bool expectedValue = asciiVal.Equals("VENDOR");

            // The rule binds PAC only once VSD is present; with no VSD, any PAC value is left to
            // PAC's own tests.
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(SubFieldUtilities.GetInformationItemAt(this, 0, 1)))
            {
                return;
            }

            string desc = string.Format("VSD Present, So PAC Equals 'VENDOR'");
            Results.Add(new Result(eLevel.FIELD, "10.023-PAS-VSD-Dependent", expectedValue ? eResult.PASS : eResult.FAIL, desc));
        }

        #endregion Methods

        #region Nested type: PAC

        public class PAC : InformationItem
        {
            #region Constructors

            public PAC()
            {
            }

            public PAC(InformationItem item)
            {
                Mnemonic = "PAC";
                ContentDescription = "photo attribution code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            #endregion Constructors

            public override void Test()
            {
                base.Test();

                Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric));
                // VENDOR is six characters, exactly the lower bound of the 6 to 14 range, so the
                // dependent case can still pass this check.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 6, 14));
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table61));
            }
        }

        #endregion Nested type: PAC

        #region Nested type: VSD

        public class VSD : InformationItem
        {
            #region Constructors

            public VSD()
            {
            }

            public VSD(InformationItem item)
            {
                Mnemonic = "VSD";
                ContentDescription = "vendor-specific description";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Dependent;
            }

            #endregion Constructors

            public override void Test()
            {
                base.Test();

                // VSD content is checked only for Unicode characters and a length of 1 to 64; its
                // value is opaque, so no table lookup applies.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 64));
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }

        #endregion Nested type: VSD
    }
}
