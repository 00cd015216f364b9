/*
 * Builds the AOC field from a parsed TaggedField and checks it for conformance. Its subfields
 * repeat without an upper limit, and each subfield holds three items. After copying the parsed
 * field and setting the metadata, the constructor refines each subfield. CIR and CAC get value
 * descriptions, and AOP becomes a dedicated item type. Test runs the base checks and the two count
 * checks, and then calls TestInfoItems only when ProperShape holds.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Registers the dedicated AOP item class and the two value-description types with
    /// XmlSerializer, because RefineInfoItems may store any of them in a subfield.
    /// </summary>
    [XmlInclude(typeof(InfoItem_09_360_AOP_An2011))]
    [XmlInclude(typeof(Info_09_360_CAC_2011))]
    [XmlInclude(typeof(Info_09_360_CIR_2011))]
    public class Field_09_360_AOC_An2011 : TaggedField
    {
        #region Fields

        #endregion

        #region Constructors
        /// <summary>
        /// This is the parameterless entry point that XmlSerializer needs; it leaves the metadata
        /// unset.
        /// </summary>
        public Field_09_360_AOC_An2011() { }

        public Field_09_360_AOC_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Area of Correspondence";
            this.Mnemonic = "AOC";
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = eCondition.Optional;
            // Refinement must come after base(baseField) has provided the subfields, or there
            // would be nothing to refine.
            this.RefineInfoItems();
        }
        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // At least one subfield is needed, with no maximum, and each subfield must hold
                // exactly three items. For example, two subfields of three items each gives true,
                // and one subfield of four items gives false.
                return ((SubFields.Count >= 1) &&
                    SubFields.ToList().All(sf => sf.InformationItems.Count == 3));
            }
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // Only a lower bound of one subfield is checked, which matches ProperShape.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            //Test Field InfoItem Count (Mandatory and Optional)
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint>() { 3 }, 0);

            // When the shape is wrong, the count results stand alone and per-item checks are
            // skipped.
            if (!this.ProperShape)
            {
                return;
            }

            //Test Fields
            this.TestInfoItems();
        }

        #region Methods - RefineInfoItems

        private void RefineInfoItems()
        {
            // CIR and CAC keep their parsed item under a new value description. AOP is wrapped
            // by InfoItem_09_360_AOP_An2011, built from the existing item.
            foreach (SubField sf in this.SubFields.ToList())
            {
                // The cast enum value is both the tag to test and the index to overwrite. A
                // present item is wrapped together with its value description, and an absent one
                // is left as parsed.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_360_AOC_2011.CIR) == true)
                    sf.InformationItems[(int)InfoItem_09_360_AOC_2011.CIR] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_360_AOC_2011.CIR],
                        new Info_09_360_CIR_2011());

                // AOP is passed straight to its own item class, with no cast and no value
                // description.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_360_AOC_2011.AOP) == true)
                    sf.InformationItems[(int)InfoItem_09_360_AOC_2011.AOP] = new InfoItem_09_360_AOP_An2011(sf.InformationItems[(int)InfoItem_09_360_AOC_2011.AOP]);

                // This repeats the CIR pattern for CAC, touching the item only when its tag is
                // present.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_360_AOC_2011.CAC) == true)
                    sf.InformationItems[(int)InfoItem_09_360_AOC_2011.CAC] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_360_AOC_2011.CAC],
                        new Info_09_360_CAC_2011());
            }
        }

        #endregion
        #endregion
    }
}
