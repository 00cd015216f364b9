/*
 * Checks a field of repeating single-value subfields after it has been parsed. The constructor
 * copies a generic tagged field, marks it Mandatory and, only if the field is already properly
 * shaped, turns each subfield into an indexed ValueSubField. Test logs whether there are 1 to 99
 * subfields, then tests each ValueSubField when the shape holds.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields
{
    /// <summary>
    /// 4.3.2.2	Type-10 Record Cross-Reference Field (Type-12.990)
    /// </summary>
    [XmlInclude(typeof(Info_12_990_T10C_2013))]
    public class Field_12_990_T10C_An2013 : TaggedField
    {
        #region Lambda-Functions

        /// <summary>
        /// Subfield has right amount of info items.
        /// </summary>
        static Func<SubField, bool> subFieldHasRightAmountOfInfoItems = sf => sf.InformationItems.Count == 1;

        #endregion

        /// <summary>
        /// Parameterless constructor as needed by XmlSerializer. It sets no properties and converts
        /// no subfields.
        /// </summary>
        public Field_12_990_T10C_An2013()
        {
        }

        public Field_12_990_T10C_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Type-10 Record Cross Reference";
            base.Mnemonic = "T10C";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            // RefineSubfields is virtual and called here, so a derived override runs before that
            // derived class's constructor body.
            RefineSubfields();
        }

        /// <summary>
        /// 4.3.2.2.3.4 Field T10C-  Proper Shape Error – (PS1000 error)
        //Field T10C has 1 to 99 subfields, each subfield containing exactly 1 information item; 
        //must use same values for each information item in each subfield.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // The shape rule is delegated with a range of 1 to 99 subfields.
                return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 99);
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 99));

            if (!ProperShape)
            {
                return;
            }

            // Only subfields converted to ValueSubField are tested, and the filter makes the cast
            // in the loop succeed. If the field was improperly shaped at construction, none were
            // converted, so none are tested here.
            foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
            {
                sf.Test();
            }
        }

        /// <summary>
        /// Leaves the subfields untouched when the shape is wrong. Otherwise each one is replaced
        /// by a ValueSubField carrying its zero-based index. For example, three subfields become
        /// indexes 0, 1 and 2, each with its own description object.
        /// </summary>
        protected virtual void RefineSubfields()
        {
            if (!ProperShape)
            {
                return;
            }

            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_12_990_T10C_2013());
            }
        }
    }
}
