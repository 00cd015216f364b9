/*
 * Gives the record's T22C field its metadata and per-subfield behaviour, built from a generic
 * TaggedField that was already parsed. The constructor copies the base field, sets the field's
 * description, mnemonic, condition and structure, and then calls RefineSubfields. Test adds this
 * field's own checks to the results that base.Test produces.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields
{
	[XmlInclude(typeof(Classes.Traditional.Tagged.ValueSubField))]
	public class Field_12_991_T22C_An2013 : TaggedField
	{
		#region Constructors -----------------------------------------------------------------------
		public Field_12_991_T22C_An2013()
		{}
		public Field_12_991_T22C_An2013(TaggedField baseField)
			: base(baseField)
		{
			base.ContentDescription = "Type-22 Record Cross Reference";
			base.Mnemonic = "T22C";
			base.CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Dependent;
			base.Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingValues;

			// This runs only after the metadata is set, so ProperShape and the subfield wrapping
			// see the finished field.
			RefineSubfields();
		}
		protected virtual void RefineSubfields()
		{
			// A field with the wrong shape keeps its original subfields unwrapped.
			if (!ProperShape)
				return;

			for (int s = 0; s < base.SubFields.Count; s++)
			{
				// Each subfield is replaced in place with a wrapper that holds its zero-based
				// position, so the third subfield gets index 2.
				base.SubFields[s] = new Classes.Traditional.Tagged.ValueSubField(base.SubFields[s], (uint)s, new StandardInformation.FieldDescriptions.Type12.Info_12_991_T22C_2013());
			}
		}
		#endregion Constructors
		public override bool ProperShape
		{
			get { return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 99); }
		}

		#region Testing ------------
		public override void Test()
		{
			base.Test();
			// The count check is recorded before the shape test, so a malformed field still gets
			// this result.
			base.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 99));
			if (!this.ProperShape)
				return;
			//Test FieldSubFields
			foreach (Classes.Traditional.Tagged.ValueSubField sf in SubFields.Where(sf => sf is Classes.Traditional.Tagged.ValueSubField))
			{
				// Only subfields that RefineSubfields converted get tested; the Where filter skips
				// any others.
				sf.Test();
			}
		}

		#endregion Testing

	}
}
