/*
 * Checks a field whose subfields each hold exactly five information items. Each item is bound by
 * position to FPT, the point code from GetFpc, HCX, HCY, and the value from GetHcz. Items are
 * bound in the constructor and again at the start of Test. After binding, Test runs the base
 * checks, the 1-to-88 subfield check and the five-item check, and tests the items only when the
 * shape is right.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof (Info_10_032_HCX_2011))]
    [XmlInclude(typeof (Info_10_032_HCZ_2011))]
    [XmlInclude(typeof (Info_10_032_FPC_2011))]
    [XmlInclude(typeof (Info_10_032_FPT_2011))]
    [XmlInclude(typeof (Info_10_032_HCY_2011))]
    public class Field_10_032_An2011 : TaggedField
    {
        #region Properties

        #region Other

        /// <summary>
        /// True only for 1 to 88 subfields with exactly five items in each. A subfield with four
        /// items makes it false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return
                    (this.SubFields.Count >= 1) &&
                    (this.SubFields.Count <= 88) &&
                    SubFields.ToList().Select(sf => sf.InformationItems.Count).All(iiCount => iiCount == 5);
            }
        }

        #endregion Other

        #endregion Properties

        #region Construction

        public Field_10_032_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the subfields first, so RefineInfoItems has items to bind.
        /// </summary>
        public Field_10_032_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "3D Feature Points";
            Mnemonic = "3DF";
            CondCode = Library_AN.Enumerations.eCondition.Optional;
            Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion Construction

        public override void Test()
        {
            // Binding again here means a field built with the parameterless constructor, which
            // binds nothing, still has described items when tested.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 88));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);
            if (!ProperShape) return;

            TestInfoItems();
        }

        /// <summary>
        /// This virtual hook supplies the description for item 1 of each subfield.
        /// </summary>
        protected virtual ValueDescriptions GetFpc()
        {
            return new Info_10_032_FPC_2011();
        }

        /// <summary>
        /// This virtual hook supplies the description for item 4, the fifth item.
        /// </summary>
        protected virtual ValueDescriptions GetHcz()
        {
            return new Info_10_032_HCZ_2011();
        }

        /// <summary>
        /// The method is protected virtual, so a subclass can change the binding of every position.
        /// Each position is rebound only when its tag is present.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (var sf in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                                                                 new Info_10_032_FPT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], GetFpc());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                                                                 new Info_10_032_HCX_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                                                                 new Info_10_032_HCY_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4],
                                                                 GetHcz());
            }
        }
    }
}
