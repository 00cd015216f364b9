using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type12
{
	/// <summary>Reserved for future use</summary>
	public class Type12 : Record
	{
		#region ------ CONSTRUCOTRS ------
		/// <summary>
		/// Record type 11 has no field classes here, so Parse keeps each field exactly as the
		/// parser returns it.
		/// </summary>
		public Type12()
		{
			Description = "Reserved for future use";
			RecordType = 12;
		}

		public Type12(byte[] input)
			: this()
		{
			Data = input;
		}
		#endregion

		#region ------ METHODS ------

		public override void Parse()
		{
			TaggedFieldParser parser = new TaggedFieldParser(Data);
			while (parser.CanParse())
				Fields.Add(GetSpecializedField(parser.GetField()));
		}

		/// <summary>
		/// Every field comes back unchanged, whether valid or InvalidFormat. Unlike Type98, no
		/// field number or record type is checked here.
		/// </summary>
		private static Field GetSpecializedField(Field field)
		{
			// If the field is INVALID, then simply return the field
			if (field is InvalidFormat)
				return field;

			return field;
		}
		#endregion
	}
}
