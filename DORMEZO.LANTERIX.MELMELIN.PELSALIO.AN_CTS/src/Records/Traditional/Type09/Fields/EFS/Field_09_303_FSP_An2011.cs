/*
 * Adapts a generic tagged field into a dependent field whose subfields each carry one repeating
 * value. The constructor replaces every subfield with a ValueSubField that knows its position and
 * value description. Shape and count checks both use a range of 1 to 9 subfields. Each converted
 * subfield is then tested on its own.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof (Info_09_303_FSP_2011))]
    public class Field_09_303_FSP_An2011 : TaggedField
    {
        public Field_09_303_FSP_An2011()
            : base()
        {
        }

        public Field_09_303_FSP_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Feature Set Profile";
            Mnemonic = "FSP";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            // RefineSubFields is virtual, so a derived class's override runs here even though the
            // derived constructor body has not run yet.
            RefineSubFields();
        }

        public override bool ProperShape
        {
            get { return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 9); }
        }

        public virtual void RefineSubFields()
        {
            // The loop index becomes the subfield's position as a uint; for example, the third
            // subfield gets 2.
            for (int k = 0; k < SubFields.Count; k++)
                SubFields[k] = new ValueSubField(SubFields[k], (uint) k, new Info_09_303_FSP_2011());
        }

        public override void Test()
        {
            base.Test();
            // The count result is recorded even when the shape check below stops further testing.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));

            if (!ProperShape)
                return;

            // Filtering by type tests only the subfields that were converted to ValueSubField. Any
            // others are skipped rather than causing a cast failure.
            List<ValueSubField> subs = SubFields.Where(sf => sf is ValueSubField).Cast<ValueSubField>().ToList();
            foreach (ValueSubField sub in subs)
                sub.Test();
        }
    }
}
