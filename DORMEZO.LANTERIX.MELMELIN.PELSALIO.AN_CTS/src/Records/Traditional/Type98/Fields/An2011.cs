using System.Collections.Generic;
using System.Xml.Serialization;
using Cts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DataVals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using Info = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using Lib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.Fields
{
    ///<summary>
    /// Audit Log
    ///</summary>
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type98.Info_98_900_EVT_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type98.Info_98_900_EVR_2011))]
    //Note: This value is dependent upon ANSI/ADA Standard No. 1077, which was under
    //development at the time this testing module was created.
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type98.Info_98_900_IID_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type98.Info_98_900_AGT_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type98.Info_98_900_OLD_2011))]
    public class Field_98_900_An2011 : Cts.Classes.Traditional.Tagged.TaggedField
    {
        ///<summary>
        /// Default constructor
        ///</summary>
        public Field_98_900_An2011()
        {
        }

        ///<summary>
        /// Copy constructor
        ///</summary>
        ///<param name="baseField">TaggedField to create a copy of</param>
        public Field_98_900_An2011(Cts.Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Audit Log";
            Mnemonic = "ALF";
            CondCode = Cts.Enumerations.eCondition.Optional;
            Structure = Cts.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // As with the other fields, refining on copy gives typed items at once. Test repeats
            // it for fields made with the default constructor.
            RefineInfoItems();
        }

        /// <summary>
        /// Checks if the shape of the field is what it should be for the field to conform
        /// to the CTS profile.  There may be field level errors in the field.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // A field with no subfields fails shape before any subfield is examined.
                if (SubFields.Count < 1)
                    return false;

                // Every subfield must hold exactly five items: EVT, EVR, IID, AGT and OLD. Four or
                // six items fail here, whatever the count tester in Test allows.
                foreach (Cts.Classes.Traditional.Tagged.SubField sf in SubFields)
                    if (sf.InformationItems.Count != 5)
                        return false;

                return true;
            }
        }

        #region Helper Methods

        /// <summary>
        /// Refine InfoItems to have the most specific InfoItem type possible.
        /// </summary>
        private void RefineInfoItems()
        {
            // Each of the five positions takes its own description type only when its tag is
            // present. An absent position keeps the generic item.
            foreach (Cts.Classes.Traditional.Tagged.SubField sf in SubFields)
            {
                //InfoItem #1
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[0],
                        new DataVals.FieldDescriptions.Type98.Info_98_900_EVT_2011());

                //InfoItem #2
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[1],
                        new DataVals.FieldDescriptions.Type98.Info_98_900_EVR_2011());

                //InfoItem #3
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[2],
                        new DataVals.FieldDescriptions.Type98.Info_98_900_IID_2011());

                //InfoItem #4
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[3],
                        new DataVals.FieldDescriptions.Type98.Info_98_900_AGT_2011());

                //InfoItem #5
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[4],
                        new DataVals.FieldDescriptions.Type98.Info_98_900_OLD_2011());
            }
        }
        #endregion

        public override void Test()
        {
            // Refining must come before base.Test and the count checks so they see the specific
            // types.
            RefineInfoItems();
            base.Test();

            //eFTS - ALF # At least 1 SubFields must be present
            Results.Add(Cts.Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            //eFTS - ALF # All SubFields must have 5 InfoItems
            Cts.Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(
                this,  5, new List<uint>() {2, 5}, 0);

            TestInfoItems();
        }
    }

    /// <summary>
    /// Date Format
    /// </summary>
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type98.Info_98_006_DCD_2011))]
    public class Field_98_006_An2011 : Cts.Classes.Traditional.Tagged.ValueTaggedField
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Field_98_006_An2011()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="baseField">TaggedField to create a copy of</param>
        public Field_98_006_An2011(Cts.Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// A new description object is built on every read, so changes to one returned instance
        /// never reach later reads.
        /// </summary>
        public override DataVals.ValueDescriptions ValueDescriptions
        {
            get
            {
                return new DataVals.FieldDescriptions.Type98.Info_98_006_DCD_2011();
            }
        }

        /// <summary>
        /// This field holds a single value. base.Test runs first, and the UTC date check adds its
        /// own result afterwards.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(Cts.Classes.Traditional.TraditionalCts.ValueContainerTester.TestValidUtcDate(this, ""));
        }
    }
}
