/*
 * Turns a generic tagged field into the Type-10 field with mnemonic 3DF, made of 1 to 88 subfields
 * of five items each. ProperShape enforces both counts. RefineInfoItems replaces every subfield's
 * five items with typed FPT, FPC, HCX, HCY and HCZ items. Test refines again, records the count
 * checks, and runs TestInfoItems only for a proper shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(FPT))]
    [System.Xml.Serialization.XmlInclude(typeof(FPC))]
    [System.Xml.Serialization.XmlInclude(typeof(HCX))]
    [System.Xml.Serialization.XmlInclude(typeof(HCY))]
    [System.Xml.Serialization.XmlInclude(typeof(HCZ))]
    public class Field_10_032 : TaggedField
    {
        #region Constructors

        public Field_10_032()
        {
        }

        public Field_10_032(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "3D Feature Points";
            Mnemonic = "3DF";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // Example: 89 subfields fail here before any item is counted, and 3 subfields
                // where the second holds 4 items fail in the loop below.
                if (!(SubFields.Count >= 1 && SubFields.Count <= 88))
                {
                    return false;
                }

                foreach (SubField currentSubField in SubFields)
                {
                    int infoItemCount = currentSubField.InformationItems.Count;
                    // Exactly five items per subfield, matching the five fixed slots that
                    // RefineInfoItems writes.
                    if (infoItemCount != 5)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        #endregion Properties

        #region Methods

        private void RefineInfoItems()
        {
            // The guard keeps the fixed indexes 0 to 4 in range for every subfield.
            if (!ProperShape)
                return;

            foreach (SubField currentSubField in SubFields)
            {
                currentSubField.InformationItems[0] = new FPT(currentSubField.InformationItems[0]);
                currentSubField.InformationItems[1] = new FPC(currentSubField.InformationItems[1]);
                currentSubField.InformationItems[2] = new HCX(currentSubField.InformationItems[2]);
                currentSubField.InformationItems[3] = new HCY(currentSubField.InformationItems[3]);
                currentSubField.InformationItems[4] = new HCZ(currentSubField.InformationItems[4]);
            }
        }

        public override void Test()
        {
            // Refinement runs again before testing; if the shape is still wrong it does nothing,
            // and the item tests below are skipped as well.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 88));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 5);

            if (!ProperShape)
                return;

            TestInfoItems();
        }

        #endregion
    }
}
