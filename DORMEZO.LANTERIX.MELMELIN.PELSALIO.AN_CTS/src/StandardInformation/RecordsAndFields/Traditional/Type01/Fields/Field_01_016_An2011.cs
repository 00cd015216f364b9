/*
 * Checks an application-profile field made of repeating subfields, each a set of three information
 * items. The copy constructor sets the field's metadata and wraps every subfield's items with
 * their descriptions. Test records the base results, a 1–99 subfield-count result and a
 * three-items-per-subfield result. It then runs the per-item tests only when ProperShape holds, so
 * malformed sets still report their count errors but skip the value tests.
 */
#region Namespaces

using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

#endregion Namespaces

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields
{
    [XmlInclude(typeof(Info_01_016_APN_2011))]
    [XmlInclude(typeof(Info_01_016_APO_2011))]
    [XmlInclude(typeof(Info_01_016_APV_2011))]
   public class Field_01_016_An2011 : TaggedField
    {
        #region Constructors

        public Field_01_016_An2011()
        {
        }

        public Field_01_016_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Application Profile Specification";
            Mnemonic = "APS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Every subfield must hold exactly three items; for example, two subfields with 3 and 2
        /// items give false.
        /// </summary>
        public override bool ProperShape => SubFields.Count >= 1 && SubFields.Count <= 99 && SubFields.ToList().All(sf => sf.InformationItems.Count == 3);

       #endregion Properties

        #region Methods

        public override void Test()
        {
            base.Test();
            // The count results are added before the shape check, so they are reported even when
            // Test returns early.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            if (!ProperShape)
                return;

            TestInfoItems();
        }

        /// <summary>
        /// In each subfield, index 0 gets the APO description, 1 the APN description and 2 the APV
        /// description. The loop assigns into each subfield's item list and never adds or removes
        /// subfields.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_01_016_APO_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_01_016_APN_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_01_016_APV_2011());
            }
        }

        #endregion Methods
    }
}
