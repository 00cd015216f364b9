/*
 * Checks a field made of subfields that each hold exactly four information items. Each placeholder
 * item is replaced by one bound to a value description chosen by its position: FPT, then the point
 * code from the overridable GetFpc, then HCX and HCY. The constructor that takes a base field
 * copies it, sets the field's metadata and binds the items. Test runs the base checks, then the
 * subfield-count and item-count checks, and tests the items only when ProperShape holds.
 */
using System;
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
    /// <summary>
    /// XmlSerializer only handles derived types it is told about, so each description type that may
    /// sit in an item is listed here.
    /// </summary>
    [XmlInclude(typeof(Info_10_029_FPT_2011))]
    [XmlInclude(typeof(Info_10_029_FPC_2011))]
    [XmlInclude(typeof(Info_10_029_HCY_2011))]
    [XmlInclude(typeof(Info_10_029_HCX_2011))]
    public class Field_10_029_An2011 : TaggedField
    {
        #region Properties

        #region Other

        /// <summary>
        /// Requires 1 to 88 subfields with exactly four items in each. For example, three subfields
        /// with 4, 4 and 5 items give false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return
                    (this.SubFields.Count >= 1) &&
                    (this.SubFields.Count <= 88) &&
                    SubFields.ToList().Select(sf => sf.InformationItems.Count).All(iiCount => iiCount == 4);
            }
        }

        #endregion Other

        #endregion Properties

        #region Construction

        /// <summary>
        /// Sets no metadata and binds no items; XmlSerializer needs a public parameterless
        /// constructor.
        /// </summary>
        public Field_10_029_An2011()
        {
        }

        public Field_10_029_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "2D Facial Feature Points";
            Mnemonic = "FFP";
            CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Optional;
            Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Binding runs after base(baseField) has copied the subfields; before that there is
            // nothing to replace.
            RefineInfoItems();
        }

        #endregion Construction

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 88));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);
            // Item-level tests are skipped for a badly shaped field, whose count problems are
            // checked just above.
            if (!ProperShape) return;

            TestInfoItems();
        }

        protected virtual ValueDescriptions GetFpc()
        {
            return new Info_10_029_FPC_2011();
        }

        /// <summary>
        /// Converted placeholder info items into properly defined info items.
        /// </summary>
        private void RefineInfoItems()
        {
            // A position is rebound only when InfoItemTagPresent reports it, so a short subfield
            // keeps placeholders only at the positions it lacks.
            foreach (var sf in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                                                                 new Info_10_029_FPT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], GetFpc());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                                                                 new Info_10_029_HCX_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                                                                 new Info_10_029_HCY_2011());
            }
        }
    }
}
