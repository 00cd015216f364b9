/*
 * Turns a generic tagged field into the Type-10 field with mnemonic FIP and checks it. The
 * constructor copies the base field and sets its metadata. It then replaces the generic items of
 * the first subfield with typed LHC, RHC, TVC and BVC items, and adds a BBC item when a fifth item
 * is present. Test records an item-count result, stops unless ProperShape holds, and otherwise
 * hands the typed items to TestInfoItems.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle these subtypes where they sit in slots typed as the
    /// base information item.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(LHC))]
    [System.Xml.Serialization.XmlInclude(typeof(RHC))]
    [System.Xml.Serialization.XmlInclude(typeof(TVC))]
    [System.Xml.Serialization.XmlInclude(typeof(BVC))]
    [System.Xml.Serialization.XmlInclude(typeof(BBC))]
    public class Field_10_014 : TaggedField
    {
        #region Constructors

        public Field_10_014()
        {
        }

        public Field_10_014(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Face Image Bounding Box Coordinates in Full Image";
            Mnemonic = "FIP";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // Refinement must run after base(baseField) has filled SubFields, because it rewrites
            // entries in place.
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItems(this, 5); }
        }

        #endregion Properties

        #region Methods

        private void RefineInfoItems()
        {
            // The guard protects the indexing below: items 0 to 3 are read unconditionally, so a
            // field that fails the shape check keeps its generic items.
            if (!ProperShape)
                return;

            var sf = SubFields[0];
            sf.InformationItems[0] = new LHC(sf.InformationItems[0], 1);
            sf.InformationItems[1] = new RHC(sf.InformationItems[1], 1);
            sf.InformationItems[2] = new TVC(sf.InformationItems[2], 1);
            sf.InformationItems[3] = new BVC(sf.InformationItems[3], 1);

            // The fifth item is optional, so it is wrapped only when its tag and data exist;
            // otherwise slot 4 stays a generic item.
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 4))
            {
                sf.InformationItems[4] = new BBC(sf.InformationItems[4]);
            }
        }

        public override void Test()
        {
            base.Test();

            List<uint> testThese;
            testThese = new List<uint>() {5};
            // The count result is recorded before the shape guard, so a malformed field still gets
            // it; item-level checks follow only for a proper shape.
            Results.Add(FieldLevelTests.InfoItemCountMandatoryAndOptional(this, 5, testThese));
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        #endregion Methods

        #region Nested type: BBC

        public class BBC : InformationItem
        {
            #region Constructors

            public BBC()
            {
            }

            public BBC(InformationItem item)
            {
                Mnemonic = "BBC";
                ContentDescription = "bounding box head position code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Optional;
            }

            #endregion Constructors

            public override void Test()
            {
                base.Test();

                // A value passes only as one alphabetic character listed in Table59; two letters
                // fail the count check whatever the table holds.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, StandardInformation.Tables.Tables.Table59));
            }
        }

        #endregion Nested type: BBC
    }
}
