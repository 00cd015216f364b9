/*
 * Wraps and tests a field made of one to eighteen repeating value subfields. RefineSubFields, run
 * by the full constructor, replaces each subfield with a ValueSubField that carries its zero-based
 * position and an ITX descriptor from the virtual GetItx. Test records the subfield count and
 * then, if the shape holds, tests each ValueSubField.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.AssertTest;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_044_ITX_2011))]
	public class Field_10_044_An2011 : TaggedField
	{
		public Field_10_044_An2011()
		{
		}

		public Field_10_044_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "Image Transform";
			Mnemonic = "ITX";
			CondCode = eCondition.Optional;
			Structure = eFieldStructure.SubFieldsRepeatingValues;
			RefineSubFields();
		}

		public override bool ProperShape
		{
			get { return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 18); }
		}

		public virtual void RefineSubFields()
		{
			for (int i = 0; i < SubFields.Count; i++)
			{
				// Each entry is replaced in place, so the list keeps its length and order; the
				// first subfield gets position 0.
				SubFields[i] = GetItx(SubFields[i], (uint) i);
			}
		}

		protected virtual ValueSubField GetItx(SubField sf, uint i)
		{
			return new ValueSubField(sf, i, new Info_10_044_ITX_2011());
		}

		public override void Test()
		{
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 18));

			if (!ProperShape)
				return;
			// Unlike the other fields here, Test does not refine. Only subfields already replaced
			// by RefineSubFields are tested, and any others are passed over without a result.
			foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
				sf.Test();
		}
	}
}
