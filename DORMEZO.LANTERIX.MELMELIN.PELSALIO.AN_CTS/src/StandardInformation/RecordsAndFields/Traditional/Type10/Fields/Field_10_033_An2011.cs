/*
 * Checks a field with 1 to 12 subfields. In each subfield, item 0 is bound to FCC and item 1 to
 * the NOP description. Every later item is bound alternately to HPO and VPO, so those items form
 * pairs. Test binds the items, runs the base checks, the subfield-count check and a NOP count
 * check on item 1. Vertex uniqueness and item-level tests run only when ProperShape holds.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_10_033_FCC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    public class Field_10_033_An2011 : TaggedField
    {
        #region Properties

        #region Other

        /// <summary>
        /// Each subfield needs an even count of at least 8 items, so the items from index 2 on form
        /// whole HPO/VPO pairs. For example, counts 8 and 10 pass, while 9 or 6 fail.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return
                    (this.SubFields.Count >= 1) &&
                    (this.SubFields.Count <= 12) &&
                    SubFields.ToList().Select(sf => sf.InformationItems.Count).All(iiCount => (iiCount >= 8) && (iiCount % 2 == 0));
            }
        }

        #endregion Other

        #endregion Properties

        #region Construction

        public Field_10_033_An2011()
        {
        }

        public Field_10_033_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Feature Contours";
            Mnemonic = "FEC";
            CondCode = Library_AN.Enumerations.eCondition.Optional;
            Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // RecordType and FieldNumber are read while binding, so this call follows
            // base(baseField).
            RefineInfoItems();
        }

        #endregion Construction

        public override void Test()
        {
            // Binding first gives items from a parameterless-constructed field their descriptions
            // before any test reads them.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 12));
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);
            if (!ProperShape) return;

            // This check runs only on a properly shaped field, so every subfield has item 1 and
            // whole coordinate pairs.
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false);
            TestInfoItems();
        }

        /// <summary>
        /// Converted placeholder info items into properly defined info items.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                                                                 new Info_10_033_FCC_2011());

                // The NOP description receives the record type and field number it belongs to.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                                                                 new Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));
                // Items from index 2 on are rebound without any tag check. In an 8-item subfield,
                // indices 2, 4 and 6 become HPO and indices 3, 5 and 7 become VPO, which gives
                // three pairs.
                for (int infoItemIndex = 2; infoItemIndex < sf.InformationItems.Count; infoItemIndex++)
                {
                    sf.InformationItems[infoItemIndex] =
                        (infoItemIndex%2 == 0)
                            ? new InformationItem(sf.InformationItems[infoItemIndex],
                                                  new Info_XX_YYY_HPO_2011(RecordType, FieldNumber))
                            : new InformationItem(sf.InformationItems[infoItemIndex],
                                                  new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
                }
            }
        }
    }
}
