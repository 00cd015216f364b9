/*
 * Models the finger position field, which is mandatory and holds one or more subfields of
 * repeating values. The constructor rewraps every subfield as a value subfield carrying the finger
 * position description. Test then runs the field-level checks, and if the shape is right it runs
 * each value subfield's own checks.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields
{
    using System.Linq;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using ValueSubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueSubField;

    /// <summary>
    /// Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    [XmlInclude(typeof(ValueSubField))]
    [XmlInclude(typeof(Info_09_006_FGP_2007))]
    public class Field_09_006_An2007 : LegacyField
    {
        public Field_09_006_An2007()
        {
        }

        public Field_09_006_An2007(TaggedField baseField)
            : base(baseField, "FGP")
        {
            this.ContentDescription = "Finger position";
            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.SubFieldsRepeatingValues;
            // Refining at construction means SubFields already holds the typed wrappers before any
            // Test call.
            this.RefineSubfields();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1); }
        }

        /// <summary>
        /// Specification Dependent Testing
        /// </summary>
        public override void Test()
        {
            base.Test();
            // The count check is recorded even if the shape fails, while per-subfield tests are
            // skipped then.
            this.Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            if (ProperShape == false) { return; }
            // The type filter skips any entry that an override of RefineSubfields left unwrapped.
            foreach (ValueSubField valueSubField in this.SubFields.Where(sf => sf is ValueSubField))
            {
                valueSubField.Test();
            }
        }

        protected virtual void RefineSubfields()
        {
            for (int i = 0; i < this.SubFields.Count; i++)
            {
                // The index i becomes the subfield's position in its parent; an empty field skips
                // the loop and leaves the list unchanged.
                this.SubFields[i] = new ValueSubField(this.SubFields[i], (uint)i, new Info_09_006_FGP_2007());
            }
        }
    }
}
