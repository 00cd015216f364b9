/*
 * Wraps a parsed tagged field as the core position field (mnemonic CRP), whose subfields each hold
 * a single repeating value. The constructor replaces every subfield with a ValueSubField that
 * carries the CRP description and its zero-based position. Test records a count check, then tests
 * each such subfield, but only when the field passes the shared repeating-values shape check.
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
    [XmlInclude(typeof(Info_09_008_CRP_2007))]
    [XmlInclude(typeof(ValueSubField))]
    public class Field_09_008_An2007 : LegacyField
    {
        #region Constructor(s)
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Field_09_008_An2007()
        {
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="baseField">The copy as a foundation.</param>
        public Field_09_008_An2007(TaggedField baseField)
            : base(baseField, "CRP")
        {
            ContentDescription = "Core position";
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
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            // The count result is already recorded when this returns, so an ill-shaped field still
            // reports it.
            if (!ProperShape) { return; }

            //crp.01-05 iff cnt >= 1
            foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
            {
                // Only subfields that are ValueSubField reach this point. The Where filter keeps
                // the loop's implicit cast from throwing on any other kind of subfield.
                sf.Test();
            }
        }

        /// <summary>
        /// Because this method is virtual and is called from the constructor, an override runs
        /// before the deriving class's own constructor body. Position i is stored as the subfield's
        /// index, so the first subfield gets 0.
        /// </summary>
        protected virtual void RefineSubfields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_09_008_CRP_2007());
            }
        }
    }
}
