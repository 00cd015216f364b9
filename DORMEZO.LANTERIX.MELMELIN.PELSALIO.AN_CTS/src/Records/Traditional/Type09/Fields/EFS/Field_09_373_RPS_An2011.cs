/*
 * Checks an optional field whose subfields are single values, each of which can test itself. The
 * copying constructor sets the metadata and then wraps every subfield in a
 * SubField_09_373_RPS_An2011 that carries its index. Test runs the base checks and records the
 * count result. If the shape helper accepts the field, Test asks each value subfield to test
 * itself.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(SubField_09_373_RPS_An2011))]
    public class Field_09_373_RPS_An2011 : TaggedField
    {
        public Field_09_373_RPS_An2011() { }

        public Field_09_373_RPS_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Path Segments";
            Mnemonic = "RPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            RefineSubFields();
        }

        #region IValidation Members

        public override bool ProperShape
        {
            // The shape rule is left to the shared helper, which is given a minimum of 1.
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1); }
        }
        #endregion

        /// <summary>
        /// In order to test subfield, we need to deconstruct the subfields into objects that know their validation rules.
        ///  Right now, it is assumed that there is only one possible format type in the definition.
        /// </summary>
        public virtual void RefineSubFields()
        {
            // Subfields are replaced in place, so their order is kept and each wrapper gets its
            // position, starting at 0.
            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new SubField_09_373_RPS_An2011(SubFields[i], (uint)i);
            }
        }

        #region ICheck Members

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            if (!ProperShape)
                return;

            // Only subfields that are ValueSubField instances are tested. Any other subfield type
            // in the list is skipped without a result.
            foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
                sf.Test();
        }

        #endregion
    }
}
