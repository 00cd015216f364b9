/*
 * Models a Type-9 tagged field with the mnemonic REF, in which each repeating subfield carries
 * three information items. Construction from a generic TaggedField fills in the description,
 * structure and a Dependent condition, then calls RefineInfoItems to give positions 0, 1 and 2
 * their CLX, CLY and CLT descriptions. Test runs the inherited checks, records a subfield count
 * check of 1 to 999, and checks for three mandatory items per subfield. It continues to
 * TestInfoItems only when ProperShape is true.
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
    /// Extended Feature Set Ridge Edge Features
    /// 
    /// Mandatory field: Yes
    /// EBTS 2011 - Distribution F-Update: NA (New field)
    /// EBTS 7.0.001 Section Reference: 3.2.43
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_343_CLX_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_343_CLY_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_343_CLT_2011))]
    public class Field_09_343_REF_An2011 : TaggedField
    {
        /// <summary>
        /// Creates a bare instance without description or refinement. XmlSerializer, used through
        /// the XmlInclude attributes, requires this public parameterless constructor.
        /// </summary>
        public Field_09_343_REF_An2011() { }
        public Field_09_343_REF_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Ridge Edge Features";
            Mnemonic = "REF";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Dependent;
            // Is called after base(baseField) and the setters, so it acts on the subfields taken
            // from the base field.
            RefineInfoItems();
        }

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // Requires 1 to 999 subfields with exactly three items each. An empty field, with
                // 0 subfields, is false.
                return this.SubFields.Count >= 1 && SubFields.Count <= 999 && SubFields.ToList().All(sf => sf.InformationItems.Count == 3);
            }
        }
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            this.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));

            // Treats all three items as mandatory in every subfield, in line with ProperShape.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            if (!ProperShape)
            {
                return;
            }
            this.TestInfoItems();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Walks a snapshot of the subfields and, for each of positions 0 to 2 where a tag is
        /// reported, replaces the item with one built from it and that position's description.
        /// </summary>
        private void RefineInfoItems()
        {
            // Make copy to avoid (un-)intentional behavior if objects are add/removed.
            foreach (SubField sub in SubFields.ToList())
            {
                // CLX
                if (SubFieldUtilities.InfoItemTagPresent(sub, 0))
                {
                    sub.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[0], new Info_09_343_CLX_2011());
                }
                // CLY
                if (SubFieldUtilities.InfoItemTagPresent(sub, 1))
                {
                    sub.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[1], new Info_09_343_CLY_2011());
                }
                // CLT
                if (SubFieldUtilities.InfoItemTagPresent(sub, 2))
                {
                    // Leaves the item untouched when no tag is reported at position 2, so it keeps
                    // its generic type.
                    sub.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[2], new Info_09_343_CLT_2011());

                }
            }
        }

        #endregion
    }
}
