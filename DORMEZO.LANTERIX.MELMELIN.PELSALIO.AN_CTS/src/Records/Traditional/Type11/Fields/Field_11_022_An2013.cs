/*
 * Wraps a tagged field as a diary of repeating five-item subfields, attaches a typed description
 * to each tagged item, and validates the result. The wrapping constructor sets the descriptive
 * metadata and then refines the items in place. Test records a subfield-count check and stops on a
 * malformed shape. Otherwise it compares item 3 against item 2 in each subfield, then runs the
 * per-item tests.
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
    /// XmlInclude lists the five description types so that XmlSerializer can write and read the
    /// descriptions that RefineInfoItems attaches to items.
    /// </summary>
    [XmlInclude(typeof (Info_11_022_COM_2013))]
    [XmlInclude(typeof (Info_11_022_RET_2013))]
    [XmlInclude(typeof (Info_11_022_RST_2013))]
    [XmlInclude(typeof (Info_11_022_SID_2013))]
    [XmlInclude(typeof (Info_11_022_TRK_2013))]
    public class Field_11_022_An2013 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it sets no metadata and does no
        /// refinement.
        /// </summary>
        public Field_11_022_An2013()
        {
        }

        public Field_11_022_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Redaction Diary";
            Mnemonic = "RDD";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Refinement runs after the base constructor, so it works on whatever subfields that
            // constructor set up.
            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // A well-shaped field has 1 to 600000 subfields with exactly five items each; for
                // example, subfields holding 5, 5 and 4 items give false.
                if (SubFields.Count < 1 || SubFields.Count > 600000)
                    return false;

                return SubFields.All(sf => sf.InformationItems.Count == 5);
            }
        }

        #endregion

        #region Methods

        protected virtual void RefineInfoItems()
        {
            // Positions 0 to 4 map to SID, TRK, RST, RET and COM. An item is replaced by a new one
            // built from it and its description only when its tag is present at that index, so
            // untagged positions keep their plain item.
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                {
                    subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0],
                        new Info_11_022_SID_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                {
                    subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1],
                        new Info_11_022_TRK_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 2))
                {
                    subfield.InformationItems[2] = new InformationItem(subfield.InformationItems[2],
                        new Info_11_022_RST_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 3))
                {
                    subfield.InformationItems[3] = new InformationItem(subfield.InformationItems[3],
                        new Info_11_022_RET_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 4))
                {
                    subfield.InformationItems[4] = new InformationItem(subfield.InformationItems[4],
                        new Info_11_022_COM_2013());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            // The count-range result is recorded even when the shape gate below fails.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            SubFieldLevelTester. InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint> {2, 5});
            // The gate keeps the indexed lookups and item tests below from running unless every
            // subfield has five items.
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
                // A subfield with no item at position 3 gets no dependent test, and the result is
                // stored on that item's own Results rather than the field's.
                if(ret == null)
                    continue;
                string test_name = ret.TestNameFormat("Value-Dependent");
                CondVcValueCompare valueCompare = new CondVcValueCompare(ret, rst, 1, false, false);
                ret.Results.Add(ConditionalTests.TestConditional(test_name, valueCompare));
            }
        }

        #endregion

        #endregion
    }
}
