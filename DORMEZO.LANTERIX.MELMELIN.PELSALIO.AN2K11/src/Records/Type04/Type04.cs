/*
 * Turns a byte array into a record of fixed-width binary fields and validates it. Parse walks one
 * offset through Data: four bytes for field 1, one byte each for fields 2 and 3, for six copies of
 * field 4 and for field 5, two bytes each for fields 6 and 7, one byte for field 8, and the rest
 * for field 9, sized from field 1's value. Test must run after Parse, because it first decodes the
 * image held in field 9. It then runs each field's own tests and record-level checks, which add to
 * Results or to field 9's results.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Type04Fields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04
{
    /// <summary>
    /// XmlSerializer needs these entries to handle the field subclasses held in the base-typed
    /// field list.
    /// </summary>
    [XmlInclude( typeof( Fields.Field_04_003 ) )]
    [XmlInclude( typeof( Fields.Field_04_001 ) )]
    [XmlInclude( typeof( Fields.Field_04_002 ) )]
    [XmlInclude( typeof( Fields.Field_04_006 ) )]
    [XmlInclude( typeof( Fields.Field_04_004 ) )]
    [XmlInclude( typeof( Fields.Field_04_005 ) )]
    [XmlInclude( typeof( Fields.Field_04_008 ) )]
    [XmlInclude( typeof( Fields.Field_04_009 ) )]
    [XmlInclude( typeof( Fields.Field_04_007 ) )]

    public class Type04 : BinaryRecord
    {
        public Type04()
        {
            Description = "High-resolution grayscale fingerprint image";
            RecordType = 4;
           }

        /// <summary>
        /// This constructor does not parse; Parse must run before Test, which reads field 9.
        /// </summary>
        public Type04( byte[] input ): this()
        {
            Data = input;
        }

        public override void Parse()
        {
            // Byte offset into Data; each step below advances it by the width of the field just
            // read, so the order of the Add calls is the record layout.
            uint index = 0;
            Type04Fields.Field_04_001 f001 = new Type04Fields.Field_04_001( Data, index );
            Fields.Add( f001 );

            // Field 1 is four bytes wide, so field 2 starts at offset 4.
            index += 4;
            Fields.Add( new Type04Fields.Field_04_002( Data, index ) );

            index++;
            Fields.Add( new Type04Fields.Field_04_003( Data, index ) );

            index++;
            Fields.Add( new Type04Fields.Field_04_004( Data, index ) );

            // Field 4 is read six times from consecutive bytes at offsets 6 to 11, matching the
            // six occurrences that FieldOccurrences requires.
            index++;
            Fields.Add( new Type04Fields.Field_04_004( Data, index ) );

            index++;
            Fields.Add( new Type04Fields.Field_04_004( Data, index ) );

            index++;
            Fields.Add( new Type04Fields.Field_04_004( Data, index ) );

            index++;
            Fields.Add( new Type04Fields.Field_04_004( Data, index ) );
            index++;
            Fields.Add( new Type04Fields.Field_04_004( Data, index ) );
            index++;
            Fields.Add( new Type04Fields.Field_04_005( Data, index ) );

            index++;
            Fields.Add( new Type04Fields.Field_04_006( Data, index ) );

            // Fields 6 and 7 are two bytes each, at offsets 13 and 15, and field 9 starts at
            // offset 18.
            index += 2;
            Fields.Add( new Type04Fields.Field_04_007( Data, index ) );

            index += 2;
            Fields.Add( new Type04Fields.Field_04_008( Data, index ) );

            index++;
            uint recordLength = ByteUtilities.UnsignedValue( SubFieldUtilities.GetData( f001 ) );
            // Field 9 takes the rest of the declared record length after the 18 header bytes. For
            // example, a length of 1018 gives 1000 bytes from offset 18, and a length of 18 or
            // less gives 0 rather than wrapping the unsigned subtraction.
            uint byteCount = ( recordLength > 18 ) ? recordLength - 18 : 0;
            Type04Fields.Field_04_009 f009 = new Type04Fields.Field_04_009( Data, index, byteCount );

            Fields.Add( f009 );
        }

        public override void Test()
        {
            // The image format and the decoded image are set on the record before any test runs,
            // using the bytes of the first field 9.
            byte[] imageData = SubFieldUtilities.GetData( GetFirstOccurrenceByNumber( 9 ) );
            ImageFormat = Image.GetImageFormat( imageData );
            FormattedImage = Image.GetImage( imageData, ImageFormat );

            // do the common tests
            base.Test();

            // do the binary field tests
            foreach ( Classes.Tagged.Field field in Fields ) { field.Test(); }

            // ACTUAL TESTS

            // record header should match Field 1 Length
            Results.Add( RecordLevelTests.BinaryRecordHeaderEqLength( this ) );

            // if there is a field 1 then it must be the first field of the record
            Results.Add( RecordLevelTests.Field001First( GetFieldByPosition( 1 ) ) );

            // there must be a field 2
            Results.Add( RecordLevelTests.Field002Exists( this ) );

            // if there is a field 2 then it must be the second field of the record
            Results.Add( RecordLevelTests.Field002Second( GetFieldByPosition( 2 ) ) );

            // fields 995 to 999 not allowed
            Results.Add( RecordLevelTests.CommonFieldNotPresent( Fields, 995, "xx.995-RecordTypes" ) );
            Results.Add( RecordLevelTests.CommonFieldNotPresent( Fields, 996, "xx.996-RecordTypes" ) );
            Results.Add( RecordLevelTests.CommonFieldNotPresent( Fields, 997, "xx.997-RecordTypes" ) );
            Results.Add( RecordLevelTests.CommonFieldNotPresent( Fields, 998, "xx.998-RecordTypes" ) );
            Results.Add( RecordLevelTests.CommonFieldNotPresent( Fields, 999, "xx.999-RecordTypes" ) );

            // FieldOccurrences adds one record-level result, and ByteCount4_009 adds one result to
            // field 9.
            MandatoryFields();

            FieldOccurrences();

            ByteCount4_009();

            // Field numbers are passed by role: 8, 6, 7 and 9 go to the arguments so named, with
            // binary set.
            FieldLevelTests.ImageDataUncompressedLength( this, gcaFldNum: 8, hllFldNum: 6, vllFldNum: 7, imgFldNum: 9, binary: true );

            FieldLevelTests.ImageFormatValid( this, imgFldNum: 9 );

            // Each feature of the image decoded from field 9 is compared with field 6, 7 or 8 in
            // turn.
            FieldLevelTests.MatchesImageMetadata( this, eImageFeature.Width, 6, 9 );
            FieldLevelTests.MatchesImageMetadata( this, eImageFeature.Height, 7, 9 );
            FieldLevelTests.MatchesImageMetadata( this, eImageFeature.CompressionAlgorithm, 8, 9 );
        }

        private void MandatoryFields()
        {
            List<uint> mandatories = new List<uint> { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            RecordLevelTests.MandatoryFieldsPresent( this, mandatories );
        }

        private void FieldOccurrences()
        {
            // Every field number except 4 must occur exactly once; field 4 is checked separately
            // for six occurrences.
            List<uint> rule1 = ListUtilities.GetListFromRange( 1, 3 );
            rule1.AddRange( ListUtilities.GetListFromRange( 5, 9 ) );
            eResult result;
            bool success = true;
            List<uint> failedFields = new List<uint>();

            foreach ( uint item in rule1 )
            {
                result = RecordLevelTests.FieldOccurrenceEquals( this, item, 1 ).Results;
                if ( result == eResult.Ok ) continue;

                failedFields.Add( item );
                success = false;
            }

            // Used only as a nonzero flag showing that the field 4 check failed.
            uint failed400004 = 0;
            result = RecordLevelTests.FieldOccurrenceEquals( this, 4, 6 ).Results;
            if ( result != eResult.Ok )
            {
                failed400004 = 4;
                success = false;
            }

            bool flag001 = false;
            System.Text.StringBuilder resultMessage = new System.Text.StringBuilder();

            // Example: if fields 2 and 9 fail, the message becomes "Fields 4.002,4.009 Occurrence
            // Equals 1"; when every check passes, it stays empty.
            if ( failedFields.Count > 0 )
            {
                flag001 = true;

                resultMessage.Append( ( failedFields.Count > 1 ) ? "Fields " : "Field " );
                foreach ( uint field in failedFields )
                {
                    resultMessage.Append( string.Format( "4.{0:000},", field ) );
                }
                // Drops the comma left after the last field number.
                resultMessage.Remove( resultMessage.Length - 1, 1 );
                resultMessage.Append( " Occurrence Equals 1" );
            }

            if (failed400004 != 0)
            {
                if (flag001) { resultMessage.Append(", And"); }
                resultMessage.Append(string.Format("Field 4.004 Equals 6"));
            }

            // One result covers the whole occurrence rule, and it is Error if any field failed.
            Results.Add( new Result( eLevel.L1, "4.xxx-Occurrence", success ? eResult.Ok : eResult.Error, resultMessage.ToString() ) );
        }

        /// <summary>
        /// Checks that field 9's length equals field 1's value minus 18 and adds the outcome to
        /// field 9's results; for a value of 1018 it expects 1000.
        /// </summary>
        private void ByteCount4_009()
        {
            Classes.Tagged.Field f001 = GetFirstOccurrenceByNumber( 1 );
            Classes.Tagged.Field f009 = GetFirstOccurrenceByNumber( 9 );

            if ( f001 == null || f009 == null ) return;

            byte[] data = SubFieldUtilities.GetData( f001 );
            uint f001Value = ByteUtilities.UnsignedValue( data );

            // Values below 19 are skipped, so the expected count is at least 1 and the unsigned
            // subtraction cannot wrap.
            if ( f001Value < 19 ) return;

            string resultMessage = string.Format( "{0} Equals Field 4.001 Value ({1}) Minus 18.", SubFieldUtilities.GetSingleInformationItem( f009 ).Length, f001Value );
            eResult result = FieldLevelTests.CharCountEquals( f009, f001Value - 18 ).Results;
            f009.Results.Add ( new Result( eLevel.L1 , "4.009-ByteCount" , result , resultMessage) );
        }
    }
}
