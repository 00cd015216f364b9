using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
	/// <summary>
	/// Reads raw binary field bytes at a given index; the byte-level twin of TaggedFieldInfoParser.
	/// </summary>
	public class BinaryFieldInfoParser
	{
		private readonly byte[] Data;
		private uint Index;

		public BinaryFieldInfoParser(byte[] input)
		{
			Data = input;
			Index = 0;
		}

		/// <summary>
		/// Returns length bytes from the current index and moves past them, or null when fewer remain.
		/// </summary>
		public byte[] GetField(uint length)
		{
			if (Data == null || Index >= Data.Length || length > (long)Data.Length - Index)
			{
				return null;
			}

			var field = new byte[length];
			Array.Copy(Data, Index, field, 0, length);
			Index += length;
			return field;
		}

		public byte[] GetFieldAt(uint length, uint index)
		{
			Index = index;
			return GetField(length);
		}
	}
}
