/*
 * Describes an optional field of three mandatory items in its first subfield, each wrapped by
 * position with a make, model or serial description. RefineInfoItems runs in the copy constructor
 * and again at the start of Test, so a field built by the parameterless constructor is still
 * described before testing. Test requires all three items and tests them only when the field has
 * the proper three-item shape.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    using System.Xml.Serialization;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
    using Library_AN.Fields;
    using Library_AN.Enumerations;
    using Tagged = AN_CTS.Classes.Traditional.Tagged;
    using StandardInformation.FieldDescriptions.Common;

    [XmlInclude(typeof(Info_XX_904_MAK_2011))]
    [XmlInclude(typeof(Info_XX_904_SER_2011))]
    [XmlInclude(typeof(Info_XX_904_MOD_2011))]
    public class Field_XX_904_An2011 : TaggedField
    {
        public Field_XX_904_An2011()
        {
            // this constructor is required for XML Serialization
        }

        public Field_XX_904_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Make/Model/Serial Number";
            Mnemonic = "MMS";

            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #region Override Methods
        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }

        public override void Test()
        {
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.InfoItemCountAllMandatory(this, 3));

            // The item tests use positions 0 to 2, so they are skipped on a wrong count; the count
            // failure is already in Results.
            if (!ProperShape) return;

            TestInfoItems();
        }
        #endregion

        /// <summary>
        /// Private, so unlike the other fields here a derived class cannot override it. Positions
        /// map to 0 make, 1 model, 2 serial.
        /// </summary>
        private void RefineInfoItems()
        {
            int iiIndex;
            // Only the first subfield is refined, and any further subfields keep their raw items.
            SubField sf = SubFieldUtilities.GetSubFieldAt(this, 0);

            iiIndex = 0;
            if (SubFieldUtilities.InfoItemTagPresent(sf, iiIndex))
            {
                sf.InformationItems[iiIndex] = new Tagged.InformationItem((InformationItem)sf.InformationItems[iiIndex], new Info_XX_904_MAK_2011(RecordType));
            }

            iiIndex = 1;
            if (SubFieldUtilities.InfoItemTagPresent(sf, iiIndex))
            {
                sf.InformationItems[iiIndex] = new Tagged.InformationItem((InformationItem)sf.InformationItems[iiIndex], new Info_XX_904_MOD_2011(RecordType));
            }

            iiIndex = 2;
            if (SubFieldUtilities.InfoItemTagPresent(sf, iiIndex))
            {
                sf.InformationItems[iiIndex] = new Tagged.InformationItem((InformationItem)sf.InformationItems[iiIndex], new Info_XX_904_SER_2011(RecordType));
            }
        }
    }
}
