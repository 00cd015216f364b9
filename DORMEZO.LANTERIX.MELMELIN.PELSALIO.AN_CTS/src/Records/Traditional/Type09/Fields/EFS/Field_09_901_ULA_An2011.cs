/*
 * Wraps a tagged Type-9 field in a typed form that can check its own layout and values. The
 * constructor copies the base field through the parent class, sets its description, mnemonic,
 * optional condition and repeating-values structure, and then swaps every subfield for a typed
 * subfield. Test runs the parent checks and a subfield-count check. It stops before the
 * per-subfield checks if the layout is wrong, so value checks never run on a badly shaped field.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    using System.Linq;
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.Classes.Traditional.TraditionalCts;
    using AN_CTS.Enumerations;
    using AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
    using AN_CTS.Tests;
    using Library.Classes;
    using Library.Enumerations;

    [XmlInclude(typeof(SubField_09_901_ULA_An2011))]
    public class Field_09_901_ULA_An2011 : TaggedField
    {
        /// <summary>
        /// Kept without parameters so XmlSerializer can build the object; it leaves the metadata
        /// unset.
        /// </summary>
        public Field_09_901_ULA_An2011()
        {
        }

        public Field_09_901_ULA_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Universal Latent Annotation";
            Mnemonic = "ULA";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // This must run after base(baseField) has filled SubFields, or there would be nothing
            // to convert.
            RefineSubFields();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1); }
        }

        public virtual void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                // Replaces each entry in place with a typed subfield, passing its zero-based
                // position as an uint, so the list order is kept.
                SubFields[i] = new SubField_09_901_ULA_An2011(SubFields[i], (uint) i);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            // If the shape check fails, the count result is still recorded but no subfield values
            // are tested.
            if (ProperShape == false) return;
            // The filter skips any entry that is not a ValueSubField, so the cast in the foreach
            // cannot fail on those entries.
            foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField)) sf.Test();
        }
    }
}
