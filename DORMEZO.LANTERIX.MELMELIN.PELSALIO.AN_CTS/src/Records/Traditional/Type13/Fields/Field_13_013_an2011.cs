/*
 * Treats each subfield of a tagged field as one repeating value. The copy constructor sets
 * metadata and wraps every subfield as a ValueSubField carrying its index and a value description.
 * Shape and count checks share the bounds of 1 to 6 subfields. Test runs each value's own test
 * only when the shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    [XmlInclude(typeof(Info_13_013_FGP_2011))]
    public class Field_13_013_An2011 : TaggedField
    {
        public Field_13_013_An2011()
        {
        }

        public Field_13_013_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge Generalized Position";
            Mnemonic = "FGP";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // RefineSubFields is virtual, so when a derived class is constructed its override runs
            // here, before the derived constructor body.
            RefineSubFields();
        }

        public override bool ProperShape
        {
            get
            {
                return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 6);
            }
        }

        public virtual void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                // Every subfield is replaced, tagged or not; the third subfield, for example, gets
                // index 2.
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_13_013_FGP_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 6));
            if (!ProperShape)
                return;
            foreach (ValueSubField vsf in SubFields.Where(sf => sf is ValueSubField))
            {
                vsf.Test();
            }
        }
    }
}
