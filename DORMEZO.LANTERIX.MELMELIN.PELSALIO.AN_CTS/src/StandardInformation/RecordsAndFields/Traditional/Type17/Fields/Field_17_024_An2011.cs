using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields
{
    /// <summary>
    /// This field defines the image quality score
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QVU_2011))]

    public class Field_17_024_An2011 : Library_AN.Fields.TaggedField
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Field_17_024_An2011()
        {
        }

        /// <summary>
        /// Constructor from a tagged field
        /// </summary>
        /// <param name="baseField">The tagged field</param>
        public Field_17_024_An2011(Library_AN.Fields.TaggedField baseField)
            : base(baseField)
        {
            base.ContentDescription = "Image Quality Score";
            base.Mnemonic = "IQS";
            base.CondCode = Library_AN.Enumerations.eCondition.Optional;
            base.Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// ProperShape indicates whether or not this object has a proper shape for it to be valid
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // A field is well shaped only with one to nine subfields, each holding exactly
                // three items; a subfield with two or four items makes the whole field out of
                // shape.
                return (this.SubFields.Count >= 1 && this.SubFields.Count <= 9 && this.SubFields.ToList().All(sf => sf.InformationItems.Count == 3));
            }
        }

        /// <summary>
        /// Test tests this object for conformance with the standard
        /// </summary>
        public override void Test()
        {
            // Items are relabelled again here because the parameterless constructor used by XML
            // deserialization does not run RefineInfoItems.
            RefineInfoItems();
            base.Test();

            // The count results are recorded before the shape check, so an out-of-shape field
            // still reports why it failed.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            // Each subfield MUST contain exactly three information items
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
            // Item-level tests index items by position and would misreport or fail on subfields
            // without three items, so they are skipped.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        /// <summary>
        /// Change the base info items into CTS info items
        /// </summary>
        private void RefineInfoItems()
        {
            // Every subfield is relabelled, not just the first, because this field repeats up to
            // nine times.
            foreach (var sf in this.SubFields.ToList())
            {
                // Each position is wrapped only when its tag is present, so a short subfield keeps
                // its raw items instead of throwing.
                if (sf.InfoItemTagPresent(0))
                {
                    // Item order within a subfield is fixed: position 0 takes the QVU description,
                    // 1 QAV and 2 QAP.
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_XX_YYY_QVU_2011(RecordType, (uint)this.FieldNumber));
                }
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_QAV_2011(RecordType, (uint)this.FieldNumber));
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_XX_YYY_QAP_2011(RecordType, (uint)this.FieldNumber));
                }
            }
        }
    }
}
