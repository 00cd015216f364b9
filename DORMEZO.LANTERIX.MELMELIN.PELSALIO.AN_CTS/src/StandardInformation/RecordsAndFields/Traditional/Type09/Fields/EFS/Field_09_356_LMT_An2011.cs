/*
 * Builds the LMT field from a parsed TaggedField and checks it for conformance. The copy
 * constructor sets the field's description, mnemonic, structure and condition. It then wraps two
 * items of each subfield with their value descriptions. Test runs the base checks and the count
 * checks, but calls TestInfoItems only when ProperShape confirms one to three subfields of two
 * items each.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using System;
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
    /// The value-description types inserted by RefineInfoItems are registered here so that
    /// XmlSerializer can handle them.
    /// </summary>
    [XmlInclude(typeof(Info_09_356_CLA_2011))]
    [XmlInclude(typeof(Info_09_356_TOM_2011))]
    public class Field_09_356_LMT_An2011 : TaggedField
    {
        #region Fields

        #endregion

        #region Constructors
        /// <summary>
        /// XmlSerializer calls this public parameterless constructor, which leaves the field
        /// metadata unset.
        /// </summary>
        public Field_09_356_LMT_An2011() { }

        public Field_09_356_LMT_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Latent Matrix";
            this.Mnemonic = "LMT";
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = eCondition.Optional;
            // This runs after the metadata and the base copy, so the subfields it walks are
            // already present.
            this.RefineInfoItems();
        }
        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // For example, three subfields each of two items gives true. Zero subfields, or
                // one subfield of three items, gives false.
                return ((SubFields.Count >= 1) && (SubFields.Count <= 3) &&
                    SubFields.ToList().All(sf => sf.InformationItems.Count == 2));
            }
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 3));

            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, (uint)2, new List<uint> { 2 }, 0);

            // Per-item testing is skipped on a bad shape, and only the count results above
            // describe the problem.
            if (!this.ProperShape)
            {
                return;
            }

            this.TestInfoItems();
        }


        #region Methods - RefineInfoItems

        private void RefineInfoItems()
        {
            foreach (SubField sf in this.SubFields.ToList())
            {
                // TOM is refined before CLA. Each step checks its own tag and index independently,
                // so the order does not affect the result. A present item is replaced by a wrapper
                // around the parsed item and its value description.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_356_LMT_2011.TOM) == true)
                    sf.InformationItems[(int)InfoItem_09_356_LMT_2011.TOM] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_356_LMT_2011.TOM],
                        new Info_09_356_TOM_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_356_LMT_2011.CLA) == true)
                    sf.InformationItems[(int)InfoItem_09_356_LMT_2011.CLA] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_356_LMT_2011.CLA],
                        new Info_09_356_CLA_2011());
            }
        }

        #endregion
        #endregion
    }
}
