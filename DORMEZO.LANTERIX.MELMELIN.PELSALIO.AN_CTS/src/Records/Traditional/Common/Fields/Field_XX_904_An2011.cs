/*
 * Wraps a generic tagged field as the make/model/serial field. The converting constructor sets its
 * metadata and gives the first subfield's three information items their typed descriptors. Test
 * repeats that typing, runs the base checks and a count check expecting three items, and runs
 * item-level tests only when the shape is right.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// Lets XmlSerializer recognise the three typed descriptors that RefineInfoItems attaches, so a
    /// serialized field keeps them.
    /// </summary>
    [XmlInclude(typeof(Info_XX_904_SER_2011))]
    [XmlInclude(typeof(Info_XX_904_MAK_2011))]
    [XmlInclude(typeof(Info_XX_904_MOD_2011))]
    public class Field_XX_904_An2011 : TaggedField
    {
        /// <summary>
        /// Used for serialization; it sets no metadata and does no refinement, which is why Test
        /// refines again.
        /// </summary>
        public Field_XX_904_An2011()
        { }

        public Field_XX_904_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Make/Model/Serial Number";
            Mnemonic = "MMS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Passes 3, the same item count that RefineInfoItems maps and that Test checks.
                return FieldLevelTester.ProperShapeInfoItems(this, 3);
            }
        }

        /// <summary>
        /// Only the first subfield is used. Index 0 gets MAK, 1 gets MOD and 2 gets SER, each as a
        /// new item built from the old one plus its descriptor, and only where the utility reports
        /// that index present.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField subField = SubFieldUtilities.GetSubFieldAt(this, 0);

            int i = 0;
            if (SubFieldUtilities.InfoItemTagPresent(subField, i))
                subField.InformationItems[(int)(i)] = new InformationItem(subField.InformationItems[(int)(i)], new Info_XX_904_MAK_2011(RecordType));

            i = 1;
            if (SubFieldUtilities.InfoItemTagPresent(subField, i))
                subField.InformationItems[(int)(i)] = new InformationItem(subField.InformationItems[(int)(i)], new Info_XX_904_MOD_2011(RecordType));

            i = 2;
            if (SubFieldUtilities.InfoItemTagPresent(subField, i))
                subField.InformationItems[(int)(i)] = new InformationItem(subField.InformationItems[(int)(i)], new Info_XX_904_SER_2011(RecordType));
        }

        public override void Test()
        {
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.InfoItemCountAllMandatory(this, 3));

            // Item-level tests are skipped on a bad shape; the count result added above is still
            // recorded.
            if (!ProperShape)
                return;

            TestInfoItems();
        }


    }
}
