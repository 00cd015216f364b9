/*
 * Describes an optional field made of three tagged information items in its first subfield. The
 * copy constructor attaches a value description to each item by position. Test runs the base
 * checks and the item count check. Only when the field has three items does it then test each item
 * and add two conditional checks that tie the second and third items to the first item's value
 * being "D".
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
    using Library_AN.Enumerations;
    using Library_AN.Fields;
    using Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using StandardInformation.FieldDescriptions.Common;
    using Tagged = AN_CTS.Classes.Traditional.Tagged;

    /// <summary>
    /// XmlInclude lets XmlSerializer accept these description types where their base type is
    /// declared, and RefineInfoItems attaches exactly these types to the items.
    /// </summary>
    [XmlInclude(typeof(Info_XX_046_SSC_2013))]
    [XmlInclude(typeof(Info_XX_046_SBCC_2013))]
    [XmlInclude(typeof(Info_XX_046_SBSC_2013))]
    public class Field_XX_046_An2013 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// Sets no description, structure or item descriptions; only the copy constructor below
        /// does that.
        /// </summary>
        public Field_XX_046_An2013()
        {
            // this constructor is required for XML Serialization
        }

        /// <summary>
        /// RefineInfoItems must run after the base copy so that SubFields is already filled. Here
        /// it runs only once, at construction, and Test does not run it again.
        /// </summary>
        public Field_XX_046_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Image Subject Condition";
            Mnemonic = "SUB";

            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }
        #endregion

        #region Override Methods
        public override bool ProperShape
        {
            // True only when the field holds three information items, as judged by
            // ProperShapeInfoItems with a count of 3.
            get { return FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }

        public override void Test()
        {
            base.Test();

            // Indexes 2 and 3 are handed to the count check as the conditional items of the three.
            List<uint> conditionalIndexes = new List<uint> {2, 3};
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, conditionalIndexes));

            // The item tests and conditional tests address items by position, so they run only
            // when the field has the proper three-item shape.
            if (ProperShape)
            {
                TestInfoItems();

                AddTestConditionalSbsc();
                AddTestConditionalSbcc();
            }
        }
        #endregion

        #region Virtual Methods
        /// <summary>
        /// Fresh SSC and SBCC descriptions are built from RecordType on every call. The check added
        /// here fires when the first item's value equals "D".
        /// </summary>
        protected virtual void AddTestConditionalSbcc()
        {
            Info_XX_046_SSC_2013 ssc = new Info_XX_046_SSC_2013(RecordType);
            Info_XX_046_SBCC_2013 sbcc = new Info_XX_046_SBCC_2013(RecordType);
            Equals filterValueTest = new Equals("D", false);
            FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this, ssc, filterValueTest, sbcc, true, false );
        }

        protected virtual void AddTestConditionalSbsc()
        {
            Info_XX_046_SSC_2013 ssc = new Info_XX_046_SSC_2013(RecordType);
            Info_XX_046_SBSC_2013 sbsc = new Info_XX_046_SBSC_2013(RecordType);
            Equals filterValueTest = new Equals("D", false);
            FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this, ssc, filterValueTest, sbsc, true, false);
        }

        /// <summary>
        /// Replaces each present item in the first subfield with a tagged item that carries a
        /// description by position: 0 SSC, 1 SBSC, 2 SBCC. Absent items are left as they are.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            SubField sf = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
            {
                sf.InformationItems[0] = new Tagged.InformationItem((InformationItem)sf.InformationItems[0], new Info_XX_046_SSC_2013(RecordType));
            }

            if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
            {
                sf.InformationItems[1] = new Tagged.InformationItem((InformationItem)sf.InformationItems[1], new Info_XX_046_SBSC_2013(RecordType));
            }

            if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
            {
                sf.InformationItems[2] = new Tagged.InformationItem((InformationItem)sf.InformationItems[2], new Info_XX_046_SBCC_2013(RecordType));
            }


        }
        #endregion
    }
}
