/*
 * Models the 2011 occlusions field (OCC): repeating sub-fields, each a set of information items.
 * Each set has three leading items followed by alternating horizontal and vertical position items.
 * RefineInfoItems wraps each item with a description built from the field's RecordType and
 * FieldNumber. It runs in the constructor and again at the start of Test. Test records the base,
 * sub-field count and NOP checks, then stops unless ProperShape holds. Only a well-shaped field
 * goes on to the vertex-uniqueness check and the per-item tests.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_OCY_2011))]
    [XmlInclude(typeof(Info_XX_YYY_OCT_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    public class Field_10_045_An2011 : TaggedField
    {
        #region Default Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Field_10_045_An2011()
        {
        }
        #endregion

        #region Constructor based upon base clasee

        /// <summary>
        /// Constructor based upon base class.
        /// </summary>
        /// <param name="baseField">Instance of base class.</param>
        public Field_10_045_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Occlusions";
            Mnemonic = "OCC";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        #endregion

        #region Method - ProperShape
        /// <summary>
        /// IC rules 10.xx proper shape field.
        /// </summary>
        /// <returns>True if the field is a proper shape.</returns>
        public override bool ProperShape
        {
            // An empty field fails the first check, and a single bad sub-field makes the whole
            // field ill-shaped. For example, a sub-field with 9 items passes, one with 10 fails
            // the odd-count test, and one with 7 fails the minimum.
            get
            { 
                // Test for proper shape.

                if ((SubFields.Count < 1) || (SubFields.Count > 16)) return false;

                // An odd count of at least 9 leaves an even number of items after the three
                // leading ones, so positions always come in complete pairs. For example, 9 items
                // give 3 pairs.
                if (!SubFields.ToList().Select(sf => sf.InformationItems.Count)
                    .All(iiCount => (iiCount >= 9) && (iiCount % 2 != 0) )) return false;

                return true;
            }
        }
        #endregion

        #region Method - Test
        /// <summary>
        /// Standard field test.
        /// </summary>
        public override void Test()
        {
            // Refreshing here means items added or replaced since construction also get their
            // descriptions before any item is tested.
            RefineInfoItems();  // Update the information item fields with context-specific meta-data.

            base.Test();  // This will call the field Test() method(s) for any repeating sub-fields.

            // There may be from 1 to 16 sub-fields.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 16));

            // Test the NOP information item of each sub-field.
            SubFieldLevelTester.TestNopInfoItemCount(this, 2, 3, false);
            // The count and NOP checks run before this return, so they are reported even on a
            // malformed field. The checks below depend on the shape holding.
            if (!ProperShape) return;

            SubFieldLevelTester.TestNopVerticesUnique(this, 2, false, false);

            TestInfoItems();
        }
        #endregion

        /// <summary>
        /// Set the context-specific information, based upon the field that the 
        /// information items are in.
        /// </summary>
        private void RefineInfoItems()
        {
            // ToList iterates over a copy of the sub-field list. Items are replaced inside each
            // sub-field, not in the list itself.
            foreach (var sf in SubFields.ToList())  // Iterate through each sub-field.
            {
                // Each of the first three positions is wrapped only when InfoItemTagPresent finds
                // an item there, so a short sub-field is left as it is.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_XX_YYY_OCY_2011(RecordType, FieldNumber));
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_OCT_2011(RecordType, FieldNumber));
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));
                // From position 3 on, odd indexes get HPO and even indexes get VPO. With 9 items,
                // 3, 5 and 7 are HPO and 4, 6 and 8 are VPO. This loop makes no tag check and
                // relies only on Count.
                for (int x = 3; x < sf.InformationItems.Count; x++)
                    sf.InformationItems[x] =
                        (x % 2 == 0) ? (InformationItem)new InformationItem(sf.InformationItems[x], new Info_XX_YYY_VPO_2011(RecordType, FieldNumber)) :
                                       (InformationItem)new InformationItem(sf.InformationItems[x], new Info_XX_YYY_HPO_2011(RecordType, FieldNumber));
            }
        }
    }
}
