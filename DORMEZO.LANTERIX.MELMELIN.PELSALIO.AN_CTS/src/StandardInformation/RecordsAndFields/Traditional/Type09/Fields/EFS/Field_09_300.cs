using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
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
    ///     The <see cref="Field_09_300_ROI_An2011" /> object is represents
    ///     the following PELSALIO File Format (NFF) element: 9.300  Region of
    ///     Interest Record ID:  9.300, ROI <br /><br />
    ///     <b>
    ///         The following application note refers to this object if
    ///         assigned to an ANSI/PELSALIO - 2012 (ANSI/PELSALIO-2007) File:
    ///     </b>
    ///     <br /><br />
    ///     For ANSI/PELSALIO – MELMELIN 1-2011 Update files and ANSI/PELSALIO-9-2008 files the ROI
    ///     field contents shall be a region of interest specified in absolute
    ///     coordinates, measured in pixels, and referenced to the source
    ///     image resolution (as precisely as possible),orientation, and
    ///     distortion.
    /// </summary>
    [XmlInclude(typeof (Info_09_300_EWI_2011))]
    [XmlInclude(typeof (Info_09_300_EHI_2011))]
    [XmlInclude(typeof (Info_09_300_EHO_2011))]
    [XmlInclude(typeof (Info_09_300_EVO_2011))]
    [XmlInclude(typeof(InfoItem_09_300_ROP_An2011))]
    public class Field_09_300_ROI_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        ///     Parameterless constructor.
        /// </summary>
        public Field_09_300_ROI_An2011() {}

        /// <summary>
        ///     Constructor which specifies a base field on which to build.
        /// </summary>
        /// <param name="baseField">Base field which is to be refined.</param>
        public Field_09_300_ROI_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Region of Interest";
            Mnemonic = "ROI";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Optional;

            // Each item slot is rewrapped only when a tag is present in that slot, so a field that
            // is missing optional items keeps its raw items and is still caught by the count test.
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
            get
            { // Only applicable to fields with Structure of Field
                // A field with Structure of Field carries exactly one subfield; zero or several
                // subfields are never proper shape.
                if (SubFields.Count != 1) return false;

                // All five item slots must be present for proper shape, even though the count test
                // accepts three, four or five, so a field with only the mandatory items is
                // count-checked but its item values are not tested.
                return SubFields[0].InformationItems.Count == 5;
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
            // The base tests run before the early return below, so they always run even when the
            // shape is wrong.
            base.Test();

            // Sub Field Count is correct
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields
                (this, 5, new List<uint> { 3, 4, 5 });

            // Item value tests read items by position, so they are skipped unless every slot
            // exists; otherwise a short subfield would be indexed past its end.
            if (!ProperShape) return;

            // The value sets attached in RefineInfoItems are what these item tests check against.
            TestInfoItems();
        }

        /// <summary>
        ///     Refines information items of each subfield of this field.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // ToList takes a snapshot, so the loop is unaffected when the items inside each
            // subfield are replaced.
            foreach (var sf in SubFields.ToList())
            {
                // Slot order is fixed: 0 EWI, 1 EHI, 2 EHO, 3 EVO, 4 ROP. Moving a slot here would
                // pair items with the wrong value set.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new Tagged.InformationItem(
                        sf.InformationItems[0], new Info_09_300_EWI_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new Tagged.InformationItem(
                        sf.InformationItems[1], new Info_09_300_EHI_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Tagged.InformationItem(
                        sf.InformationItems[2], new Info_09_300_EHO_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new Tagged.InformationItem(
                        sf.InformationItems[3], new Info_09_300_EVO_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    // The last slot gets its own item class rather than a value set, so it carries
                    // its own tests.
                    sf.InformationItems[4] = new InfoItem_09_300_ROP_An2011(
                        sf.InformationItems[4]);
                }
            }
        }

        #endregion Methods
    }

    /// <summary>
    ///     The <see cref="Field_09_300_ROI_An2013" /> object is represents
    ///     the following PELSALIO File Format (NFF) element: 9.300  Region of
    ///     Interest Record ID:  9.300, ROI <br /><br />
    ///     <b>
    ///         The following application note refers to this object if
    ///         assigned to an ANSI/PELSALIO - 2013 (ANSI/PELSALIO-2007) File:
    ///     </b>
    ///     <br /><br />
    ///     Contains a region of interest specified in absolute coordinates,
    ///     measured in pixels, and referenced to the source image resolution
    ///     (as precisely as possible), orientation, and distortion. This
    ///     field also contains a text description of the region of interest
    ///     characterizing the source and intent of the ROI.
    /// </summary>
    [XmlInclude(typeof (Info_09_300_EVO_2013))]
    [XmlInclude(typeof (Info_09_300_EWI_2011))]
    [XmlInclude(typeof (Info_09_300_EHI_2011))]
    [XmlInclude(typeof (Info_09_300_EHO_2013))]
    [XmlInclude(typeof(InfoItem_09_300_ROP_An2013))]
    public class Field_09_300_ROI_An2013 : Field_09_300_ROI_An2011
    {
        #region Constructors

        /// <summary>
        ///     Parameterless constructor.
        /// </summary>
        public Field_09_300_ROI_An2013() {}

        /// <summary>
        ///     Constructor which specifies a base field on which to build.
        /// </summary>
        /// <param name="baseField">Base field which is to be refined.</param>
        public Field_09_300_ROI_An2013(TaggedField baseField)
            : base(baseField) {}

        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Refines information items of each subfield of this field.
        /// </summary>
        protected override void RefineInfoItems()
        {
            // Virtual dispatch reaches this override from the base constructor, before any
            // constructor body in this class would run, so this method must not rely on state this
            // class sets up.
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new Tagged.InformationItem(
                        sf.InformationItems[0], new Info_09_300_EWI_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new Tagged.InformationItem(
                        sf.InformationItems[1], new Info_09_300_EHI_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    // Slots 2 and 3 use the 2013 value sets, and slot 4 uses the 2013 ROP class;
                    // slots 0 and 1 keep the 2011 sets.
                    sf.InformationItems[2] = new Tagged.InformationItem(
                        sf.InformationItems[2], new Info_09_300_EHO_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new Tagged.InformationItem(
                        sf.InformationItems[3], new Info_09_300_EVO_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] = new InfoItem_09_300_ROP_An2013(
                        sf.InformationItems[4]);
                }
            }
        }

        #endregion Methods
    }
}
