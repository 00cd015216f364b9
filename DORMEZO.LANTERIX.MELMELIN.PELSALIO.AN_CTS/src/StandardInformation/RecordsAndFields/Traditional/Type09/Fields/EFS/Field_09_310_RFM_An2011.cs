/*
 * Wraps a tagged field whose subfields each carry one repeated value, replacing every subfield
 * with a typed subfield that is told its zero-based position. Test records the base checks and a
 * 1-to-50001 count check. If the shape holds, it then tests each subfield that is a value
 * subfield.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof (SubField_09_310_RFM_An2011))]
    public class Field_09_310_RFM_An2011 : TaggedField
    {
        public Field_09_310_RFM_An2011()
        {
        }

        public Field_09_310_RFM_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Flow Map";
            Mnemonic = "RFM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // Must run after the base copy so there are subfields to wrap; an empty field leaves
            // the loop doing nothing.
            RefineSubFields();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 50001); }
        }

        public virtual void RefineSubFields()
        {
            for (var i = 0; i < SubFields.Count; i++)
            {
                // The index is cast to uint; i starts at 0, so the cast never sees a negative
                // value.
                SubFields[i] = new SubField_09_310_RFM_An2011(SubFields[i], (uint) i);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 50001));
            if (!ProperShape) return; // Don't bother if out of shape.

            foreach (var sf in SubFields.Where(sf => sf is ValueSubField).Cast<ValueSubField>())
            {
                sf.Test();
            }
        }

    }
}
