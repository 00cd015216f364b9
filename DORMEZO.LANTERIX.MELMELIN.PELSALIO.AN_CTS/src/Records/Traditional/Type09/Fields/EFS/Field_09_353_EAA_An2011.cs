/*
 * Wraps an optional Type 9 EFS field that holds a single subfield of seven information items, and
 * validates it. The converting constructor copies the parsed field, sets its metadata and swaps
 * each tagged item for a typed wrapper. Test checks item counts and tests the item values only if
 * the shape is right.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Attributes.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Registers the derived item and description types with XmlSerializer so the refined items can
    /// round-trip.
    /// </summary>
    [XmlInclude(typeof(Info_09_353_ALN_2011))]
    [XmlInclude(typeof(Info_09_353_CXF_2011))]
    [XmlInclude(typeof(Info_09_353_ACM_2011))]
    [XmlInclude(typeof(Info_09_353_AFN_2011))]
    [XmlInclude(typeof(InfoItem_09_353_AMT_An2011))]
    [XmlInclude(typeof(Info_09_353_AAV_2011))]
    [XmlInclude(typeof(Info_09_353_AAF_2011))]
    public class Field_09_353_EAA_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; no metadata is set and no items are
        /// refined.
        /// </summary>
        public Field_09_353_EAA_An2011()
        {
        }


        public Field_09_353_EAA_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Examiner Analysis Assessment";
            Mnemonic = "EAA";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Optional;

            RefineInfoItems();
        }


        /// <summary>
        /// True only for exactly one subfield with seven items; zero subfields, or two subfields of
        /// seven items each, give false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count == 1)
                    return SubFields[0].InformationItems.Count == 7;
                return false;
            }
        }


        /// <summary>
        /// Walks all subfields and replaces indices 0 to 6 only where a tag is present. Index 4
        /// gets its own item subclass, and the rest get a plain InformationItem with a description.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sub in SubFields)
            {
                if (sub.InfoItemTagPresent(0))
                    sub.InformationItems[0] = new InformationItem(sub.InformationItems[0], new Info_09_353_AAV_2011());
                if (sub.InfoItemTagPresent(1))
                    sub.InformationItems[1] = new InformationItem(sub.InformationItems[1], new Info_09_353_ALN_2011());
                if (sub.InfoItemTagPresent(2))
                    sub.InformationItems[2] = new InformationItem(sub.InformationItems[2], new Info_09_353_AFN_2011());
                if (sub.InfoItemTagPresent(3))
                    sub.InformationItems[3] = new InformationItem(sub.InformationItems[3], new Info_09_353_AAF_2011());
                if (sub.InfoItemTagPresent(4))
                    sub.InformationItems[4] = new InfoItem_09_353_AMT_An2011(sub.InformationItems[4]);
                if (sub.InfoItemTagPresent(5))
                    sub.InformationItems[5] = new InformationItem(sub.InformationItems[5], new Info_09_353_ACM_2011());
                if (sub.InfoItemTagPresent(6))
                    sub.InformationItems[6] = new InformationItem(sub.InformationItems[6], new Info_09_353_CXF_2011());
            }
        }


        /// <summary>
        /// No subfield-count result is added here; the single-subfield rule acts only through
        /// ProperShape, which gates the value tests.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Seven items per subfield, with positions 6 and 7 (counting from 1) optional, so the
            // first five are required.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this,
                                                                              7, new List<uint> {6, 7});

            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
