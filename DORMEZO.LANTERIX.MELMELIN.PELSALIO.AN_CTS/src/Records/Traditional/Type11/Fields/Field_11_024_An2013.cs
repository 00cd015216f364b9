/*
 * Holds the discontinuities diary field in two editions. The 2013 class wraps a tagged field of
 * repeating five-item subfields, labels each tagged item (SID, TRK, RST, RET, COM) with a typed
 * description, and validates it. The 2015 class inherits all of that behaviour. Test records a
 * subfield-count check and stops on a malformed shape. Otherwise it compares item 3 with item 2 in
 * each subfield before the per-item tests run.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Conditionals;
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;
    using Enumerations;
    using Library;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
    using Utilities.TraditionalUtils;

    /// <summary>
    /// These attributes register the description types so that XmlSerializer can handle the
    /// descriptions attached to items.
    /// </summary>
    [XmlInclude(typeof (Info_11_024_COM_2013))]
    [XmlInclude(typeof (Info_11_024_RET_2013))]
    [XmlInclude(typeof (Info_11_024_RST_2013))]
    [XmlInclude(typeof (Info_11_024_SID_2013))]
    [XmlInclude(typeof (Info_11_024_TRK_2013))]
    public class Field_11_024_An2013 : TaggedField
    {
        #region Constructors

        public Field_11_024_An2013()
        {
        }

        /// <summary>
        /// Metadata is set before RefineInfoItems, which rewrites items in place in every subfield.
        /// </summary>
        public Field_11_024_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Discontinuities Diary";
            Mnemonic = "DCD";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // Accepts 1 to 600000 subfields with exactly five items each; for example, two
                // subfields holding 5 and 6 items return false.
                if (SubFields.Count < 1 || SubFields.Count > 600000)
                    return false;

                return SubFields.All(sf => sf.InformationItems.Count == 5);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called from the constructor; it is virtual, so a subclass can map the positions
        /// differently.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (SubField subfield in SubFields)
            {
                // Each of the five positions is replaced only when its tag is present, by a new
                // item wrapping the old one together with its description.
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                {
                    subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0],
                        new Info_11_024_SID_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                {
                    subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1],
                        new Info_11_024_TRK_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 2))
                {
                    subfield.InformationItems[2] = new InformationItem(subfield.InformationItems[2],
                        new Info_11_024_RST_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 3))
                {
                    subfield.InformationItems[3] = new InformationItem(subfield.InformationItems[3],
                        new Info_11_024_RET_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 4))
                {
                    subfield.InformationItems[4] = new InformationItem(subfield.InformationItems[4],
                        new Info_11_024_COM_2013());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            SubFieldLevelTester. InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint> {2, 5});
            // Without five items in every subfield, the indexed lookups and item tests below are
            // skipped entirely.
            if (!ProperShape)
                return;

            AddTestDependent_RET_Value();

            TestInfoItems();
        }

        #region Dependent Tests

        protected virtual void AddTestDependent_RET_Value()
        {
            foreach (SubField subfield in SubFields)
            {
                InformationItem rst = SubFieldUtilities.GetInformationItemAt(subfield, 2);
                InformationItem ret = SubFieldUtilities.GetInformationItemAt(subfield, 3);
                // A missing item 3 skips the subfield. The compare here passes true as its fourth
                // argument, and the result is stored on item 3.
                if(ret == null)
                    continue;
                string test_name = ret.TestNameFormat("Value-Dependent");
                CondVcValueCompare valueCompare = new CondVcValueCompare(ret, rst, 1, true, false);
                ret.Results.Add(ConditionalTests.TestConditional(test_name, valueCompare));
            }
        }

        #endregion

        #endregion
    }

    [XmlInclude(typeof (Info_11_024_COM_2013))]
    [XmlInclude(typeof (Info_11_024_RET_2013))]
    [XmlInclude(typeof (Info_11_024_RST_2013))]
    [XmlInclude(typeof (Info_11_024_SID_2013))]
    [XmlInclude(typeof (Info_11_024_TRK_2013))]
    public class Field_11_024_An2015 : Field_11_024_An2013
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it does no refinement.
        /// </summary>
        public Field_11_024_An2015()
        {
        }

        public Field_11_024_An2015(TaggedField baseField)
            : base(baseField)
        {
            this.Mnemonic = "DCD";
        }

        #endregion
    }
}
