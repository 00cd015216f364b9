/*
 * Models the ULA field as repeating value subfields, following the same pattern as the RPS field.
 * The copy constructor sets the description, mnemonic, condition code and structure, and then
 * wraps every subfield as SubField_09_901_ULA_An2011 with its zero-based position. ProperShape
 * uses the shared repeating-values check with argument 1. Test records the at-least-one-subfield
 * result and then tests each ValueSubField only when the shape holds.
 */
using System.Xml.Serialization;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    //----------------------------------------------------------------------------
    //              Information Item  INFORMATION CLASS  NBITestObjectModel
    //----------------------------------------------------------------------------
    [XmlInclude(typeof(SubField_09_901_ULA_An2011))]
    public class Field_09_901_ULA_An2011 :
        DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor for XmlSerializer. It performs no refinement.
        /// </summary>
        public Field_09_901_ULA_An2011()
        {
        }

        public Field_09_901_ULA_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Universal Latent Annotation";
            this.Mnemonic = "ULA";
            this.CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Reserved;
            this.Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingValues;
            
            // This is a virtual call from the constructor. An override in a derived class would
            // run before that class's own constructor body.
            this.RefineSubFields();
        }

        #endregion

        #region ProperShape Property

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1);
            }
        }

        #endregion

        #region RefineSubFields

        public virtual void RefineSubFields()
        {
            for (int i = 0; i < this.SubFields.Count; ++i)
            {
                // The index is cast to uint. For example, the third subfield (i = 2) is wrapped
                // with position 2.
                this.SubFields[i] = new SubField_09_901_ULA_An2011(this.SubFields[i], (uint)i);
            }
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
            base.Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Subfield tests are skipped on a badly shaped field, but the count result above is
            // kept.
            if (!this.ProperShape) return;

            // Filtering by type keeps the foreach cast from throwing on a subfield of another
            // type.
            foreach (Classes.Traditional.Tagged.ValueSubField subField in this.SubFields.Where(sf => sf is Classes.Traditional.Tagged.ValueSubField))
            {
                subField.Test();
            }
        }

        #endregion
    }
}
