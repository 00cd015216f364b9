using System.Xml.Serialization;
using Cts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DataVals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using Info = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using Lib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Non-Eyelid Occlusions field
    /// </summary>
    [XmlInclude(typeof(DataVals.FieldDescriptions.Common.Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Common.Info_XX_YYY_OCY_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type17.Info_17_037_OCT_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Common.Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Common.Info_XX_YYY_HPO_2011))]
    public class Field_17_037_An2011 : Cts.Classes.Traditional.Tagged.TaggedField
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Field_17_037_An2011()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="baseField">TaggedField to create a copy of</param>
        public Field_17_037_An2011(Cts.Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            // These labels are set after the base copy, so every copied field reports as the
            // optional Non-Eyelid Occlusions field with repeating item sets.
            ContentDescription = "Non-Eyelid Occlusions";
            Mnemonic = "NEO";
            CondCode   = Cts.Enumerations.eCondition.Optional;
            Structure = Cts.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Refining here gives a copied field its specific item types at once. Test refines
            // again because the default constructor never runs this step.
            RefineInfoItems();
        }

        #region Additional properties

        /// <summary>
        /// Checks if the shape of the field is what it should be for the field to conform
        /// to the CTS profile.  There may be field level errors in the field.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // An empty field has no subfields to walk, so it fails shape at once.
                if (SubFields.Count < 1)
                    return false;

                foreach (Cts.Classes.Traditional.Tagged.SubField sf in SubFields)
                {
                    // Items are OCY, OCT and NOP, then one HPO/VPO pair per vertex, so a sound
                    // count is always 3 + 2n. With the three-vertex minimum that is 3 + 6 = 9, and
                    // four vertices give 11. An even count means some vertex lacks its second
                    // coordinate.
                    int ii_c = sf.InformationItems.Count;
                    //There should be at least 9 InfoItems
                    if (ii_c < 9)
                        return false;
                    //Complete sets of InfoItems 3/4 - 9/8
                    if (ii_c % 2 == 0)
                        return false;
                }
                return true;
            }
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Refine InfoItems to have the most specific InfoItem type possible.
        /// </summary>
        private void RefineInfoItems()
        {
            //InfoItems: 1,2,3,4...
            //InfoItems(0-based): 0,1,2,3...
            for (int i = 0; i < SubFields.Count; i++)
            {
                Cts.Classes.Traditional.Tagged.SubField sf = SubFields[i];
                
                //InfoItem #1
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[0],
                        new DataVals.FieldDescriptions.Common.Info_XX_YYY_OCY_2011(RecordType, FieldNumber));

                //InfoItem #2
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[1],
                        new DataVals.FieldDescriptions.Type17.Info_17_037_OCT_2011());

                //InfoItem #3
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[2],
                        new DataVals.FieldDescriptions.Common.Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));

                // Items from #4 on are refined by position alone, with no tag check. Odd
                // zero-based indexes are horizontal and even ones vertical: vertex 1 is 3/4,
                // vertex 2 is 5/6, and vertex 3 is 7/8.
                for (int j = 3; j < sf.InformationItems.Count; j++)
                {
                    //InfoItem #5, 7, 9, ...
                    if (j % 2 == 0)
                        sf.InformationItems[j] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[j],
                            new DataVals.FieldDescriptions.Common.Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
                    //InfoItem #4, 6, 8, ...
                    else
                        sf.InformationItems[j] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[j],
                            new DataVals.FieldDescriptions.Common.Info_XX_YYY_HPO_2011(RecordType, FieldNumber));
                }
            }
        }
        #endregion

        /// <summary>
        /// Order matters here. Items are refined before base.Test so every check sees the specific
        /// types. The subfield and NOP count results are recorded for any shape. Vertex uniqueness
        /// and the per-item tests need whole HPO/VPO pairs, so they run only when ProperShape
        /// holds.
        /// </summary>
        public override void Test()
        {
            // This is needed for fields built with the default constructor, which never refine.
            RefineInfoItems();
            base.Test();

            //eFTS - NEO # At least one Subfield must be present
            Results.Add(Cts.Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            //Having the field is conditional (dependent version is false)
            Cts.Classes.Traditional.TraditionalCts.SubFieldLevelTester.TestNopInfoItemCount(this, 2, 3, false);

            //can't continue
            if (!ProperShape)
                return;

            //Having the field is conditional (dependent version is false)
            Cts.Classes.Traditional.TraditionalCts.SubFieldLevelTester.TestNopVerticesUnique(this, 2, false, false);

            //Test InfoItems
            TestInfoItems();
        }
    }
}
