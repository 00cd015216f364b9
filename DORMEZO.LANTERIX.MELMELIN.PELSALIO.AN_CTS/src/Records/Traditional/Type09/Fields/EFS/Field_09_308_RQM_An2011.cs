/*
 * Models an optional field made of repeated single values, turning each raw subfield into an
 * indexed value subfield and checking the field's count and shape. The constructor copies the
 * source field, sets its metadata and calls the virtual RefineSubFields. Test records the base and
 * count results, then tests each value subfield only if ProperShape holds.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(SubField_09_308_RQM_An2011))]
    public class Field_09_308_RQM_An2011 : TaggedField
    {
        public Field_09_308_RQM_An2011() { }

        public Field_09_308_RQM_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = @"EFS Ridge Quality Map";
            Mnemonic = @"RQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            RefineSubFields();
        }

        public override bool ProperShape
        {
            // Accepts between 1 and 50001 subfields, the same bounds that the count check in Test
            // uses.
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 50001); }
        }

        public virtual void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                // Each subfield is replaced in place and given its zero-based position; for
                // example, the third subfield receives 2.
                SubFields[i] = new SubField_09_308_RQM_An2011(SubFields[i], (uint) i);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 50001));
            if (!ProperShape)
                return;
            // Only subfields that are ValueSubField instances are tested, and any other subfield
            // is passed over.
            foreach (var sf in SubFields.Where(sf => sf is ValueSubField))
            {
                ((ValueSubField)sf).Test();
            }
        }
    }
}
