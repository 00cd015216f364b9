using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using Tagged = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    ///     The Field_09_302_FPP_An2011 object is
    ///     used to represent the following PELSALIO File Format
    ///     (NFF) element: 9.302  Finger, Palm, and Plantar Minutia Position,
    ///     Direction, and Type Record ID: 9.302, FPP
    /// </summary>
    [XmlInclude(typeof(InfoItem_09_302_SGP_An2011))]
    [XmlInclude(typeof (Info_09_302_OCF_2011))]
    [XmlInclude(typeof (Info_09_302_FGP_2011))]
    [XmlInclude(typeof(Info_09_302_FSM_2011))]
    public class Field_09_302_FPP_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        ///     Parameterless constructor.
        /// </summary>
        public Field_09_302_FPP_An2011() {}

        /// <summary>
        ///     Constructor which specifies a base field on which to build.
        /// </summary>
        /// <param name="baseField">Base field which is to be refined.</param>
        public Field_09_302_FPP_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Finger, Palm, Plantar Position";
            Mnemonic = "FPP";
            // SubField structure allows the position entry to repeat, one subfield per entry.
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // The repeat limit of 1 to 20 is enforced both in ProperShape and as a separate result
            // in Test.
            CondCode = eCondition.Optional;

            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///     If this field is properly shaped with regard to having the
        ///     correct number of Information Items per Sub Field.
        /// </summary>
        public override bool ProperShape
        {
            // Every subfield must carry all four items. For example, 20 subfields with one of them
            // holding 3 items is not proper shape, so no item values are tested at all.
            get
            { // Only applicable to fields with 1 to 20 Sub Fields and
              // each sub field containing 4 Information Items
                return (SubFields.Count >= 1) && (SubFields.Count <= 20)
                       && SubFields.ToList().All(sf => sf.InformationItems.Count == 4);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        ///     Test that this field conforms to all known criteria and
        ///     thresholds for this NFF file type.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // The subfield count result is recorded even when the shape is wrong; for example, 21
            // subfields gives a failing range result and then the item tests are skipped.
            Results.Add(
                FieldLevelTester.SubFieldCountRange(this, 1, 20));

            // Sub Field Count is correct
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields
                (this, 4, new List<uint> { 2, 3, 4 });

            // Four items in every subfield are needed before TestInfoItems can read slots 0 to 3
            // by position.
            if (!ProperShape) return;

            // Information Item Values are correct

            TestInfoItems();
        }

        /// <summary>
        ///     Refines information items of each subfield of this field.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // Each subfield is refined on its own, so subfields of different lengths get only the
            // slots they actually hold.
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    // Slot 0 takes FGP, slot 1 FSM, slot 2 OCF and slot 3 the SGP item class; the
                    // 2013 override changes only FGP and SGP.
                    sf.InformationItems[0] = new Tagged.InformationItem(
                        sf.InformationItems[0], new Info_09_302_FGP_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new Tagged.InformationItem(
                        sf.InformationItems[1], new Info_09_302_FSM_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Tagged.InformationItem(
                        sf.InformationItems[2], new Info_09_302_OCF_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new InfoItem_09_302_SGP_An2011(
                        sf.InformationItems[3]);
                }
            }
        }

        #endregion Methods
    }

    /// <summary>
    ///     The Field_09_302_FPP_An2013 object is
    ///     used to represent the following PELSALIO File Format
    ///     (NFF) element: 9.302  Finger, Palm, and Plantar Minutia Position,
    ///     Direction, and Type Record ID: 9.302, FPP
    /// </summary>
    [XmlInclude(typeof(InfoItem_09_302_SGP_An2013))]
    [XmlInclude(typeof (Info_09_302_OCF_2011))]
    [XmlInclude(typeof (Info_09_302_FGP_2013))]
    [XmlInclude(typeof(Info_09_302_FSM_2011))]
    public class Field_09_302_FPP_An2013 : Field_09_302_FPP_An2011
    {
        #region Constructors

        /// <summary>
        ///     Parameterless constructor.
        /// </summary>
        public Field_09_302_FPP_An2013() {}

        /// <summary>
        ///     Constructor which specifies a base field on which to build.
        /// </summary>
        /// <param name="baseField">Base field which is to be refined.</param>
        public Field_09_302_FPP_An2013(TaggedField baseField)
            : base(baseField) {}

        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Refines information items of each subfield of this field.
        /// </summary>
        protected override void RefineInfoItems()
        {
            // This runs from the base constructor through virtual dispatch, so the 2011 mapping is
            // never applied to a 2013 field.
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new Tagged.InformationItem(
                        sf.InformationItems[0], new Info_09_302_FGP_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new Tagged.InformationItem(
                        sf.InformationItems[1], new Info_09_302_FSM_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Tagged.InformationItem(
                        sf.InformationItems[2], new Info_09_302_OCF_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new InfoItem_09_302_SGP_An2013(
                        sf.InformationItems[3]);
                }
            }
        }

        #endregion Methods
    }
}
