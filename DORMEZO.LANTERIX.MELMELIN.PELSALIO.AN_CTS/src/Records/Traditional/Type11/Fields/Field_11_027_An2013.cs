/*
 * Wraps a generic tagged field as one subfield holding up to three information items, and checks
 * it. The copy constructor sets the field metadata, then attaches a description object to each
 * present item in the first subfield. Test runs the base and item-count checks and stops unless
 * ProperShape holds. It then tests the items and adds a condition that ties the second item to the
 * first.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using Info_11_027_COM = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_027_COM_2013;
using Info_11_027_DAU = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_027_DAU_2013;
using Info_11_027_DII = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_027_DII_2013;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    /// <summary>
    ///     This class is intended to be the ONLY non-base class that is extended!
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof (Info_11_027_DII))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_027_DAU))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_027_COM))]
    public class Field_11_027_An2013 : TaggedField
    {
        #region Constructor, Destructor

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves the metadata unset and skips
        /// refinement.
        /// </summary>
        public Field_11_027_An2013() { }

        public Field_11_027_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Other Content";
            Mnemonic = "OCON";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion Constructor, Destructor

        public override bool ProperShape => FieldLevelTester.ProperShapeInfoItems(this, 3);


        protected virtual void RefineInfoItems()
        {
            // Only the first subfield is refined, in line with the multiple-information-items
            // structure, so SubFields must hold at least one entry or this index fails.
            SubField singleSubfield = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(singleSubfield, 0))
                singleSubfield.InformationItems[0] =
                    new InformationItem(singleSubfield.InformationItems[0], new Info_11_027_DII());
            if (SubFieldUtilities.InfoItemTagPresent(singleSubfield, 1))
                singleSubfield.InformationItems[1] =
                    new InformationItem(singleSubfield.InformationItems[1], new Info_11_027_DAU());
            if (SubFieldUtilities.InfoItemTagPresent(singleSubfield, 2))
                singleSubfield.InformationItems[2] =
                    new InformationItem(singleSubfield.InformationItems[2], new Info_11_027_COM());
        }

        public override void Test()
        {
            base.Test();
            // The entries 2 and 3 read as one-based positions of the optional items, which leaves
            // only the first item mandatory.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new List<uint> {2, 3}));
            // When the shape is wrong, neither the item tests nor the conditional run.
            if (!ProperShape)
                return;
            TestInfoItems();
            AddTest_CTA_Conditional();
        }

        protected virtual void AddTest_CTA_Conditional()
        {
            // These new description objects only identify the two items to the helper; they are
            // not attached to the field.
            Info_11_027_DII dependentSituation = new Info_11_027_DII();
           Info_11_027_DAU dependentSituationSource = new Info_11_027_DAU();
            Equals equalsTest = new Equals("1");

            // The DAU description is passed as the item whose presence sets off the check, and DII
            // as the item held to Equals("1"), in the order the helper's name gives.
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(
                this,
                dependentSituationSource,
                dependentSituation, equalsTest);
        }
    }
}
