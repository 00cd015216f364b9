/*
 * Builds the LSB field from a parsed TaggedField and checks it for conformance. Construction
 * copies the parsed field, sets its metadata, and wraps two items in each subfield with value
 * descriptions. Test runs the base checks, then checks for one to three subfields and two items
 * per subfield. Only when ProperShape confirms that layout does it descend to per-item testing.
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
    /// XmlSerializer must know the derived value-description types that RefineInfoItems inserts, or
    /// it cannot write fields that contain them.
    /// </summary>
    [XmlInclude(typeof(Info_09_355_CLS_2011))]
    [XmlInclude(typeof(Info_09_355_OSD_2011))]
    public class Field_09_355_LSB_An2011 : TaggedField
    {
        #region Fields

        #endregion

        #region Constructors
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; no metadata is set on this
        /// path.
        /// </summary>
        public Field_09_355_LSB_An2011() { }

        public Field_09_355_LSB_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Latent Substrate";
            this.Mnemonic = "LSB";
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = eCondition.Optional;
            // This call comes last, after the base copy has filled SubFields, so each parsed
            // subfield gets its value descriptions.
            this.RefineInfoItems();
        }
        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // The upper bound here is three subfields, not four. Two subfields of two items
                // each gives true, and four subfields gives false.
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

            // The early return keeps TestInfoItems from running on a field whose subfield or item
            // counts already failed, for example a subfield with a single item.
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
                // The cast enum value is used both as the tag to find and as the slot to
                // overwrite. A present item is replaced by a wrapper around the parsed item
                // together with its value description, and a missing one stays unchanged.
                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_355_LSB_2011.CLS) == true)
                    sf.InformationItems[(int)InfoItem_09_355_LSB_2011.CLS] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_355_LSB_2011.CLS],
                        new Info_09_355_CLS_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, (int)InfoItem_09_355_LSB_2011.OSD) == true)
                    sf.InformationItems[(int)InfoItem_09_355_LSB_2011.OSD] = new InformationItem(
                        (IInformationItem)sf.InformationItems[(int)InfoItem_09_355_LSB_2011.OSD],
                        new Info_09_355_OSD_2011());
            }
        }

        #endregion

        #endregion
    }
}
