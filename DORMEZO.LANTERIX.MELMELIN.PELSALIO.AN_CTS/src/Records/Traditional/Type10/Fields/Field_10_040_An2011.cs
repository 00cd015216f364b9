/*
 * Turns each subfield of an SMT code field into an indexed value subfield, and checks the count.
 * The copy constructor sets the metadata and calls the virtual RefineSubFields, which in the
 * An2013 subclass is overridden to attach the 2013 description. Test records a one-to-three
 * subfield-count result and tests each value subfield when the shape holds.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    // ReSharper disable ClassNeverInstantiated.Global
    // ReSharper disable InconsistentNaming
    [XmlInclude(typeof(ValueSubField))]
    [XmlInclude(typeof(Info_10_040_SMT_2013))]
    // ReSharper restore InconsistentNaming
    // ReSharper restore ClassNeverInstantiated.Global
    public class Field_10_040_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; no subfields are wrapped.
        /// </summary>
        public Field_10_040_An2011()
        {
        }

        public Field_10_040_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "RALSAVIA SMT Code";
            Mnemonic = "SMT";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // A virtual call from the constructor, so an An2013 instance runs its override here.
            RefineSubFields();
        }

        /// <summary>
        /// True for one to three subfields in repeating-values form; four subfields give false.
        /// </summary>
        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 3); }
        }

        /// <summary>
        /// Unlike the 026 field, this wraps every subfield without checking ProperShape first. For
        /// example, four subfields become value subfields with indices 0 to 3.
        /// </summary>
        public virtual void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_10_040_SMT_2011());
            }
        }


        public override void Test()
        {
            base.Test();

            // Test Assertion I.1
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 3));

            // The count result above is kept, and only the per-value tests are skipped for a bad
            // shape.
            if (!ProperShape)
                return;

            foreach (ValueSubField vsf in SubFields.Where(sf => sf is ValueSubField))
            {
                vsf.Test();
            }

        }
    }

    // ReSharper disable InconsistentNaming
    // ReSharper disable ClassNeverInstantiated.Global
    [XmlInclude(typeof(ValueSubField))]
    [XmlInclude(typeof(Info_10_040_SMT_2013))]
    // ReSharper restore ClassNeverInstantiated.Global
    // ReSharper restore InconsistentNaming
    public class Field_10_040_An2013 : Field_10_040_An2011
    {
        public Field_10_040_An2013()
        {
        }

        public Field_10_040_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// Same loop as the base method; only the description type changes to SMT_2013.
        /// </summary>
        public override void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_10_040_SMT_2013());
            }
        }
    }
}
