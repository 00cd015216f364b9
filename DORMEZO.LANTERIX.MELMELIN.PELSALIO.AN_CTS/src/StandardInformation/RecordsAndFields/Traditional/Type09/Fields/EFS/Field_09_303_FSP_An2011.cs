using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    ///     The Field_09_303_FSP_An2011 object is
    ///     used to represent the following PELSALIO File Format
    ///     (NFF) element: 9.303  Feature Set Profile Record ID: 9.303, FSP
    /// </summary>
    [XmlInclude(typeof (Info_09_303_FSP_2011))]
    public class Field_09_303_FSP_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        ///     Parameterless constructor.
        /// </summary>
        public Field_09_303_FSP_An2011() {}

        /// <summary>
        ///     Constructor which specifies a base field on which to build.
        /// </summary>
        /// <param name="baseField">Base field which is to be refined.</param>
        public Field_09_303_FSP_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Feature Set Profile";
            Mnemonic = "FSP";
            // Group structure: each subfield holds a single repeating value rather than positional
            // items.
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            // Subfields are rewrapped here so that Test can find them as ValueSubField.
            RefineSubFields();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///     If this field is properly shaped with regard to having the
        ///     correct number of Information Items per Sub Field.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Proper shape means between 1 and 9 subfields, each holding one repeating value.
                return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(
                    this, 1, 9);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        ///     Refines subfields of this field.
        /// </summary>
        public virtual void RefineSubFields()
        {
            // Each subfield is replaced in place, and its position is passed as its index,
            // starting at 0.
            for (var i = 0; i < SubFields.Count; i++)
            {
                // Every subfield gets the same FSP value set, so all repeats are checked against
                // one list.
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_09_303_FSP_2011());
            }
        }

        /// <summary>
        ///     Test that this field conforms to all known criteria and
        ///     thresholds for this NFF file type.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // The range result is added before the shape check, so a count outside 1 to 9 is still
            // reported.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1,9));

            if (!ProperShape) return;

            // Only subfields wrapped as ValueSubField are tested; anything else is skipped by the
            // type filter rather than throwing.
            SubFields.Where(sf => sf is ValueSubField).Cast<ValueSubField>().ToList().ForEach(vSf => vSf.Test());
        }

        #endregion Methods
    }
}
