/*
 * Splits a byte buffer of tagged fields into Field objects, one per GetField call, moving a shared
 * cursor forward. Each field is read as a record-type number up to '.', then a field number up to
 * a colon, then a value. The value is cut into information items at US and into subfields at RS,
 * and it ends at GS or FS. Field 999 instead takes the rest of the buffer as one item. Non-numeric
 * tags, a missing separator or data that ends early produce an InvalidFormat with a flag for each
 * problem. GetFieldAt moves the cursor before parsing, and CanParse tells the caller whether bytes
 * remain.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional
{
    public class TaggedFieldParser
    {
        /// <summary>
        /// The whole buffer. It is set once and read by every call.
        /// </summary>
        private readonly Byte[] Data;
        /// <summary>
        /// Cursor into Data. After a field ending in a separator, it sits on the first byte past
        /// that separator.
        /// </summary>
        private uint Index;


        public TaggedFieldParser(Byte[] input)
        {
            Data = input;
            Index = 0;
        }

        /// <summary>
        /// True while at least two bytes remain from Index. With Length 10, Index 8 gives true and
        /// Index 9 gives false, so a lone trailing byte is not treated as another field.
        /// </summary>
        public bool CanParse()
        {
            return (Index) < (Data.Length - 1);
        }

        /// <summary>
        /// Returns null when there is no buffer or the cursor is at or past the end. Otherwise it
        /// returns a Field, or an InvalidFormat when any tag or terminator check fails.
        /// </summary>
        public Field GetField()
        {
            if (Data == null)
            {
                return null;
            }

            if (Index >= Data.Length)
            {
                return null;
            }

            var field = new Field();

            var recordTypeRawValue = new List<Byte>();
            var theByte = Data[Index];
            var extraFs = false;


            // The leading-zero check runs on the first tag byte. Early returns that build an
            // InvalidFormat from raw bytes do not receive this field or its results.
            field.Results.Add(IsZero(theByte));

            while (theByte != '.')
            {
                // A separator before '.' means the tag is unreadable. Index moves past the
                // separator so the next call starts after it, and both tag flags are set.
                if (theByte == Constants.FS || theByte == Constants.GS)
                {
                    Index++;
                    var badResult = new InvalidFormat(recordTypeRawValue.ToArray());
                    badResult.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
                    badResult.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
                    return badResult;
                }

                recordTypeRawValue.Add(theByte);
                Index++;
                if (ByteUtilities.HasBytes(Data, Index) == false)
                {
                    var badResult = new InvalidFormat(recordTypeRawValue.ToArray());
                    badResult.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
                    badResult.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
                    return badResult;
                }
                theByte = Data[Index];
            }

            // A bad record type does not stop parsing, so later problems can be reported alongside
            // it.
            var recordTypeIssue = ByteUtilities.IsNullOrEmpty(recordTypeRawValue) || !Ascii.AllNumeric(recordTypeRawValue.ToArray());

            field.RecordType = Ascii.ToNumber(recordTypeRawValue.ToArray());
            Index++;
            // Data ends right after '.', so there are no field-number bytes. The record type is
            // attached only if it was valid.
            if (ByteUtilities.HasBytes(Data, Index) == false)
            {
                var badResult = new InvalidFormat(new Byte[0]);
                badResult.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
                if (recordTypeIssue)
                {
                    badResult.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
                }
                else
                {
                    badResult.RecordType = field.RecordType;
                }
                return badResult;
            }
            theByte = Data[Index];



            var fieldNumberRawValue = new List<Byte>();
            while (theByte != Constants.COLON)
            {
                if (theByte == Constants.FS || theByte == Constants.GS)
                {
                    Index++;
                    var badResult = new InvalidFormat(fieldNumberRawValue.ToArray());
                    badResult.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
                    if (recordTypeIssue)
                    {
                        badResult.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
                    }
                    else
                    {
                        badResult.RecordType = field.RecordType;
                    }
                    return badResult;
                }

                fieldNumberRawValue.Add(theByte);
                Index++;
                if (ByteUtilities.HasBytes(Data, Index) == false)
                {
                    var badResult = new InvalidFormat(fieldNumberRawValue.ToArray());
                    badResult.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
                    if (recordTypeIssue)
                    {
                        badResult.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
                    }
                    else
                    {
                        badResult.RecordType = field.RecordType;
                    }
                    return badResult;
                }
                theByte = Data[Index];
            }

            // As with the record type, a bad field number is only flagged here and parsing
            // continues.
            var fieldNumberIssue = ByteUtilities.IsNullOrEmpty(fieldNumberRawValue) || !Ascii.AllNumeric(fieldNumberRawValue.ToArray());

            field.FieldNumberRaw = fieldNumberRawValue;
            field.FieldNumber = Ascii.ToNumber(fieldNumberRawValue.ToArray());
            Index++;
            // Data ends right after the colon, so the field has tags but no value.
            if (ByteUtilities.HasBytes(Data, Index) == false)
            {
                var badResult = new InvalidFormat(field);
                if (recordTypeIssue)
                {
                    badResult.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
                }
                if (fieldNumberIssue)
                {
                    badResult.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
                }
                badResult.InvalidTypes.Add(eInvalidType.MissingFinalFs);
                return badResult;
            }
            theByte = Data[Index];

            var subfields = new List<SubField>();

            var someBytes = new List<Byte>();

            // Field 999 ignores separators: bytes are copied until CanParse fails, which leaves
            // out the byte at the final index. For ':ABC' followed by FS as the last byte, the
            // item holds ABC.
            if (field.FieldNumber == 999)
            {
                while (CanParse())
                {
                    someBytes.Add(theByte);
                    Index++;
                    theByte = Data[Index];
                }

                var finalInfoItem = new InformationItem(someBytes.ToArray());
                finalInfoItem.ParentRecordType = field.RecordType;
                finalInfoItem.ParentFieldNumber = field.FieldNumber;

                var s = new SubField();
                s.InformationItems.Add(finalInfoItem);
                s.ParentRecordType = field.RecordType;
                s.ParentFieldNumber = field.FieldNumber;

                subfields.Add(s);
            }
            else
            {
                var infoItems = new List<InformationItem>();
                // For A US B RS C GS, the field gets two subfields: [A, B] and [C].
                while (true)
                {
                    // Any separator closes the current item, even an empty one, so a colon
                    // followed directly by GS yields one subfield holding one empty item.
                    if (theByte == Constants.GS || theByte == Constants.RS || theByte == Constants.FS || theByte == Constants.US)
                    {
                        var informationItem = new InformationItem(someBytes.ToArray());
                        informationItem.ParentRecordType = field.RecordType;
                        informationItem.ParentFieldNumber = field.FieldNumber;
                        infoItems.Add(informationItem);

                    }
                    // US starts a new item in the same subfield. RS also closes the subfield and
                    // starts another one.
                    if (theByte == Constants.US)
                    {
                        someBytes.Clear();
                    }
                    else if (theByte == Constants.RS)
                    {
                        var s = new SubField();
                        s.InformationItems.AddRange(infoItems);
                        s.ParentRecordType = field.RecordType;
                        s.ParentFieldNumber = field.FieldNumber;

                        subfields.Add(s);

                        infoItems.Clear();
                        someBytes.Clear();

                    }
                    else if (theByte == Constants.GS || theByte == Constants.FS)
                    {
                        var s = new SubField();
                        s.InformationItems.AddRange(infoItems);
                        s.ParentRecordType = field.RecordType;
                        s.ParentFieldNumber = field.FieldNumber;

                        subfields.Add(s);

                        infoItems.Clear();
                        someBytes.Clear();

                        break;
                    }
                    if (theByte != Constants.US && theByte != Constants.RS)
                    {
                        someBytes.Add(theByte);
                    }
                    Index++;
                    // When data runs out without a GS or FS, what was read is still kept, but
                    // extraFs is set so the field is reported with MissingFinalFs.
                    if(ByteUtilities.HasBytes(Data, Index) == false)
                    {
                        var informationItem = new InformationItem(someBytes.ToArray());
                        informationItem.ParentRecordType = field.RecordType;
                        informationItem.ParentFieldNumber = field.FieldNumber;
                        infoItems.Add(informationItem);

                        var s = new SubField();
                        s.InformationItems.AddRange(infoItems);
                        s.ParentRecordType = field.RecordType;
                        s.ParentFieldNumber = field.FieldNumber;

                        subfields.Add(s);

                        infoItems.Clear();
                        someBytes.Clear();
                        extraFs = true;

                        break;
                    }
                    theByte = Data[Index];
                }
            }
            // Steps past the terminating separator so the next call starts on the next field's
            // tag.
            Index++;
            field.SubFields.AddRange(subfields);

            // A clean parse returns the Field itself. Otherwise the parsed field is wrapped with
            // one flag per problem found.
            if (recordTypeIssue == false
                && fieldNumberIssue == false
                && extraFs == false)
            {
                return field;
            }
            var error = new InvalidFormat(field);
            if (recordTypeIssue)
            {
                error.InvalidTypes.Add(eInvalidType.RecordTypeInvalid);
            }
            if (fieldNumberIssue)
            {
                error.InvalidTypes.Add(eInvalidType.FieldNumberInvalid);
            }
            if (extraFs)
            {
                error.InvalidTypes.Add(eInvalidType.MissingFinalFs);
            }
            return error;
        }

        /// <summary>
        /// Moves the shared cursor, so later GetField calls continue from wherever this parse
        /// stops.
        /// </summary>
        public Field GetFieldAt(uint index)
        {
            Index = index;
            return GetField();
        }

        /// <summary>
        /// Produces an L2 result that is an Error only when the byte equals Constants.ZERO.
        /// </summary>
        private static Result IsZero(Byte value)
        {
            return value != Constants.ZERO
                ? new Result(eLevel.L2, "No Leading 0 on Record Type", eResult.Ok)
                : new Result(eLevel.L2, "No Leading 0 on Record Type", eResult.Error);
        }

        
    }
}
