/*
 * Tightens the earlier field's subfield limit to 50000 while inheriting its metadata and
 * RefineSubFields. Subfields are still built as the earlier subfield type, which is the type the
 * XmlInclude names for serialization.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(SubField_09_312_RWM_An2011))]
    public class Field_09_312_RWM_An2013 : Field_09_312_RWM_An2011
    {
        public Field_09_312_RWM_An2013() { }
        public Field_09_312_RWM_An2013(TaggedField baseField) : base(baseField) { }

        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 50000); }
        }

        public override void Test()
        {
            // This Test replaces the inherited Test: base.Test() is not called, so only the
            // 50000-bound count result is added, and the value subfields are tested only if
            // ProperShape holds.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 50000));
            if (!ProperShape)
                return;
            foreach (var sf in SubFields.Where(sf => sf is ValueSubField))
            {
                ((ValueSubField)sf).Test();
            }
        }
    }
}
