/*
 * Checks a type 11 tagged field, labelled "Source Representation", that must hold 1 to 255
 * subfields with exactly one information item each. The copy constructor sets its metadata and
 * then wraps the first item of each subfield in a source-representation description tied to the
 * record type. Test repeats that wrapping, runs the base and count checks, and goes on to
 * item-level tests only when the shape holds.
 */
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_997_SRN_2011))]
    public class Field_11_997_An2013 : TaggedField
    {
        #region Constructors
        public Field_11_997_An2013()
        {
        }
        public Field_11_997_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Source Representation";
            Mnemonic = "SOR";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            RefineInfoItems();
        }
        #endregion Constructors

        #region Properties
        #region Virtual Propertyroperties
        /// <summary>
        /// True only when the subfield count is in 1..255 and every subfield has exactly one item;
        /// for example, three subfields where one has two items gives false.
        /// </summary>
        public override bool ProperShape { get { if (SubFields.Count >= 1 && SubFields.Count <= 255) { return SubFields.ToList().All(sf => sf.InformationItems.Count == 1); } else return false; } }
        #endregion Virtual Properties
        #endregion Properties

        #region Methods
        #region Virtual Methods
        public override void Test()
        {

            // Redoes the wrapping so the item descriptions match the current subfields before any
            // item-level test runs.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, (UInt32)1, (UInt32)255, null, null));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 1);

            // Stops here on a bad shape, so TestInfoItems only ever sees subfields with a single
            // item.
            if (!ProperShape) return;

            TestInfoItems();
        }
        #endregion Virtual Methods

        #region Private Methods
        /// <summary>
        /// give the first information item of each subfield its source representation description
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                // Subfields with no item at index 0 are left as they are.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    // Replaces the item with one built from the old item plus a description that
                    // takes this field's RecordType.
                    sf.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[0], new Info_XX_997_SRN_2011(RecordType));
                }
            }
        }
        #endregion Private Methods
        #endregion Methods
    }
}
