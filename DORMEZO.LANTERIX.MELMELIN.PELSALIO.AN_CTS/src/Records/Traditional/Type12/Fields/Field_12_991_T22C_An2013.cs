/*
 * Turns a generic tagged field into a list of value subfields that share one description, then
 * tests it. Subfields are retyped only when the count falls within 1 to 99.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields
{
    [XmlInclude(typeof(ValueSubField))]
    public class Field_12_991_T22C_An2013 : TaggedField
    {
        public Field_12_991_T22C_An2013() { }
        public Field_12_991_T22C_An2013(TaggedField baseField)
        : base(baseField)
        {
            ContentDescription = "Type-22 Record Cross Reference";
            Mnemonic = "T22C";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            RefineSubfields();
        }

        /// <summary>
        /// Delegates the shape rule to the shared tester with bounds 1 and 99.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 99);
            }
        }

        /// <summary>
        /// Does nothing when the shape is wrong, which leaves the generic subfields in place.
        /// Otherwise each subfield gets its own index, for example the third subfield gets 2.
        /// </summary>
        protected virtual void RefineSubfields()
        {
            if (!ProperShape)
                return;

            for (int i = 0; i < SubFields.Count; i++)
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_12_991_T22C_2013());
        }

        public override void Test()
        {
            base.Test();

            // The count result is always recorded, even when the later checks stop.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 99));
            if (!ProperShape)
                return;

            // The type filter skips subfields that were never retyped.
            foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
                sf.Test();
        }
    }
}
