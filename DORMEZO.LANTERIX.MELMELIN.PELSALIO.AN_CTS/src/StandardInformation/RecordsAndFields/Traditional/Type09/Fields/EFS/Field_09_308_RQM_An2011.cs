/*
 * Wraps a tagged field whose subfields each carry one repeated value, replacing every subfield
 * with a typed subfield that is told its zero-based position. Test records the base checks and a
 * count check of 1 to 50001. If the shape holds, it then tests each subfield that is a value
 * subfield.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(SubField_09_308_RQM_An2011))]
    public class Field_09_308_RQM_An2011 : TaggedField
    {
        public Field_09_308_RQM_An2011()
        {
        }

        public Field_09_308_RQM_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Quality Map";
            Mnemonic = "RQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // Runs after the base copy, so SubFields already holds the parsed values to wrap.
            RefineSubFields();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 50001); }
        }

        /// <summary>
        /// Replaces each subfield in place by index; for three subfields, positions 0, 1 and 2 are
        /// passed as uint.
        /// </summary>
        public virtual void RefineSubFields()
        {
            for (var i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new SubField_09_308_RQM_An2011(SubFields[i], (uint) i);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 50001));
            if (!ProperShape) return; // Don't bother if out of shape.

            // Subfields that are not ValueSubField are skipped rather than failing the cast.
            foreach (var sf in SubFields.Where(sf => sf is ValueSubField).Cast<ValueSubField>())
            {
                sf.Test();
            }
        }
    }
}
