/*
 * Wraps TaggedFieldInfoParser, turning each parsed field into a TaggedField and passing cursor
 * handling and version lookup straight through; every method is virtual and can be overridden.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
	public class TaggedFieldParser
	{
		#region Protected Attributes

		protected readonly TaggedFieldInfoParser InfoParser;

		#endregion

		#region Public Constructors

		public TaggedFieldParser(byte[] input)
		{
			InfoParser = new TaggedFieldInfoParser(input);
		}

		#endregion

		#region Public Methods

		public virtual bool CanParse()
		{
			return InfoParser.CanParse();
		}
		/// <summary>
		/// Returns null, not an empty TaggedField, when the inner parser has nothing left to read
		/// at the cursor.
		/// </summary>
		public virtual TaggedField GetField()
		{
			var nextField = InfoParser.GetField();
			return (nextField == null) ? null : new TaggedField(nextField);
		}
		public virtual TaggedField GetFieldAt(uint index)
		{
			var nextField = InfoParser.GetFieldAt(index);
			return (nextField == null) ? null : new TaggedField(nextField);
		}
		public virtual IAnsiPelsalioStandardInfo GetStandardVersion()
		{
			return InfoParser.GetStandardVersion();
		}

		#endregion
	}
}
