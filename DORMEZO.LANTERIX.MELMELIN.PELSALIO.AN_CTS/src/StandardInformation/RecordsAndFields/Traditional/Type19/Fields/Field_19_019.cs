/*
 * Describes the plantar segment position field for two editions of the standard. Built from a
 * generic tagged field, it sets the field's metadata and re-wraps each subfield's information
 * items with descriptions chosen by position: Info_19_019_FRSP_2011 at index 0,
 * Info_XX_YYY_NOP_2011_Min3 at index 1, then alternating Info_XX_YYY_HPO_2011 and
 * Info_XX_YYY_VPO_2011 items. Test first re-wraps the items and records the count checks. It goes
 * on to the vertex and item checks only when ProperShape holds. The 2013 class keeps this layout
 * and shape rule and changes only the final argument passed to the vertex uniqueness check.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Fields
{
    #region FrictionRidgePlantarSegmentPosition
    /// <summary>
    /// The XmlInclude list lets XmlSerializer recognise these description types where they stand in
    /// for a declared base type.
    /// </summary>
    [XmlInclude(typeof (Info_19_019_FRSP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    public class Field_19_019_An2011 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// Leaves every piece of metadata unset; XmlSerializer needs a parameterless constructor to
        /// create the object before it fills in the properties.
        /// </summary>
        public Field_19_019_An2011()
        {
        }

        /// <summary>
        /// Copies the generic field through the base constructor, then sets the description,
        /// mnemonic, condition and structure, and re-wraps the items so they carry typed
        /// descriptions from the start.
        /// </summary>
        public Field_19_019_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge - Plantar Segment Position";
            Mnemonic = "FSP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        #endregion

        #region non-XML public properties
        public override bool ProperShape
        {
            get
            {
                // Only one to five subfields are allowed; zero or six fail at once.
                if (SubFields.Count < 1 || SubFields.Count > 5)
                    return false;

                // Each subfield needs at least eight items and an even count, so the items after
                // the first two come in complete pairs; eight items give indices 2 to 7, which is
                // three pairs.
                return SubFields
                    .Select(sf => sf.InformationItems.Count)
                    .All(iiCount => iiCount >= 8 && iiCount % 2 == 0);
            }
        }
        #endregion non-XML public properties

        #region Utility methods
        public override void Test()
        {
            // Re-wrapping runs before the checks so that every check below sees the typed
            // descriptions.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);
            // The vertex and item checks run only when ProperShape holds; otherwise only the
            // results of the earlier calls are kept.
            if (!ProperShape) return;
            TestVertices();
            TestInfoItems();
        }

        /// <summary>
        /// This method is virtual so the 2013 edition can change the vertex check while keeping the
        /// rest of the test sequence.
        /// </summary>
        protected virtual void TestVertices()
        {
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, false);
        }

        protected void RefineInfoItems()
        {
            // The loop walks a snapshot of the subfield list. Each item is replaced in its
            // subfield by a new InformationItem built from the original item and a fresh
            // description.
            foreach (var sf in SubFields.ToList())
            {
                // Indices 0 and 1 are wrapped only when InfoItemTagPresent reports them, while
                // every index from 2 up is wrapped unconditionally.
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_19_019_FRSP_2011());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));
                // Even indices get the HPO description and odd ones get VPO. With eight items, 2,
                // 4 and 6 are HPO and 3, 5 and 7 are VPO. With fewer than three items the loop
                // does nothing.
                for (var i = 2; i < sf.InformationItems.Count; i++)
                    sf.InformationItems[i] = (i%2 == 0)
                                                 ? new InformationItem(sf.InformationItems[i],
                                                                       new Info_XX_YYY_HPO_2011(RecordType, FieldNumber))
                                                 : new InformationItem(sf.InformationItems[i],
                                                                       new Info_XX_YYY_VPO_2011(RecordType,
                                                                                                FieldNumber));
            }
        }
        #endregion Utility methods
    }
    #endregion FrictionRidgePlantarSegmentPosition

    #region FrictionRidgePlantarSegmentPosition_2013
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_19_019_FRSP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    public class Field_19_019_An2013 : Field_19_019_An2011
    {
        #region Constructors
        public Field_19_019_An2013()
        {
        }

        public Field_19_019_An2013(TaggedField baseField)
            : base(baseField)
        {
        }
        #endregion

        #region Utility methods
        /// <summary>
        /// Runs the 2011 checks once, with the override of TestVertices.
        /// </summary>
        public override void Test()
        {
            // Repeats the 2011 steps without calling base.Test, so neither the 2011 Test nor
            // TaggedField.Test runs here; the TestVertices call below resolves to this class's
            // override.
            RefineInfoItems();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);
            if (!ProperShape) return;
            TestVertices();
            TestInfoItems();
        }

        /// <summary>
        /// Runs the same check as the 2011 version, except that the final argument is true.
        /// </summary>
        protected override void TestVertices()
        {
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, true);
        }
        #endregion Utility methods
    }


    #endregion FrictionRidgePlantarSegmentPosition_2013
}
