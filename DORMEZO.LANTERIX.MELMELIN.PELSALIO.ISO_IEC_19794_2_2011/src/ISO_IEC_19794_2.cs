/*
 * Parses and validates a whole record: a general header followed by the number of representations
 * it declares. Parse resets state, reads the header, then reads representations one after another,
 * each starting where the previous one's Length ends. Test runs record-level checks, then the
 * header and representation tests, then cross-representation checks. Those last checks attach
 * their results to the header's length field or to each representation number field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011 {
	[XmlInclude( typeof( ISO_IEC_19794_2_Representation ) )]
	[XmlInclude( typeof( ISO_IEC_19794_2_Header ) )]
	public class ISO_IEC_19794_2 : DataFormat {
		public ISO_IEC_19794_2() {
			GeneralHeader = new ISO_IEC_19794_2_Header();
			Representations = new List<Representation>();
			Results = new List<Result>();
		}

		public override string Name {
			get { return "ISO/IEC 19794-2: 2011"; }
		}

		/// <summary>
		/// Builds the label prefix for a numbered conformance test; an argument of 17 gives a label
		/// ending in "Test Number T-17)".
		/// </summary>
		public static string GetFormattedAssertion( int assertionNumber ) {
			return string.Format( "ISO/IEC 19794-2:2011 FDAM 1 (Table A.2 Test Number T-{0})", assertionNumber );
		}

		/// <summary>
		/// Parse calls this first, so parsing twice never mixes representations from two inputs.
		/// </summary>
		public override void Reset() {
			GeneralHeader = new ISO_IEC_19794_2_Header();
			Representations.Clear();
			Results.Clear();
		}

		public override UInt64 Parse( byte[] data, UInt64 index = 0 ) {
			Reset();
			Data = data;

			index = ParseHeader( Data, index );

			uint numRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;

			//This variable could be set by Reps, but its not set until Reps are done
			bool certFlag = GeneralHeader.GetFirstFieldByType( typeof (DeviceCertificationFlag) ).NumericValue != 0;

			// The loop runs for the declared count but parses only while index is inside the data,
			// so a short input yields fewer representations, and NumberOfRepresentations then
			// reports the mismatch.
			for( uint i = 0; i < numRepresentations; i++ ) {
				if( index < Convert.ToUInt64( Data.Length ) ) {
					index = ParseRepresentation( Data, index, certFlag );
				}
			}

			return index;
		}

		public override void AutoFix() {
			GeneralHeader.AutoFix();

			foreach( Representation representation in Representations ) {
				representation.AutoFix();
			}
		}

		public override void Test() {
			ClearResults();

			bool fatalError = RecordTest();

			if( fatalError ) {
				Results.Add( new Result( eLevel.FatalError, "Due to previous errors, unable to continue.",
					eResult.NOT_TESTED, "" ) );
			}

			GeneralHeader.Test();

			foreach( Representation representation in Representations ) {
				representation.Test();
			}

			// These checks read fields of every parsed representation and add their results to
			// those fields rather than to Results.
			RecordLengthExpected();
			FingerPositionRepresentationNumberUnique();
			RepresentationNumbersInOrder();
		}

		public override XmlDocument ToXmlDocument() {
			return new XmlDocument();
		}

		public override void GetTemplate() {
			Representations.Clear();

			GeneralHeader.GetTemplate();

			Representations.Add(new ISO_IEC_19794_2_Representation());

			foreach( Representation representation in Representations ) {
				representation.GetTemplate();
			}
		}

		/// <summary>
		/// Returns the start index plus the header length, which becomes the start of the first
		/// representation.
		/// </summary>
		private ulong ParseHeader( byte[] data, ulong index ) {
			var header = new ISO_IEC_19794_2_Header();
			header.Parse( data, index );
			GeneralHeader = header;
			return index + GeneralHeader.Length;
		}

		private ulong ParseRepresentation( byte[] data, ulong index, bool certFlag ) {
			// HasCertBlock is set in the initializer, so it is in place before Parse runs. The
			// header flag decides whether certification block data is counted for each
			// representation, as RecordLengthExpected also shows.
			var representation = new ISO_IEC_19794_2_Representation {HasCertBlock = certFlag};
			representation.Parse( data, index );
			Representations.Add( representation );
			return index + representation.Length;
		}

		private bool RecordTest() {
			Results.Add( MinSize() );
			Results.Add( RecordLength( GetFormattedAssertion( 4 ) ) );
			Results.Add( NumberOfRepresentations() );

			//General stuff
			return Results.Any( result => result.Results == eResult.ERROR || result.Results == eResult.DIFFERENT );
		}

		/// <summary>
		/// A record shorter than 54 bytes gets a fatal DIFFERENT result, which makes RecordTest
		/// report a fatal error.
		/// </summary>
		private Result MinSize() {
			if( Length < 54 ) {
				return new Result( eLevel.FatalError, "Minimum Record Length", eResult.DIFFERENT,
					string.Format( "{0} Less than {1}", Length, 54u ) );
			} else return new Result( eLevel.FatalError, "Minimum Record Length", eResult.OK, "" );
		}

		/// <summary>
		/// Rebuilds the expected record length from parsed counts and compares it with the header's
		/// length field. For example, take the cert flag off and one representation whose quality
		/// block count field is 1 byte holding 1, with 20 minutiae of field length 6 and no
		/// extended data: 15 + 31 + 1 + 5 + 20*6 + 2 + 0 = 174.
		/// </summary>
		private void RecordLengthExpected() {
			IField recordLength = GeneralHeader.GetFirstFieldBySpecial( eSpecial.Length );
			ulong length = 0;

			//Header calculations are here

			//Section length
			length += 15;

			//Cert flag?
			bool certFlag = GeneralHeader.GetFirstFieldByType( typeof (DeviceCertificationFlag) ).NumericValue != 0;

			foreach( Representation representation in Representations ) {
				#region Representation Calculations

				length += 31;

				IField dataBlockCount = representation.GetFirstFieldByType( typeof (QualityBlockCount) );
				length += dataBlockCount.Length;
				length += dataBlockCount.NumericValue*5u;

				// Certification blocks are counted only when the header flag is set, each adding 3
				// bytes after the count field itself.
				if( certFlag ) {
					IField certBlockCount = representation.GetFirstFieldByType( typeof (CertificationBlockCount) );
					length += certBlockCount.Length;
					length += certBlockCount.NumericValue*3u;
				}

				uint nmin = representation.GetFirstFieldByType( typeof (NumberofMinutiae) ).NumericValue;

				//Hmm..... This could be of type MinutiaeFieldLength_RidgeEndingType or MinutiaeFieldLength_RidgeBifurcationType 
				var featureTypeReference = (MinutiaeFieldLength_RidgeEndingType)representation.GetFirstFieldByType( typeof (MinutiaeFieldLength_RidgeEndingType) );
				// The per-minutia byte length comes from this field's MinutiaFieldLength and is
				// multiplied by the minutia count.
				uint min = featureTypeReference.MinutiaFieldLength;

				length += nmin*min;

				//Extended Data Block Length
				length += 2;

				length += representation.ExtendedDataAreasLength;

				#endregion
			}

			recordLength.Results.Add( AssertTest.Equal( eLevel.FatalError, "Record Length Expected", recordLength.NumericValue, length ) );
		}

		private Result NumberOfRepresentations() {
			string name = string.Format( "{0}: Number of Representations", GetFormattedAssertion( 6 ) );

			uint nor = GeneralHeader.NumberOfRepresentations.NumericValue;

			// A mismatch also arises when Parse stopped early because the data ran out.
			if( nor != Representations.Count ) {
				return new Result( eLevel.FatalError, name, eResult.DIFFERENT, string.Format( "Number of Representations {0} != Counted Representations {1}", nor, Representations.Count ) );
			} else return new Result( eLevel.FatalError, name, eResult.OK, "" );
		}

		/// <summary>
		/// Expects representation numbers to count up from 0 for each finger position: for
		/// positions 1, 1, 2 in that order, the expected numbers are 0, 1, 0. Each array slot holds
		/// how many representations of that position have been seen so far.
		/// </summary>
		private void FingerPositionRepresentationNumberUnique() {
			string field = string.Format( "{0}: Finger Position has Unique Representation Number", GetFormattedAssertion( 29 ) );

			var set = new int[51];

			foreach( Representation representation in Representations ) {
				IField fp = representation.GetFirstFieldByType( typeof (FingerPosition) );
				IField rn = representation.GetFirstFieldByType( typeof (RepresentationNumber) );

				// A finger position of 51 or more ends the whole check, so later representations
				// get no result from it.
				if( fp.NumericValue >= set.Count() ) {
					return;
				}

				Result result;
				if( rn.NumericValue == set[fp.NumericValue] ) {
					result = new Result( eLevel.FatalError, field, eResult.OK, "" );
				} else {
					result = new Result( eLevel.FatalError, field, eResult.DIFFERENT, string.Format( "Found ({0}) != Expected ({1})", rn.NumericValue, set[fp.NumericValue] ) );
				}
				rn.Results.Add( result );
				set[fp.NumericValue]++;
			}
		}

		/// <summary>
		/// Uses the same counting as the uniqueness check but with 11 counters, so any finger
		/// position above 10 stops it.
		/// </summary>
		private void RepresentationNumbersInOrder() {
			var set = new uint[11];

			foreach( Representation representation in Representations ) {
				IField fp = representation.GetFirstFieldByType( typeof (FingerPosition) );
				IField rn = representation.GetFirstFieldByType( typeof (RepresentationNumber) );

				if( fp.NumericValue >= set.Count() ) {
					return;
				}

				if( set[fp.NumericValue] != rn.NumericValue ) {
					rn.Results.Add( new Result( eLevel.FatalError, "Representation Number is in Order", eResult.DIFFERENT, string.Format( "Representation number not in order. Should be {0}", set[fp.NumericValue] ) ) );
				} else {
					rn.Results.Add( new Result( eLevel.FatalError, "Representation Number is in Order", eResult.OK, "" ) );
				}
				set[fp.NumericValue]++;
			}
		}
	}
}
