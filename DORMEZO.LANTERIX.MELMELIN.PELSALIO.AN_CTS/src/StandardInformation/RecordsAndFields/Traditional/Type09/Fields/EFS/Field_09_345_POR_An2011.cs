/*
 * Models a Type-9 tagged field with the mnemonic POR, in which each repeating subfield carries two
 * information items. Construction from a generic TaggedField sets the description, structure and
 * an Optional condition, then calls RefineInfoItems to give positions 0 and 1 the POX and POY
 * descriptions. Test records the inherited results and a subfield count check whose upper limit of
 * 9999 is higher than for the other fields. It then checks for two mandatory items per subfield
 * and runs TestInfoItems only when ProperShape holds.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using Type09Library=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Extended Feature Set Pores
    /// 
    /// Mandatory field: No
    /// EBTS 2011 - Distribution F-Update: NA (New field)
    /// EBTS 7.0.001 Section Reference: 3.2.45
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_345_POX_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_345_POY_2011))]
    public class Field_09_345_POR_An2011 : TaggedField
    {
        /// <summary>
        /// Leaves all properties at their defaults. XmlSerializer, which the XmlInclude attributes
        /// serve, needs this public parameterless constructor.
        /// </summary>
        public Field_09_345_POR_An2011() { }
        public Field_09_345_POR_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Pores";
            Mnemonic = "POR";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Optional here, while the other fields set Dependent.
            CondCode = eCondition.Optional;
            RefineInfoItems();
        }

        #region Properties

        public override bool ProperShape
        {
            get            
            {
                // True for 1 to 9999 subfields with exactly two items each. For example, 5000
                // subfields of two items pass, and 10000 fail.
                return SubFields.Count >= 1 && SubFields.Count <= 9999 && SubFields.ToList().All(sf => sf.InformationItems.Count == 2);
            }
        }
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // The upper limit of 9999 matches the limit that ProperShape uses.
            this.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9999));

            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            if (!ProperShape)
            {
                return;
            }
            // Reached only after ProperShape confirms that each subfield has both positions.
            this.TestInfoItems();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Replace generic types with the current edition's definitions. 
        /// </summary>
        private void RefineInfoItems()
        {
            // Make copy to avoid (un-)intentional behavior if objects are add/removed.
            foreach (SubField sub in SubFields.ToList())
            {
                // Wraps each position only when a tag is reported there. The new item is built
                // from the old one and the POX or POY description and stored at the same index.
                if (SubFieldUtilities.InfoItemTagPresent(sub, 0))
                {
                    sub.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[0], new Info_09_345_POX_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 1))
                {
                    sub.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[1], new Info_09_345_POY_2011());
                }
            }
           
        }

        #endregion
    }
}
