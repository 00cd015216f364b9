/*
 * Checks one field of a tagged record. The constructor copies an existing TaggedField, marks it
 * mandatory with repeating values, and wraps each subfield in a ValueSubField tied to the 2011 FGP
 * descriptor. Test adds the base results and a result for a count of 1 to 6 subfields. Only when
 * the shape holds does it let each wrapped subfield test itself.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Linq;
using System.Xml.Serialization;
using value = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields
{
    /// <summary>
    /// Friction Ridge Generalized Position
    /// </summary>    
    [XmlInclude(typeof(Info_13_013_FGP_2011))]
    public class Field_13_013_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it does not call RefineSubFields, so
        /// subfields stay as they are.
        /// </summary>
        public Field_13_013_An2011() { }

        public Field_13_013_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge Generalized Position";
            Mnemonic = "FGP";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // RefineSubFields is virtual, so a derived class's override runs here, before that
            // class's own constructor body.
            RefineSubFields();
        }

        #region TraditionalField Members
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 6);
            }
        }
        #endregion

        public virtual void RefineSubFields()
        {
            // The loop index becomes the subfield's position, so the first subfield gets 0. The
            // cast to uint cannot go negative because index starts at zero.
            for (int index = 0; index < SubFields.Count; index++)
                SubFields[index] = new ValueSubField(SubFields[index], (uint)index, new Info_13_013_FGP_2011());
        }
        
        public override void Test()
        {
            base.Test();

            //Test the subfield count is within range
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 6));

            //if the field shape is wrong do not test the info items
            if (!ProperShape)
                return;

            // The type filter skips any subfield that is not a ValueSubField, so the cast in the
            // foreach cannot fail.
            foreach (ValueSubField subField in SubFields.Where(sf => sf is ValueSubField))
                subField.Test();
        }
    }    
}
