using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using Conditionals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using System.Xml.Serialization;
using BinaryField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.BinaryField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04
{
	#region Main Type
	/// <summary>
	/// Type-4 high resolution grayscale fingerprint image records define-level
	/// binary records containing an image of a single fingerprint from a
	/// scanning system, with the compression algorithm applied to the image
	/// data and a field defining which compression method has been applied
	/// to the data.
	/// </summary>
	[XmlInclude(typeof(Info_04_003_IMP_2011))] // Field 4.003
	[XmlInclude(typeof(Info_04_004_FGP_2011))] // Field 4.004
	[XmlInclude(typeof(Info_04_005_ISR_2011))] // Field 4.005
	[XmlInclude(typeof(Info_04_009_DATA_2011))] // Field 4.009
	[XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))] // Field 4.001
	[XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))] // Field 4.002
	[XmlInclude(typeof(Info_XX_006_HLL_2011_Binary))] // Field 4.006
	[XmlInclude(typeof(Info_XX_007_VLL_2011_Binary))] // Field 4.007
	[XmlInclude(typeof(Field_04_008_An2011))]
	public class Type04 : BinaryRecord
	{
		/// <summary>
		/// Statistically Sound Tests
		/// </summary>
		[XmlIgnore()]
		public FieldLevelTests FieldLevelTests = new FieldLevelTests();

		#region Constructors
		/// <summary>
		/// Creates a Type-04 record
		/// </summary>
		public Type04()
		{
			// record
			Description = "High-resolution grayscale fingerprint image";
			RecordType = 4;
		}

		/// <summary>
		/// Create a Type-04 record from an array of bytes.
		/// The data should really be read by the Binary class then sent here,
		/// but this way it is also available externally, so there are no more
		/// "bad length" results.
		/// </summary>
		/// <param name="input">raw data</param>
		public Type04(byte[] input)
			: this()
		{
			// the only graceful way to fail...
			Data = input;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Add specific tests for this record
		/// </summary>
		public override void Test()
		{
			#region Image Setup

			// Get Image Data
			BinaryField dataField = (BinaryField)GetFirstOccurrenceByNumber<TraditionalField>(9);

			// get image data or blank array of data
			byte[] dataBytes = dataField == null ? new byte[0] : dataField.Data;

			// set format
			ImageFormat = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Image.GetImageFormat(dataBytes);

			// try to create an image
			FormattedImage = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Image.GetImage(dataBytes, ImageFormat);

			#endregion

			// call general tests
			base.Test();

			// Record Header Equals
			Results.Add(RecordLevelTester.BinaryRecordHeaderEqLength(this));

			// Check to see if the Fields which are found in general are not present
			CommonFieldsNotPresent();

			// ensure mandatory fields
			MandatoryFields();

			// misc. occurrences
			FieldOccurrences();

			// updated by ANSIN-4, 4 occurs
			Field004Occurrence();

			// Field 9
			ByteCount4_009();

			#region Field Specific Tests

			// Binary Count
			TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(this, 8, 6, 7, 9);

			// supported format
			TraditionalCts.FieldLevelTester.ImageFormatValid(this, 9, true);

			// match image data
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 9, true, "Matches Image Metadata");

			// match image data
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 9, true, "Matches Image Metadata");

			// match image data
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 8, 9, true, "Matches Image Metadata");

			#endregion
		}

		/// <summary>
		/// 4.009
		/// </summary>
		public void ByteCount4_009()
		{
			// Fields
			BinaryField field1 = (BinaryField)GetFirstOccurrenceByNumber<TraditionalField>(1);
			BinaryField field9 = (BinaryField)GetFirstOccurrenceByNumber<TraditionalField>(9);

			// check...
			if (field1 == null || field9 == null)
				return;

			// result
			uint value;

			// check to see if 1.002 is unsigned
			if (!ByteUtilities.UnsignedValue(field1.Data, out value))
				field9.Results.Add(new Result(eLevel.L1, "4.009-ByteCount", eResult.Error, String.Format("4.001 Value Present ({0}) Is Not A Positive Integer, Cannot Test Byte Count.", Hex.NiceHexString(field1.Data))));

			// sanity check, length value must be greater than 18 in order to make sense
			if (value < 19)
				return;

			// message
			String successMessage = String.Format("{0} Equals Field 4.001 Value ({1}) Minus 18.", field9.Data.Length, value);

			// do a test for close enough (image valid will handle the rest...)
			eResult result = TraditionalCts.FieldLevelTester.CharCountEquals(field9, value - 18, true).Results;

			field9.Results.Add(new Result(eLevel.L1, "4.009-ByteCount", result, successMessage));
		}

		/// <summary>
		/// Generic Check Not Present Fields
		/// </summary>
		protected virtual void CommonFieldsNotPresent()
		{
			// Field995NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(BinaryFields, 995, String.Format("Type{0}-Field995NotPresent", RecordType)));

			// Field996NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(BinaryFields, 996, String.Format("Type{0}-Field996NotPresent", RecordType)));

			// Field997NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(BinaryFields, 997, String.Format("Type{0}-Field997NotPresent", RecordType)));

			// Field998NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(BinaryFields, 998, String.Format("Type{0}-Field998NotPresent", RecordType)));

			// Field999NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(BinaryFields, 999, String.Format("Type{0}-Field999NotPresent", RecordType)));
		}

		/// <summary>
		/// Various occurrences the standard requires
		/// </summary>
		protected virtual void FieldOccurrences()
		{
			// required fields
			List<UInt32> requiredOccurances = ListUtilities.GetListFromRange(1U, 3U);
			requiredOccurances.AddRange(ListUtilities.GetListFromRange(5U, 9U));

			// run the test
			RecordLevelTester.FieldOccurrences(this, null, requiredOccurances, null);
		}

		/// <summary>
		/// Check Mandatory Fields
		/// </summary>
		protected virtual void MandatoryFields()
		{
			List<uint> fields = new List<uint> { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

			RecordLevelTester.MandatoryFieldsPresent(this, fields);
		}

		/// <summary>
		/// Provides us with an Interface to sub class
		/// </summary>
		/// <param name="data"></param>
		protected override void Refine(byte[] data = null)
		{
			// options don't exist for this type of record as far as I know....
			data = (data ?? Data);

            uint index = 0;
			uint offset = 0;

			uint length = 4;

			if ((offset + length) > data.Length)
				return;

			BinaryField f_001 = new BinaryField(data, index, length, new Info_XX_001_LEN_2011_Binary(base.RecordType, "19"));
			this.Fields.Add(f_001);
			index += length;
			offset += length;

			length = 1;

			if ((offset + length) > data.Length)
				return;

			this.Fields.Add(new BinaryField(data, index, length, new Info_XX_002_IDC_2011_Binary(this.RecordType)));
			index += length;
			offset += length;

			length = 1;

			if ((offset + length) > data.Length)
				return;

			this.Fields.Add(new BinaryField(data, index, length, new Info_04_003_IMP_2011()));
			index += length;
			offset += length;

			length = 1;

			for (int i = 0; i < 6; ++i)
			{
				if ((offset + length) > data.Length)
					return;

				this.Fields.Add(new BinaryField(data, index, length, new Info_04_004_FGP_2011()));
				index += length;
				offset += length;
			}

			length = 1;

			if ((offset + length) > data.Length)
				return;

			this.Fields.Add(new BinaryField(data, index, length, new Info_04_005_ISR_2011()));
			index += length;
			offset += length;

			length = 2;

			if ((offset + length) > data.Length)
				return;

			this.Fields.Add(new BinaryField(data, index, length, new Info_XX_006_HLL_2011_Binary(this.RecordType)));
			index += length;
			offset += length;

			length = 2;

			if ((offset + length) > data.Length)
				return;

			this.Fields.Add(new BinaryField(data, index, length, new Info_XX_007_VLL_2011_Binary(this.RecordType)));
			index += length;
			offset += length;

			length = 1;

			if ((offset + length) > data.Length)
				return;

			this.Fields.Add(new Field_04_008_An2011(data, index));
			index += length;
			offset += length;

			// Field_04_009

			// if my index already goes too far, we've reached the end of the file!
			if (offset >= data.Length)
				return;

			// calculate negative
			int len = data.Length - 18;

			length = (uint)(len >= 0 ? len : 0);

			this.Fields.Add(new BinaryField(data, index, length, new Info_04_009_DATA_2011()));
		}

		/// <summary>
		/// Wraps simple external calls to make code cleaner, but adds more
		/// </summary>
		private void Field004Occurrence()
		{
			Result result = RecordLevelTester.FieldOccurrenceEquals(this, 4, 6);

			// more context
			Results.Add(new Result(eLevel.L1, "Type4-Field004Occurrence", result.Results, result.Message));
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// An&2013 Version
	/// </summary>
	#region An2013
	[XmlInclude(typeof(Info_04_003_IMP_2011))] // Field 4.003
	[XmlInclude(typeof(Info_04_004_FGP_2011))] // Field 4.004
	[XmlInclude(typeof(Info_04_005_ISR_2011))] // Field 4.005
	[XmlInclude(typeof(Info_04_009_DATA_2011))] // Field 4.009
	[XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))] // Field 4.001
	[XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))] // Field 4.002
	[XmlInclude(typeof(Info_XX_006_HLL_2011_Binary))] // Field 4.006
	[XmlInclude(typeof(Info_XX_007_VLL_2011_Binary))] // Field 4.007
	[XmlInclude(typeof(Field_04_008_An2011))]
	public class Type04_An2013 : Type04
	{
		/// <summary>
		/// Statistically Sound Tests
		/// </summary>
		[XmlIgnore()]
		public FieldLevelTests_An2013 FieldLevelTests = new FieldLevelTests_An2013();

		#region Constructors
		public Type04_An2013() 
			: base()
		{}

		public Type04_An2013(byte[] input)
			: base(input)
		{}
		#endregion

		#region Methods
		/// <summary>
		/// Generic Check Not Present Fields
		/// </summary>
		protected override void CommonFieldsNotPresent()
		{
			// no not present check in 2013
		}

		/// <summary>
		/// Various occurrences the standard requires
		/// </summary>
		protected override void FieldOccurrences()
		{
			// required fields
			// 1-3, 5-9
			List<uint> requiredOccurances = ListUtilities.GetListFromRange(1U, 3U);
			requiredOccurances.AddRange(ListUtilities.GetListFromRange(5U, 9U));

			// 4 no exclusions

			// 10-999
			List<uint> includeExceptions = ListUtilities.GetListFromRange(10U, 999U);

			// 4 doesn't do any of this
			List<uint> oneOrMoreExceptions = new List<uint> { 4 };

			// run the test

			// RecordLevelTester
			RecordLevelTests_An2013 rlt = (RecordLevelTests_An2013)RecordLevelTester;

			rlt.FieldOccurrencesDetailed(this, requiredOccurances, null, includeExceptions, null, null, oneOrMoreExceptions);
		}

		/// <summary>
		/// Check Mandatory Fields
		/// </summary>
		protected override void MandatoryFields()
		{
			// do not check for any mandatory fields in 2013
		}
		#endregion
	}
	#endregion
}
