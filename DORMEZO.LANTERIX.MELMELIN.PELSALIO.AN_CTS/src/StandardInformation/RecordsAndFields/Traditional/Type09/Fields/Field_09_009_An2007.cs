/*
 * Wraps a parsed tagged field as the delta position field (mnemonic DLT), with one value per
 * subfield and as many subfields as are present. Construction turns each subfield into a
 * ValueSubField carrying the DLT description. Test adds an at-least-one count result, then stops
 * unless the repeating-values shape check passes; otherwise it tests each value subfield.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields
{
    [XmlInclude(typeof(Info_09_009_DLT_2007))]
    [XmlInclude(typeof(ValueSubField))]
    public class Field_09_009_An2007 : LegacyField
    {
        #region Constructor(s)
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Field_09_009_An2007()
        {
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="baseField">The copy as a foundation.</param>
        public Field_09_009_An2007(TaggedField baseField)
            : base(baseField, "DLT")
        {
            ContentDescription = "Delta(s) position";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            RefineSubfields();
        }
        #endregion

        // SubField bound item tests here
        public override bool ProperShape
        {
            get
            {
                return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1);
            }
        }

        public override void Test()
        {
            base.Test();
            // This is added before the shape gate, so it appears even when the subfield tests are
            // skipped.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            if (!ProperShape) { return; }

            // The Where clause lets the typed foreach cast only those subfields that really are
            // ValueSubField.
            foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
            {
                sf.Test();
            }
        }

        protected virtual void RefineSubfields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                // Each subfield is rebuilt in place from its parsed form, with its zero-based
                // position cast to uint. For example, the third subfield gets 2.
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_09_009_DLT_2007());
            }
        }
    }
}
