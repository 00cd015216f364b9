/*
 * Wraps a tagged delta position field so that each subfield is converted into a ValueSubField that
 * carries an Info_09_009_DLT_2007 description and its zero-based index. The conversion happens
 * once, in the tagged constructor, after the content description, condition and structure are set.
 * Test first runs the base checks and adds a result for having one or more subfields. If the shape
 * check passes, it then lets each converted subfield test its own value.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    /// <summary>
    ///     --09.009 Delta(s) Position--
    /// </summary>
    [XmlInclude(typeof(Info_09_009_DLT_2007))]
    [XmlInclude(typeof(ValueSubField))]
    public class Field_09_009_An2007 : LegacyField
    {
        /// <summary>
        ///     Empty constructor
        /// </summary>
		public Field_09_009_An2007()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="baseField"></param>
        public Field_09_009_An2007(TaggedField baseField)
            : base(baseField, "DLT")
        {
            ContentDescription = "Delta(s) position";
            // The field is optional, so the checks in Test concern only the shape and values of a
            // delta position that has been supplied.
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            // Must run before Test, which skips any subfield that is not yet a ValueSubField;
            // subfields are never refined when the field is built with the empty constructor. For
            // four subfields, the indexes given are 0 to 3.
            RefineSubfields();
        }

        /// <summary>
        /// Delegates to the shared repeating-values shape check with 1 as its argument; a false
        /// result blocks only the per-value tests.
        /// </summary>
        public override bool ProperShape =>
            FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1);

        /// <summary>
        ///     Refine(cast) the SubFields to ValueSubFields
        /// </summary>
        protected virtual void RefineSubfields()
        {
            // convert to ValueSubFields
            for (int i = 0; i < SubFields.Count; i++)
                SubFields[i] =
                    new ValueSubField(SubFields[i], (uint)i, new Info_09_009_DLT_2007());
        }        
        
        public override void Test()
        {
            base.Test();


            // This count result is recorded whether or not the shape check below passes.
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Leaving here means the field holds only base and count results, with no value
            // results on its subfields.
            if (!ProperShape) return;

            // test the value subfields
            var valueSubFlds = SubFields.Where<SubField>(sf => sf is ValueSubField).ToList();
            // The filter guarantees a ValueSubField for each element, so the foreach cast cannot
            // fail; each one adds its results to itself.
            foreach (ValueSubField sf in valueSubFlds)
                sf.Test();
        }
    }
}
