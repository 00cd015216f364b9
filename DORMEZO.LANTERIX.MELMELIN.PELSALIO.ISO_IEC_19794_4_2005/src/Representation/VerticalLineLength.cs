/*
 * Defines the two-byte binary vertical line length field of a representation header.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005.Fields.Representation
{
	public class VerticalLineLength : Binary.Classes.Field
	{
		public VerticalLineLength() : base()
		{
			FieldName = "Vertical Line Length";
		    MinLength = 2;
		    MaxLength = 2;
		    SpecialType = eSpecial.BINARY;
		}

		/// <summary>
		/// Chaining to the parameterless constructor sets the name, the two-byte limits and the
		/// binary type before Parse reads from data at index.
		/// </summary>
		public VerticalLineLength(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();

			// Are we overriden?
			if (OverrideData != null)
                return;

            Results.Add(Value());
		}

		/// <summary>
		/// The value is reported as opaque with no expected value, so no range is enforced here.
		/// </summary>
		private Result Value()
		{
			return AssertTest.Opaque(eLevel.BOZO, "Value", "");
		}
	}
}
