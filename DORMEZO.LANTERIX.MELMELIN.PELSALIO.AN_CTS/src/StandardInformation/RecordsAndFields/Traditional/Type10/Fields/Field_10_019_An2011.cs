/*
 * Turns a tagged field into the mandatory lighting artifacts field (mnemonic LAF), built from
 * repeating single-value subfields instead of information items. The constructor replaces every
 * subfield with a ValueSubField that carries the LAF description and its index. Test checks that
 * there are 1 to 3 subfields and that the shape is right, then tests each value subfield.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using ValueSubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueSubField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof (Info_10_019_LAF_2011))]
    public class Field_10_019_An2011 : TaggedField
    {
        public Field_10_019_An2011()
        {
        }

        public Field_10_019_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "Lighting Artifacts";
            Mnemonic = "LAF";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            RefineSubFields();
        }

#region Shape Characteristics / Information Item Content

        public override bool ProperShape
        {
            get
            {
                // The shape rule uses the same range of 1 to 3 subfields as the count check in
                // Test.
                return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 3);
            }
        }

        public virtual void RefineSubFields()
        {
            // Change all SubFields to ValueSubField types. All expected to be this type.
            for (int i = 0; i < SubFields.Count; i++)
            {
                // The index is passed as uint so each wrapper knows its position; for example, the
                // third subfield gets 2.
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i,
                                                   new Info_10_019_LAF_2011());
            }
        }

        public override void Test()
        {
            // Unlike the other fields here, Test does not rerun RefineSubFields, so subfields
            // added after construction stay unwrapped.
            base.Test();

            #region Evaluate SubFields
            // The two null arguments leave any extra options of the range check unset; only the 1
            // to 3 bounds apply.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange
                                              (this, 1, 3, null, null));
            if (ProperShape == false)
                return; // No point in continuing. Shape wasn't right.
            #endregion Evaluate SubFields

            // The type filter skips any subfield that is not a ValueSubField, so those subfields
            // get no value test.
            foreach (ValueSubField vsf in SubFields.Where(sf => sf is ValueSubField))
            {
                vsf.Test();
            }

        }
#endregion Shape Characteristics / Information Item Content
    }
}
