/*
 * Builds the EOF field from a parsed TaggedField and checks it for conformance. The copy
 * constructor sets the field's description, mnemonic, structure and condition, then wraps two
 * items in each subfield with value descriptions. Test runs the base checks, then the
 * subfield-count and per-subfield item-count checks. It moves on to per-item checks only when
 * ProperShape holds, so those checks never run on a subfield of the wrong size.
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
    /// These attributes register with XmlSerializer the value-description types that
    /// RefineInfoItems places inside items, so a field holding them can be serialized.
    /// </summary>
    [XmlInclude(typeof(Info_09_354_CFD_2011))]
    [XmlInclude(typeof(Info_09_354_FRA_2011))]
    public class Field_09_354_EOF_An2011 : TaggedField
    {
        #region Fields

        #endregion

        #region Constructors
        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs to create the object; it
        /// sets none of the field metadata.
        /// </summary>
        public Field_09_354_EOF_An2011() { }

        public Field_09_354_EOF_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Evidence of Fraud";
            this.Mnemonic = "EOF";
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = eCondition.Optional;
            // This runs after base(baseField) has supplied the subfields it walks, so every parsed
            // subfield is refined as the field is built.
            this.RefineInfoItems();
        }
        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // True only for one to four subfields that each hold exactly two items. For
                // example, five subfields, or a single subfield with one item, gives false.
                return ((SubFields.Count >= 1) && (SubFields.Count <= 4) &&
                    SubFields.ToList().All(sf => sf.InformationItems.Count == 2));
            }
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 4));

            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, (uint)2, new List<uint> { 2 }, 0);

            // With a bad shape, such as a subfield of three items, the count checks above have
            // already run, and per-item testing is skipped.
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
                // The enum value is both the tag looked up and the index into InformationItems. A
                // present item is replaced by a wrapper holding the parsed item plus its value
                // description, and an absent one is left as parsed.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_354_EOF_2011.FRA) == true)
                    sf.InformationItems[(int)InfoItem_09_354_EOF_2011.FRA] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_354_EOF_2011.FRA],
                        new Info_09_354_FRA_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_354_EOF_2011.CFD) == true)
                    sf.InformationItems[(int)InfoItem_09_354_EOF_2011.CFD] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_354_EOF_2011.CFD],
                        new Info_09_354_CFD_2011());
            }
        }


        #endregion
        #endregion
    }
}
