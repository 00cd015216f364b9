/*
 * Describes one tagged field made of repeating subfields and attaches a description object to each
 * information item by its position: items 0 to 2 get OCY, OCT and NOP descriptions, and items from
 * index 3 onward alternate between HPO and VPO. The copy constructor sets the field's description,
 * mnemonic, optional condition and structure, then runs that refinement once. Test runs the
 * refinement again before checking, so items changed after construction are also described.
 * ProperShape decides whether the per-pair checks and the item tests run at all.
 */
using System;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using System.Linq;
    using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.InformationItem;
    using TaggedInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

    /// <summary>
    /// These attributes let XmlSerializer recognise the description types that RefineInfoItems
    /// stores inside tagged items, since those objects are reached only through base-typed
    /// references.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17.Info_17_037_OCT_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_YYY_OCY_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_YYY_NOP_2011_Min3))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_YYY_HPO_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_YYY_VPO_2011))]
    public class Field_17_037_An2011 : TaggedField
    {
        /// <summary>
        /// Leaves the content description, mnemonic and item descriptions unset; only the copy
        /// constructor fills them.
        /// </summary>
        public Field_17_037_An2011(): base() { }
        public Field_17_037_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Non-Eyelid Occlusions";
            this.Mnemonic = "NEO";
            this.CondCode = eCondition.Optional; // optional field
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems; // subfield: required
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // Each subfield needs at least 9 items and an odd count: three leading items plus
                // whole HPO/VPO pairs. For example, 9 items give 3 pairs, while 10 items leave
                // item 9 without a partner and fail.
                return this.SubFields.Count >= 1
                && this.SubFields.ToList().Select((SubField sf) => sf.InformationItems.Count).All((int iiCount) => (iiCount >= 9 && iiCount % 2 != 0));
            }
        }
        public override void Test()
        {
            this.RefineInfoItems();
            base.Test();
            this.Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTester.TestNopInfoItemCount(this, 2, 3, false);
            // Stop here when the shape is wrong, so the uniqueness check and the item tests never
            // work on an incomplete pair or on too few items.
            if (!this.ProperShape) return;
            SubFieldLevelTester.TestNopVerticesUnique(this, 2, false, false);
            this.TestInfoItems();
        } // end Test() method

        private void RefineInfoItems()
        {
            foreach (SubField ssf in this.SubFields)
            {
                // The first three items are wrapped only when their tag is present, while items
                // from index 3 on are wrapped without that check.
                if (SubFieldUtilities.InfoItemTagPresent(ssf, 0)) ssf.InformationItems[0] = new TaggedInformationItem(ssf.InformationItems[0], new Info_XX_YYY_OCY_2011(this.RecordType, this.FieldNumber));
                if (SubFieldUtilities.InfoItemTagPresent(ssf, 1)) ssf.InformationItems[1] = new TaggedInformationItem(ssf.InformationItems[1], new Info_17_037_OCT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(ssf, 2)) ssf.InformationItems[2] = new TaggedInformationItem(ssf.InformationItems[2], new Info_XX_YYY_NOP_2011_Min3(this.RecordType, this.FieldNumber));
                for (int i = 3; i < ssf.InformationItems.Count; i++)
                {
                    // Odd indexes get HPO and even ones get VPO, so indexes 3 and 4 form the first
                    // pair and 5 and 6 the second.
                    ssf.InformationItems[i] = (i % 2 == 0) ?
                        (InformationItem)new TaggedInformationItem(ssf.InformationItems[i], new Info_XX_YYY_VPO_2011(this.RecordType, this.FieldNumber)) :
                        (InformationItem)new TaggedInformationItem(ssf.InformationItems[i], new Info_XX_YYY_HPO_2011(this.RecordType, this.FieldNumber));
                }
            }
        }
    }
}
