/*
 * Models a Type-9 tagged field with the mnemonic CLD, in which each repeating subfield carries
 * five information items. Construction from a generic TaggedField sets the description, the
 * repeating-set structure and a Dependent condition, then calls RefineInfoItems. That method
 * replaces each tagged item with one typed for its position: X1D, Y1D, X2D, Y2D and TPD for
 * positions 0 to 4. Test records the inherited results and a subfield count check of 1 to 999,
 * checks for five mandatory items in each subfield, and calls TestInfoItems only when ProperShape
 * holds.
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
    /// Extended Feature Set Creases and Linear Discontinuities
    /// 
    /// Mandatory field: Yes
    /// EBTS 2011 - Distribution F-Update: NA (New field)
    /// EBTS 7.0.001 Section Reference: 3.2.42
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_342_X2D_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_342_Y1D_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_342_X1D_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_342_Y2D_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_342_TPD_2011))]
    public class Field_09_342_CLD_An2011 : TaggedField
    {
        /// <summary>
        /// Builds an empty instance with no description or refinement, the form XmlSerializer needs
        /// when it reads the types named in the XmlInclude attributes.
        /// </summary>
        public Field_09_342_CLD_An2011() { }
        public Field_09_342_CLD_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Creases and Linear Discontinuities";
            Mnemonic = "CLD";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Dependent;
            // Must stay after base(baseField), because the base constructor supplies the subfields
            // that this method rewrites.
            RefineInfoItems();
        }

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // True only when the subfield count is 1 to 999 and each subfield has exactly five
                // items. For example, 1000 subfields fail even if every one of them has five
                // items.
                return SubFields.Count >= 1 && SubFields.Count <= 999 && SubFields.ToList().All(sf => sf.InformationItems.Count == 5);
            }
        }

        #endregion 

        #region Methods

        public override void Test()
        {
            base.Test();

            this.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));

            // Checks five mandatory items per subfield, the same number that ProperShape uses.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);

            // Keeps TestInfoItems away from fields with missing or extra items. A subfield with
            // four items stops testing here.
            if (!ProperShape)
            {
                return;
            }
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
                // Wraps each position only when a tag is reported there. The new InformationItem
                // combines the old item with the description for that index and replaces it in
                // place.
                if (SubFieldUtilities.InfoItemTagPresent(sub, 0))
                {
                    sub.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[0], new Info_09_342_X1D_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 1))
                {
                    sub.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[1], new Info_09_342_Y1D_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 2))
                {
                    sub.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[2], new Info_09_342_X2D_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 3))
                {
                    sub.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[3], new Info_09_342_Y2D_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 4))
                {
                    // Position 4 is the last slot and receives the TPD description, so it is
                    // refined only in subfields that reach five items with a tag there.
                    sub.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[4], new Info_09_342_TPD_2011());
                }
            }
        }

        #endregion
    }
}
