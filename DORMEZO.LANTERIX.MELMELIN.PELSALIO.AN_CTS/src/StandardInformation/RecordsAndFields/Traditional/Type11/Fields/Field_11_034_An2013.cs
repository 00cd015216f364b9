/*
 * Models and checks a Type-11 field made of repeating single values. The converting constructor
 * sets its description and dependent condition, then replaces every subfield with a value subfield
 * carrying its zero-based index and the VCI description. Test checks the subfield count and, only
 * when the shape holds, tests each value subfield in turn.
 */
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using CTS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [XmlInclude(typeof(Info_11_034_VCI_2013))]
    public class Field_11_034_An2013 : TaggedField
    {
        public Field_11_034_An2013()
        {
        }

        public Field_11_034_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Vocal Segment Collision Identifier";
            Mnemonic = "VCI";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            RefineSubFields();
        }

        public override bool ProperShape
        {
            // Shape allows 1 to 600000 repeating values, the same bounds the count test uses.
            get { return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 600000); }
        }

        public virtual void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; ++i)
            {
                // Index i is zero-based, so the first value gets 0.
                SubFields[i] = new CTS.ValueSubField(SubFields[i], (uint)i, new Info_11_034_VCI_2013());
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            if (!ProperShape) return;

            // The type filter skips any subfield not wrapped by RefineSubFields, as in a field
            // built with the parameterless constructor.
            foreach (CTS.ValueSubField sf in SubFields.Where(sf => sf is CTS.ValueSubField))
                sf.Test();
        }
    }
}
