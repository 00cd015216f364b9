/*
 * Checks one 10.043 field of a Type-10 record, where each of 1 to 9 subfields carries six color
 * items. RefineInfoItems runs from the constructor and again at the start of Test. It wraps the
 * first item with the TC1 description and items two to six with the TC2to6 description, numbered
 * by position. Test adds the subfield-count result and the per-subfield item-count check, then
 * runs the per-item tests only when ProperShape holds. Descriptions are chosen through the virtual
 * GetTc1 and GetTcx, so a derived field can supply different ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// Version specific field.
    /// </summary>
    [XmlInclude(typeof(Info_10_043_TC1_2011))]
    [XmlInclude(typeof(Info_10_043_TC2to6_2011))]
    public class Field_10_043_An2011 : TaggedField
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Field_10_043_An2011()
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="baseField">base field</param>
        public Field_10_043_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Tattoo Color";
            Mnemonic = "COL";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// Is the field the proper shape?  Did it parse properly?
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Proper shape needs 1 to 9 subfields with exactly six items each. A single
                // subfield with five items fails it, and item tests are then skipped for the whole
                // field.
                return SubFields.Count >= 1 && SubFields.Count <= 9 &&
                       SubFields.ToList().Select(sf => sf.InformationItems.Count)
                                .All(iiCount => iiCount == 6);
            }
        }

        /// <summary>
        /// Adds aspects of the field shape to the field result set.
        /// </summary>
        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            // The item-count check runs before the shape gate, so a short subfield is still
            // reported when the item tests are skipped.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 6, new List<uint>() { 2, 3, 4, 5, 6 });
            if (!ProperShape)
            {
                // Can't loop as required subfields missing...
                return;
            }

            //// Perform after the field level tests as field level tests
            //// can modify field level test results/state.
            base.TestInfoItems();
        }

        protected virtual InformationItem GetTc1(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_10_043_TC1_2011());
        }

        /// <summary>
        /// i is the 1-based position passed to the description, not the list index: index 1 gets 2
        /// and index 5 gets 6.
        /// </summary>
        protected virtual InformationItem GetTcx(IInformationItem ii, uint i)
        {
            return new InformationItem(ii, new Info_10_043_TC2to6_2011(i));
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                // Each position is wrapped only when its tag is present, so an item without its
                // tag keeps the form it had before refinement.
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = GetTc1(sf.InformationItems[0]);
                }
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = GetTcx(sf.InformationItems[1], 2);
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = GetTcx(sf.InformationItems[2], 3);
                }
                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] = GetTcx(sf.InformationItems[3], 4);
                }
                if (sf.InfoItemTagPresent(4))
                {
                    sf.InformationItems[4] = GetTcx(sf.InformationItems[4], 5);
                }
                if (sf.InfoItemTagPresent(5))
                {
                    sf.InformationItems[5] = GetTcx(sf.InformationItems[5], 6);
                }
            }
        }
    }
}
