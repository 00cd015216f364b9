/*
 * Wraps a tagged core position field so that each subfield becomes a ValueSubField described by
 * Info_09_008_CRP_2007. The tagged constructor sets the metadata and refines the subfields
 * straight away, giving each one its zero-based position. Test then adds the base results and a
 * result for having at least one subfield. It stops there if the field's shape is wrong, and
 * otherwise lets every ValueSubField run its own value tests.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    /// <summary>
    ///     --09.008 Core(s) Position--
    /// </summary>
    [XmlInclude(typeof(Info_09_008_CRP_2007))]
    [XmlInclude(typeof(ValueSubField))]
    public class Field_09_008_An2007 : LegacyField
    {
        /// <summary>
        ///     Empty constructor
        /// </summary>
		public Field_09_008_An2007()
        {
        }

        public Field_09_008_An2007(TaggedField baseField)
            : base(baseField, "CRP")
        {
            ContentDescription = "Core position";
            // The field is optional, so the checks in Test only judge a core position that is
            // actually present.
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            // Test relies on this step having run, since it skips any subfield that is not a
            // ValueSubField; the parameterless constructor leaves subfields unrefined. With two
            // subfields, the indexes passed are 0 and 1.
            RefineSubfields();
        }

        /// <summary>
        /// The shared repeating-values shape check is given 1 as its argument, and its answer gates
        /// the per-value tests in Test.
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
                    new ValueSubField(SubFields[i], (uint)i, new Info_09_008_CRP_2007());
        }
        
        public override void Test()
        {
            base.Test();

            // Added before the shape gate, so an empty field still gets this count result.
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // When the shape is wrong, no value tests run and only the results added above remain.
            if (!ProperShape) return;

            // test the value subfields
            var valueSubFlds = SubFields.Where<SubField>(sf => sf is ValueSubField).ToList();
            // Every element left by the filter is a ValueSubField, so this cast is always valid;
            // each one records results on itself.
            foreach (ValueSubField sf in valueSubFlds)
                sf.Test();
        }
    }
}
