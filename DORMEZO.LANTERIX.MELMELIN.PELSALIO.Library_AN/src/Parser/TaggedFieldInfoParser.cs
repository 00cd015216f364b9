/*
 * Walks a byte array of tagged fields one at a time, keeping a cursor in Index that each GetField
 * call moves past the field it reads. A field is read as record-type bytes up to '.', then
 * field-number bytes up to ':', then item data split by US into items and by RS into subfields
 * until GS or FS. Problems are recorded as eInvalidType flags on the result rather than thrown.
 * GetFieldAt moves the cursor before reading, and GetStandardVersion scans forward for field
 * 1.002.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
	public class TaggedFieldInfoParser
	{

		#region Private Attributes

		private readonly byte[] Data;
		private uint Index;

		#endregion

		#region Public Constructors

		public TaggedFieldInfoParser(byte[] input)
		{
			Data = input;
			Index = 0;
		}

		#endregion

		#region Public Methods

		
		/// <summary>
		/// True while at least two bytes remain at or after Index, so a lone final byte is never
		/// read as a field.
		/// </summary>
		public bool CanParse()
		{
			return Index < Data.Length - 1;
		}
		public ParsedTaggedFieldInfo GetField()
		{
			if(Data == null)
			{
				return null;
			}

			if(!(Index < Data.Length))
			{
				return null;
			}

			uint typeOrNumber = 0;
			var parsed = new ParsedTaggedFieldInfo();
			var rtBuffer = new List<byte>();
			var currentByte = Data[Index];

			while(currentByte != Ascii.AsciiPeriod)
			{
				// A GS or FS before the period, or reaching the last byte without one, ends the
				// field early with both type and number marked invalid and the cursor one byte
				// further on.
				if(currentByte != Ascii.AsciiGs && currentByte != Ascii.AsciiFs &&
				   Data.HasBytes(Index + 1, 1))
				{
					rtBuffer.Add(currentByte);
					Index++;

					if(CanParse())
					{
						currentByte = Data[Index];
					}
				}
				else
				{
					Index++;

					parsed.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
					parsed.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);

					return parsed;
				}
			}

			var rtAndFnInvalid = (rtBuffer.IsNullOrEmpty()) || 
			                     !rtBuffer.ToArray().AllNumeric();

			if(rtAndFnInvalid)
			{
				parsed.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
			}
			
			parsed.RecordTypeRaw = rtBuffer;
			rtBuffer.ToArray().ToNumber(out typeOrNumber);
			parsed.RecordType = typeOrNumber;

			Index++;
			var fnBuffer = new List<byte>();

			if(!CanParse())
			{
				parsed.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
			}
			else
			{
				currentByte = Data[Index];

				while(currentByte != Ascii.AsciiColon)
				{
					if(currentByte != Ascii.AsciiGs && currentByte != Ascii.AsciiFs &&
					   Data.HasBytes(Index + 1, 1))
					{
						fnBuffer.Add(currentByte);
						Index++;
						currentByte = Data[Index];
					}
					else
					{
						Index++;
						parsed.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);

						return parsed;
					}
				}
			}

			var fnAndRtInvalid = (fnBuffer.IsNullOrEmpty()) ||
			                     !fnBuffer.ToArray().AllNumeric();

			parsed.FieldNumberRaw = fnBuffer;
			fnBuffer.ToArray().ToNumber(out typeOrNumber);
			parsed.FieldNumber = typeOrNumber;

			Index++;

			var iiBuffer = new List<List<byte[]>>();
			var iiBuffContent = new List<byte>();

			var eofFound = false;

			if(!CanParse())
			{
				eofFound = true;
			}
			else if(parsed.RecordType >= 10 && parsed.FieldNumber == 999)
			{
				// Record type 10 and above with field 999 is read as one opaque item holding every
				// remaining byte except the last.
				while(CanParse())
				{
					currentByte = Data[Index];
					iiBuffContent.Add(currentByte);
					Index++;
				}

				var item = new List<byte[]>
				{
					iiBuffContent.ToArray()
				};
				iiBuffer.Add(item);
			}
			else
			{
				currentByte = Data[Index];
				var itemSection = new List<byte[]>();

				// Example: after '1.002:' the bytes '0300' GS give one subfield with the single
				// item '0300', while '3' US '01' RS '4' US '02' GS give two subfields of two items
				// each. Separator bytes are never stored in an item.
				while(true)
				{
					var addItem = currentByte == Ascii.AsciiUs || currentByte == Ascii.AsciiRs ||
					              currentByte == Ascii.AsciiGs || currentByte == Ascii.AsciiFs;

					if(addItem)
					{
						itemSection.Add(iiBuffContent.ToArray());
					}

					if(currentByte == Ascii.AsciiUs)
					{
						iiBuffContent.Clear();
					}
					else if(currentByte == Ascii.AsciiRs)
					{
						iiBuffer.Add(new List<byte[]>(itemSection));
						itemSection.Clear();
						iiBuffContent.Clear();
					}
					else if(currentByte == Ascii.AsciiGs || currentByte == Ascii.AsciiFs)
					{
						iiBuffer.Add(new List<byte[]>(itemSection));
						itemSection.Clear();
						iiBuffContent.Clear();

						break;
					}

					if(currentByte != Ascii.AsciiUs &&
					   currentByte != Ascii.AsciiRs)
					{
						iiBuffContent.Add(currentByte);
					}

					Index++;

					// Running out of data keeps the partial item and subfield, then marks the
					// field as missing its closing FS.
					if(!Data.HasBytes(Index, 1))
					{
						itemSection.Add(iiBuffContent.ToArray());
						iiBuffer.Add(new List<byte[]>(itemSection));
						itemSection.Clear();
						iiBuffContent.Clear();
						eofFound = true;

						break;
					}
					currentByte = Data[Index];

				}
			}

			// Steps past the closing GS or FS so the next call starts on the following field; at
			// the final byte the cursor stays put.
			if(CanParse())
			{
				Index++;
			}

			parsed.InformationItemData.AddRange(new List<List<byte[]>>(iiBuffer));
			iiBuffer.Clear();

			if(!rtAndFnInvalid && !fnAndRtInvalid && !eofFound)
			{
				return parsed;
			}

			if(rtAndFnInvalid)
			{
				parsed.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
			}

			if(fnAndRtInvalid)
			{
				parsed.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
			}

			if(eofFound)
			{
				parsed.InvalidTypes.Add(eInvalidType.MissingFinalFs);
			}

			return parsed;
		}
		public ParsedTaggedFieldInfo GetFieldAt(uint index)
		{
			Index = index;
			return GetField();
		}
		/// <summary>
		/// Reads fields from the current cursor until one has type 1 and number 2, then builds the
		/// version from its first item read as ASCII. The cursor is restored only when that field
		/// is found. The result is null if the field is absent or has no items.
		/// </summary>
		public IAnsiPelsalioStandardInfo GetStandardVersion()
		{
			var last = Index;

			while(CanParse())
			{
				var parsed = GetField();

				if(parsed.RecordType != 1 || parsed.FieldNumber != 2)
				{
					continue;
				}

				Index = last;

				return parsed.InformationItemData.Count == 0 ? null : 
					parsed.InformationItemData[0].Count == 0 ? null : 
					new AnsiPelsalioVersion(parsed.InformationItemData[0][0], 
						CharacterEncoding.eCharacterEncoding.ASCII, 
						eStandardTargetFormat.Traditional).GetStandardInfo();
			}

			return null;
		}

		#endregion

	}
}
