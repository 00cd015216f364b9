/*
 * Checks the agency-names field, whose first subfield holds up to two items given the DAN and OAN
 * descriptions. The copy constructor sets the metadata and wraps the present items. Test records
 * the base results and a two-item count result. It runs the per-item tests only when the shared
 * two-item shape check passes.
 */
#region Namespaces

using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

#endregion Namespaces

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields
{
    [XmlInclude(typeof(Info_01_017_DAN_2011))]
    [XmlInclude(typeof(Info_01_017_OAN_2011))]
   public class Field_01_017_An2011 : TaggedField
    {
        #region Constructors

        public Field_01_017_An2011()
        {
        }

        public Field_01_017_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Agency Names";
            Mnemonic = "ANM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The shape rule is delegated to the shared tester with an expected count of 2.
        /// </summary>
        public override bool ProperShape => FieldLevelTester.ProperShapeInfoItems(this, 2);

        #endregion Properties

        #region Methods

        public override void Test()
        {
            base.Test();
            // This result is added before the shape check, so a wrong item count is reported even
            // when the item tests are skipped.
            Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 2));

            if (!ProperShape)
                return;

            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // Only the first subfield is refined: index 0 gets the DAN description and index 1
            // gets the OAN description.
            SubField sf = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(this, 0, 0))
                sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_01_017_DAN_2011());

            if (SubFieldUtilities.InfoItemTagPresent(this, 0, 1))
                sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_01_017_OAN_2011());
        }

        #endregion Methods
    }
}
