/*
 * Narrows the inherited field to at most 50000 subfields, keeping the parent constructor's
 * metadata and subfield wrapping.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof (SubField_09_310_RFM_An2011))]
    public class Field_09_310_RFM_An2013 : Field_09_310_RFM_An2011
    {
        public Field_09_310_RFM_An2013()
        {
        }

        public Field_09_310_RFM_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        public override bool ProperShape
        {
            // At 50001 subfields the parent's shape holds but this one fails.
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 50000); }
        }

        /// <summary>
        /// base.Test() is not called, so TaggedField's tests and the parent's 50001 check are not
        /// recorded; only the 50000 bound is.
        /// </summary>
        public override void Test()
        {
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 50000));
            if (!ProperShape) return; // Don't bother if out of shape.

            // The value tests run only after the shape passes, so no subfield is tested in a field
            // of 50001.
            foreach (var sf in SubFields.Where(sf => sf is ValueSubField).Cast<ValueSubField>())
            {
                sf.Test();
            }
        }
    }
}
