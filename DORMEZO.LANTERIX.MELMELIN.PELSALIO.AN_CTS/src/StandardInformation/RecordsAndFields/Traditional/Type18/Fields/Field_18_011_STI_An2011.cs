/*
 * Wraps a mandatory field of one to five repeating-value subfields, replacing each subfield with a
 * ValueSubField that carries its position and the STI description. Test records the subfield-count
 * range result and, when ProperShape holds, tests each ValueSubField.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
	using System.Linq;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

	using XmlInclude = System.Xml.Serialization.XmlIncludeAttribute;

	[XmlInclude(typeof(Info_18_011_STI_2011))]
	public class Field_18_011_STI_An2011 : TaggedField
	{
		#region Constructors and Destructor

		public Field_18_011_STI_An2011()
			: base()
		{
		}

		public Field_18_011_STI_An2011(TaggedField baseField)
			: base(baseField)
		{
			this.ContentDescription = "Sample Typing Information";
			this.Mnemonic = "STI";
			this.CondCode = eCondition.Mandatory;
			this.Structure = eFieldStructure.SubFieldsRepeatingValues;

			this.RefineSubFields();
		}

		#endregion Constructors and Destructor

		#region Properties

		public override bool ProperShape
		{
			get
			{
				// Passes the same bounds of 1 and 5 as the count check in Test.
				return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 5);
			}
		}

		#endregion Properties

		#region Methods

		public override void Test()
		{
			base.Test();

			// Recorded before the shape check, so a count outside 1 to 5 is still reported even
			// though the per-subfield tests are then skipped.
			this.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 5));

			if (!this.ProperShape)
			{
				return;
			}

			// Filtering by type skips any subfield that was not wrapped, rather than failing the
			// cast.
			foreach (ValueSubField vsf in this.SubFields.Where(sf => sf is ValueSubField))
			{
				vsf.Test();
			}
		}

		public void RefineSubFields()
		{
			// The index passed is zero-based, so three subfields get positions 0, 1 and 2.
			for (int i = 0; i < this.SubFields.Count; i++)
			{
				this.SubFields[i] = new ValueSubField(
					this.SubFields[i],
					(uint)i,
					new Info_18_011_STI_2011());
			}
		}

		#endregion Methods
	}
}
