/*
 * Checks a field of 1 to 3 repeating-value subfields. The constructor converts each subfield into
 * a ValueSubField that knows its index and the SMT description. Test runs the base checks and the
 * count check, then tests each ValueSubField only when ProperShape holds.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(ValueSubField))]
    [XmlInclude(typeof (Info_10_040_SMT_2013))]
    public class Field_10_040_An2011
        : TaggedField
    {
        #region Properties
        #region Other

        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 3); }
        }

        #endregion Other
        #endregion Properties

        #region Construction

        public Field_10_040_An2011() : base()
        {
        }

        public Field_10_040_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "RALSAVIA SMT Code";
            Mnemonic = "SMT";
            CondCode = Library_AN.Enumerations.eCondition.Optional;
            Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingValues;

            RefineSubFields();
        }

        /// <summary>
        /// This method is public virtual and is called from the base-field constructor, so a
        /// subclass override replaces the binding during construction.
        /// </summary>
        public virtual void RefineSubFields()
        {
            var subFieldCount = SubFields.Count;
            // The count is read once. Replacing subfields in place does not change it, so every
            // index from 0 upward gets converted.
            for (int subFieldIndex = 0; subFieldIndex < subFieldCount; subFieldIndex++)
            {
                SubFields[subFieldIndex] =
                    new ValueSubField(SubFields[subFieldIndex], (uint) subFieldIndex, new Info_10_040_SMT_2011());
            }
        }

        #endregion Construction

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 3));
            if (!ProperShape) return;

            // Only subfields that are ValueSubField instances are tested. Any others are passed
            // over by the filter.
            var valueSubFields = (from sf in SubFields where sf is ValueSubField select sf as ValueSubField).ToList();
            foreach (var valueSubField in valueSubFields)
                valueSubField.Test();
        }
    }
}
