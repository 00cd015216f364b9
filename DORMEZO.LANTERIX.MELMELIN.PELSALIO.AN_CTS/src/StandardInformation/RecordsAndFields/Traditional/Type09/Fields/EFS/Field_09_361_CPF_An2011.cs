/*
 * Describes and checks a repeating field of corresponding points with seven positional items per
 * subfield. The constructor that takes a generic tagged field sets the label properties and ties
 * each present item to its description type. Test runs the base checks, the count checks and then
 * the per-item checks. It ends with the TOC-dependent rules, which sit in an overridable method so
 * a derived field can change just those. ProperShape gates everything after the count checks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Corresponding points (also called Features) field
    /// </summary>
    [
        XmlInclude(typeof(Info_09_361_COL_2011)),
        XmlInclude(typeof(Info_09_361_TOC_2011)),
        XmlInclude(typeof(Info_09_361_CFN_2011)),
        XmlInclude(typeof(Info_09_361_FOC_2011)),
        XmlInclude(typeof(Info_09_361_CXC_2011)),
        XmlInclude(typeof(Info_09_361_CYC_2011)),
        XmlInclude(typeof(Info_09_361_COC_2011)),
    ]
    public class Field_09_361_CPF_An2011 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// Sets no label properties and refines no items; XmlSerializer needs a parameterless
        /// constructor, and the XmlInclude attributes name the description types it may meet in the
        /// items.
        /// </summary>
        public Field_09_361_CPF_An2011()
        {
        }

        public Field_09_361_CPF_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = @"EFS Corresponding Points or Features";
            Mnemonic = "CPF";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;

            // Must come after the base constructor has run, because it rewrites the items of
            // SubFields in place.
            RefineInfoItems();
        }
        #endregion

        #region Properties
        public override bool ProperShape
        {
            // True only with at least one subfield and exactly seven items in every one; a single
            // subfield of six or eight items makes the whole field false.
            get { return SubFields.Count >= 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 7); }
        }
        #endregion

        #region Public methods
        public override void Test()
        {
            base.Test();
            //8.9.6.1
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            //8.9.6.3.h
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(
                                       this,
                                       7,
                                       new List<uint>() { 3, 4, 5, 6, 7 },
                                       0);

            // Returns after the count checks when the shape is wrong, so the item checks and the
            // TOC-dependent checks only ever see subfields of exactly seven items.
            if (!ProperShape) return;

            //8.9.6.3.a
            TestInfoItems();

            AddTest_DependentOnToc();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// For every subfield, ties four items to the TOC value: CFN and FOC are paired with the
        /// set {F, DF}, CXC and CYC with {P, DP}. The description objects and value tests are built
        /// fresh for each subfield, and the 2013 field overrides this whole rule set.
        /// </summary>
        protected virtual void AddTest_DependentOnToc()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                var info03 = new Info_09_361_CFN_2011();
                var info05 = new Info_09_361_FOC_2011();
                var info07 = new Info_09_361_CXC_2011();
                var info09 = new Info_09_361_CYC_2011();
                var info11 = new Info_09_361_TOC_2011();
                
                var dfVT = new MemberOf(new List<string>() { "F", "DF" });
                var dpVT = new MemberOf(new List<string>() { "P", "DP" });

                //8.9.6.3.b
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info03, info11, dfVT, true, false);
                //8.9.6.3.c
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info05, info11, dfVT, true, false);
                //8.9.6.3.d
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info07, info11, dpVT, true, false);
                //8.9.6.3.e
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, info09, info11, dpVT, true, false);
            }
        }

        /// <summary>
        /// Replaces the items at positions 0 to 6 with new items built from the old ones, in the
        /// order COL, TOC, CFN, FOC, CXC, CYC, COC. A position is replaced only when
        /// InfoItemTagPresent reports it for that subfield; otherwise the item stays as it was.
        /// </summary>
        void RefineInfoItems()
        {
            foreach (var item in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(item, 0)) { item.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[0], new Info_09_361_COL_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 1)) { item.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[1], new Info_09_361_TOC_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 2)) { item.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[2], new Info_09_361_CFN_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 3)) { item.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[3], new Info_09_361_FOC_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 4)) { item.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[4], new Info_09_361_CXC_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 5)) { item.InformationItems[5] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[5], new Info_09_361_CYC_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 6)) { item.InformationItems[6] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[6], new Info_09_361_COC_2011()); }
            }
        }
        #endregion
    }
}
