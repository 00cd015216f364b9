/*
 * Builds the typed form of a mandatory single-subfield field with two information items and checks
 * it. The converting constructor sets metadata and calls RefineInfoItems, which binds index 0 and
 * index 1 to their descriptions. RefineInfoItems is virtual, so a derived class can supply other
 * descriptions. Because C# dispatches virtual calls during construction, that override runs from
 * this constructor before the derived constructor body.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Linq;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_317_CGS_2011))]
    [XmlInclude(typeof(Info_09_317_TGS_2011))]
    public class Field_09_317_PGS_An2011 : TaggedField
    {
        public Field_09_317_PGS_An2011()
        {
        }
        public Field_09_317_PGS_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Possible Growth or Shrinkage";
            Mnemonic = "PGS";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Mandatory;

            this.RefineInfoItems();
        }
        public override bool ProperShape
        {
            // Requires one subfield holding exactly two items; a derived class inherits this rule
            // unchanged.
            get { return ((SubFields.Count == 1) && (SubFields[0].InformationItems.Count == 2)); }
        }
        public override void Test()
        {
            base.Test();
            // Both items are mandatory in this version.
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            if (ProperShape)
                base.TestInfoItems();
        }
        /// <summary>
        /// Called from the constructor, so an override cannot depend on state that a derived
        /// constructor body sets.
        /// </summary>
        virtual protected void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_317_TGS_2011());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_317_CGS_2011());
            }
        }
    }
}
