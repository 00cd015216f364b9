/*
 * Models an optional tagged field with mnemonic PPC, made of repeating subfields that are each
 * expected to hold six information items. Construction from an existing field sets fixed metadata,
 * then wraps each present item with a description chosen by its position. Test repeats that
 * wrapping, runs the base and count checks, and checks item values only when the shape is right.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
    {
    /// <summary>
    /// Each positional description type must be listed so the serializer can write the wrapped
    /// items.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_FVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LOS_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    public class Field_XX_015_PPC_An2011 : TaggedField
        {
        public Field_XX_015_PPC_An2011() : base() { }
        public Field_XX_015_PPC_An2011(TaggedField baseField) : base(baseField)
            {
            ContentDescription = "Print Position Coordinates";
            Mnemonic = "PPC";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Item wrapping runs last, after the base constructor has copied the field's
            // subfields.
            RefineInfoItems();
            }

        public override bool ProperShape
            {
            get
                {
                // A valid shape means 1 to 12 subfields with exactly 6 items each; for example, 3
                // subfields holding 6, 6 and 5 items gives false.
                return SubFields.Count >= 1 && SubFields.Count <= 12 && SubFields.ToList().All(s => s.InformationItems.Count == 6);
                }
            }

        //-------------------------------------------------------
        //page 68 of 207
        public override void Test()
            {//it says, at the start of TABLE 2-42 in section 2.1, page 68 of 207, a subfield should contain a set of 6 information items
            // Runs the positional wrapping again before the base tests, so items carry their
            // descriptions even if the subfields changed after construction.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 12));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 6);

            if (!ProperShape) return; //subsequent checks will result in an unhandled exception; just return

            TestInfoItems();
            }

        //------------------------------------------------------------------------------------------

        protected virtual ValueDescriptions GetFvc()
            {
            // Supplies the description for position 0; because this is virtual, a derived field
            // can substitute its own type there while the other five positions stay fixed.
            return new Info_XX_YYY_FVC_2011(RecordType, FieldNumber);
            }

        /// <summary>
        /// Iterates over a snapshot of SubFields. For each position 0 to 5 whose tag is present, it
        /// replaces the item with a wrapper built from the old item plus that position's
        /// description, in the order FVC, LOS, LHC, RHC, TVC, BVC. Positions without a tag, and any
        /// beyond 5, are left unchanged.
        /// </summary>
        private void RefineInfoItems()
            {
            foreach (var sf in SubFields.ToList())
                {
                if (sf.InfoItemTagPresent(0)) sf.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[0], GetFvc());
                if (sf.InfoItemTagPresent(1)) sf.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[1], new Info_XX_YYY_LOS_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(2)) sf.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[2], new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(3)) sf.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[3], new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(4)) sf.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[4], new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(5)) sf.InformationItems[5] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[5], new Info_XX_YYY_BVC_2011(RecordType, FieldNumber));
                }
            }
        }
    }
