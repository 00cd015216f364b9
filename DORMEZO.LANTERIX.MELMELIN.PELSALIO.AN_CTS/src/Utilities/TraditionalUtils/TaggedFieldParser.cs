/*
 * Reads tagged fields from a byte buffer laid out as recordType.fieldNumber:data. Inside the data,
 * ASCII control bytes split the content: unit separator (31) ends an item, record separator (30)
 * ends a subfield, and group (29) or file separator (28) ends the field. The parser keeps its
 * cursor Index between calls, so repeated GetField calls walk through consecutive fields, and
 * GetFieldAt moves the cursor first. Problems are returned as an InvalidFormat carrying
 * eInvalidType flags, not thrown. Field number 999 is taken without looking at separators, as one
 * item in one subfield.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils {
	[XmlInclude(typeof(InvalidFormat))]
	public class TaggedFieldParser {
		/// <summary>
		/// ASCII codes of '.', ':' and the four control separators.
		/// </summary>
		private const byte PERIOD = 46;
		private const byte COLON = 58;
		private const byte FILE_SEPARATOR = 28;
		private const byte GROUP_SEPARATOR = 29;
		private const byte RECORD_SEPARATOR = 30;
		private const byte UNIT_SEPARATOR = 31;

		/// <summary>
		/// Holds the caller's array as given; Index always points at the next byte to read.
		/// </summary>
		private readonly byte[] Data;
		private uint Index;

		public TaggedFieldParser(byte[] input) {
			Data = input;
			Index = 0;
		}

		public bool CanParse() {
			// True while at least two bytes remain from Index. The 999 branch relies on this to
			// stop one byte before the end.
			return Index < Data.Length - 1;
		}

		public TaggedField GetField() {
			if(Data == null) {
				return null;
			}
			if(Index >= Data.Length) {
				return null;
			}
			var field = new TaggedField();
			var recordType = new List<byte>();
			byte dataElement = Data[Index];
			var missingFinalFs = false;
			// Adds a Fatal-level result that is FAIL when the first byte is '0' and SUCCESS
			// otherwise.
			field.Results.Add(IsZero(dataElement));
			// Collects record type bytes up to '.'. A group or file separator first means the
			// field is cut short, so the separator is consumed and an error holding the bytes read
			// so far is returned.
			while(dataElement != PERIOD) {
				if(dataElement == GROUP_SEPARATOR ||
					dataElement == FILE_SEPARATOR) {
					Index++;
					var error = new InvalidFormat(recordType.ToArray());
					error.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
					error.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
					return error;
				}
				recordType.Add(dataElement);
				Index++;
				if(!Data.HasBytes(Index, 1)) {
					var error = new InvalidFormat(recordType.ToArray());
					error.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
					error.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
					return error;
				}
				dataElement = Data[Index];
			}
			// A record type that is empty or not all digits is only flagged here; parsing goes on
			// and the converted number is still stored.
			bool recTypeInvalid = (recordType.IsNullOrEmpty()) || !recordType.ToArray().AllNumeric();
			recordType.ToArray().ToNumber(out uint temp);
			field.RecordType = temp;
			// skip over '.'
			Index++;
			// A '.' as the last byte is treated as a file separator, so the next loop returns an
			// error at once.
			dataElement = Data.HasBytes(Index, 1) ? Data[Index] : FILE_SEPARATOR;

			var fieldZero = new List<byte>();
			while(dataElement != COLON) {
				if(dataElement == GROUP_SEPARATOR ||
					dataElement == FILE_SEPARATOR) {
					Index++;
					var error = new InvalidFormat(fieldZero.ToArray());
					error.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
					// The error carries RecordType only when that part was valid; otherwise it
					// carries the flag instead.
					if(recTypeInvalid) {
						error.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
					}
					else {
						error.RecordType = field.RecordType;
					}
					return error;
				}
				fieldZero.Add(dataElement);
				Index++;
				if(!Data.HasBytes(Index, 1)) {
					var error = new InvalidFormat(fieldZero.ToArray());
					error.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
					if(recTypeInvalid) {
						error.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
					}
					else {
						error.RecordType = field.RecordType;
					}
					return error;
				}
				dataElement = Data[Index];
			}
			bool fldNumberInvalid = (fieldZero.IsNullOrEmpty()) || !fieldZero.ToArray().AllNumeric();
			field.FieldNumberRaw = fieldZero;
			fieldZero.ToArray().ToNumber(out temp);
			field.FieldNumber = temp;

			// skip over ':'
			Index++;
			// If ':' is the last byte, a file separator is assumed, so the loop below makes one
			// empty item in one subfield, and the field is flagged MissingFinalFs.
			missingFinalFs = !Data.HasBytes(Index, 1);
			dataElement = missingFinalFs ? FILE_SEPARATOR : Data[Index];

			var subFields = new List<SubField>();
			var sfData = new List<byte>();
			InformationItem infoItem;
			// Field 999 copies bytes while CanParse holds, so it uses the rest of the buffer and
			// leaves out its last byte, which is taken to be the terminator without being checked.
			// For bytes 'A', 'B', FS after ':', the item is "AB".
			if(field.FieldNumber == 999) {
				while(CanParse()) {
					sfData.Add(dataElement);
					Index++;
					dataElement = Data[Index];
				}
				infoItem = new InformationItem(sfData.ToArray());
				infoItem.ParentRecordType = field.RecordType;
				infoItem.ParentFieldNumber = field.FieldNumber;
				var sf = new SubField();
				sf.InformationItems.Add(infoItem);
				sf.ParentRecordType = field.RecordType;
				sf.ParentFieldNumber = field.FieldNumber;
				subFields.Add(sf);
			}
			else {
				var infoItems = new List<InformationItem>();
				// Each separator closes the current item; record separator also closes the
				// subfield, and group or file separator closes the subfield and the field. For A
				// US B RS C FS this gives subfields [A, B] and [C].
				while(true) {
					if(dataElement == UNIT_SEPARATOR ||
						dataElement == RECORD_SEPARATOR ||
						dataElement == GROUP_SEPARATOR ||
						dataElement == FILE_SEPARATOR) {
						infoItem = new InformationItem(sfData.ToArray());
						infoItem.ParentRecordType = field.RecordType;
						infoItem.ParentFieldNumber = field.FieldNumber;
						infoItems.Add(infoItem);
					}
					if(dataElement == UNIT_SEPARATOR) {
						sfData.Clear();
					}
					else if(dataElement == RECORD_SEPARATOR) {
						var sf = new SubField();
						sf.InformationItems.AddRange(infoItems);
						sf.ParentRecordType = field.RecordType;
						sf.ParentFieldNumber = field.FieldNumber;
						subFields.Add(sf);
						infoItems.Clear();
						sfData.Clear();
					}
					else if(dataElement == GROUP_SEPARATOR ||
						dataElement == FILE_SEPARATOR) {
						var sf = new SubField();
						sf.InformationItems.AddRange(infoItems);
						sf.ParentRecordType = field.RecordType;
						sf.ParentFieldNumber = field.FieldNumber;
						subFields.Add(sf);
						infoItems.Clear();
						sfData.Clear();
						break;
					}
					// Only data bytes reach this point, since group and file separators have
					// already left the loop.
					if(dataElement != UNIT_SEPARATOR &&
						dataElement != RECORD_SEPARATOR) {
						sfData.Add(dataElement);
					}
					Index++;
					// Running off the end without a separator flushes the pending item and
					// subfield as if one were there, then flags MissingFinalFs.
					if(!Data.HasBytes(Index, 1)) {
						infoItem = new InformationItem(sfData.ToArray());
						infoItem.ParentRecordType = field.RecordType;
						infoItem.ParentFieldNumber = field.FieldNumber;
						infoItems.Add(infoItem);

						var sf = new SubField();
						sf.InformationItems.AddRange(infoItems);
						sf.ParentRecordType = field.RecordType;
						sf.ParentFieldNumber = field.FieldNumber;
						subFields.Add(sf);
						infoItems.Clear();
						sfData.Clear();
						missingFinalFs = true;
						break;
					}
					dataElement = Data[Index];
				}
			}
			// Steps past the terminating separator so the next GetField starts at the next field.
			// After a missing terminator, Index goes past the end and the next call returns null.
			Index++;
			field.SubFields.AddRange(subFields);
			// Several flags can be set together; InvalidFormat wraps the fully parsed field so its
			// content stays available.
			if(recTypeInvalid || fldNumberInvalid || missingFinalFs) {
				var invalidFormat = new InvalidFormat(field);
				if(recTypeInvalid) {
					invalidFormat.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
				}
				if(fldNumberInvalid) {
					invalidFormat.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
				}
				if(missingFinalFs) {
					invalidFormat.InvalidTypes.Add(eInvalidType.MissingFinalFs);
				}
				return invalidFormat;
			}
			return field;
		}

		/// <summary>
		/// Index is taken as an absolute offset into Data, and the cursor stays where this parse
		/// ends.
		/// </summary>
		public TaggedField GetFieldAt(uint index) {
			Index = index;
			return GetField();
		}

		private static Result IsZero(byte value) {
			return value == (byte) '0'
				? new Result(eLevel.Fatal,
						"No Leading 0 on Record Type",
						eResult.FAIL,
						"")
				: new Result(eLevel.Fatal,
					"No Leading 0 on Record Type",
					eResult.SUCCESS,
					"");
		}
	}
}
