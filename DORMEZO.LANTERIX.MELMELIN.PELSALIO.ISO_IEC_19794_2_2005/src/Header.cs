using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005
{
	/// <summary>
	/// The ISO/IEC 19794-2 open format contains specific information fields which are tagged and arranged in the 
	/// following order:
	/// 
	/// Header FingerViewArea ExtendedDataAreaLength ExtendedDataArea
	/// 
	/// This top level structure and the corresponding subfield structures are given in the table below. The general 
	/// nature of the fields is also indicated. Detailed specifications of fields are given in subsequent subsections.
	/// Field Name Field Type Subfield Name Core or Option
	/// Header Core/R Format Identifier Core
	/// Core/R Version Number Core
	/// Core/R Length of Record Core
	/// Core/NR Capture Equipment and Device ID Core
	/// Core/NR Size of Scanned Image in X Direction Core
	/// Core/NR Size of Scanned Image in Y Direction Core
	/// Core/NR X (horizontal) Resolution Core
	/// Core/NR Y (vertical) Resolution Core
	/// Core/NR Number of Finger Views Core
	/// Reserved Core
	/// FingerViewArea Core/R FingerViewHeader Core
	/// Core/R Representation Core
	/// Reserved Core
	/// ExtendedDataAreaLength Core/R ExtendedDataAreaLength Option (only if following ExtendedDataArea data present)
	/// ExtendedDataArea Option R ExtendedDataAreaTypeCode Option (only if ExtendedDataArea data present)
	/// R ExtendedDataAreaLength Option (only if ExtendedDataArea data present)
	/// R StandardizedExtendedData or VendorSpecificData Option (only if ExtendedDataArea data present)
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.FormatIdentifier))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.VersionNumber))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.RecordLength))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Capture_EquipmentCert_DeviceTypeID))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.ImageSize_X))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.ImageSize_Y))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.X_Resolution))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Y_Resolution))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.NumberOfFingerViews))]
	[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Reserved))]
	public class ISO_IEC_19794_2_Header : Header
	{
		public override void Test()
		{
			base.Test();
			MoreTest();
		}
		public override void SetupAvailableFields()
		{
			AvailableFields.Clear();
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.FormatIdentifier());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.VersionNumber());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.RecordLength());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Capture_EquipmentCert_DeviceTypeID());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.ImageSize_X());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.ImageSize_Y());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.X_Resolution());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Y_Resolution());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.NumberOfFingerViews());
			AvailableFields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Reserved());
		}
		/// <summary>
		/// Each field is read at index plus Length, which assumes Length grows as fields are added,
		/// so the fields must be added in record order; moving one shifts every later offset.
		/// </summary>
		public override void Parse(Byte[] data, UInt64 index)
		{
			// Four bytes that must equal 46 4D 52 00.
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.FormatIdentifier(data, (UInt64)(index + Length)));
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.VersionNumber(data, (UInt64)(index + Length)));
			// Four bytes read at the offset after the version number.
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.RecordLength(data, (UInt64)(index + Length)));
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Capture_EquipmentCert_DeviceTypeID(data, (UInt64)(index + Length)));
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.ImageSize_X(data, (UInt64)(index + Length)));
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.ImageSize_Y(data, (UInt64)(index + Length)));
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.X_Resolution(data, (UInt64)(index + Length)));
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Y_Resolution(data, (UInt64)(index + Length)));
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.NumberOfFingerViews(data, (UInt64)(index + Length)));
			// Reserved comes last and closes the header.
			Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.Fields.Header.Reserved(data, (UInt64)(index + Length)));
		}
		public override void AddXmlElements(System.Xml.XmlDocument doc, System.Xml.XmlElement root)
		{
		}
		private void MoreTest()
		{
		}
	}
	
	namespace Fields.Header
	{
		/// <summary>
		/// This field indicates the total number of bytes recorded in the entire ISO/IEC 19794-2 record. 
		/// Its value will be a minimum of 24 bytes.
		/// </summary>
		public class RecordLength : Field
		{
			public RecordLength()
			{
				this.FieldName = "Record Length";
				this.MinLength = 4;
				this.MaxLength = 4;
				this.SpecialType = Enumerations.eSpecial.None;
			}
			public RecordLength(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(Value());
			}
			/// <summary>
			/// The four bytes are compared with Reverse set, so the minimum of 24 applies to their
			/// big-endian value rather than to the raw byte order.
			/// </summary>
			private Result Value() { return AssertTest.GreaterThanEqual(eLevel.Fail, "Minimum Value", Data, 24u, Reverse: true); }
		}
	}
	
	namespace ExtendedDataAreas.VendorSpecific
	{
		/// <summary>
		/// 8.2.11.2 VENDOR SPECIFIC
		/// 
		/// This area contains vendor-defined data of arbitrary length. This area consists of one vendor-defined data field, which itself 
		/// may consist of any number of vendor-defined subfields. The beginning of the data field in this area must correspond to the 
		/// beginning of the indicated type in the ExtendedDataAreaTypeCode field. Since a vendor-defined data field can be of arbitrary 
		/// length, the length of the vendor-defined data field within an extended data area is determined by subtracting the length of a 
		/// ExtendedDataAreaTypeCode field plus the length in two bytes of a ExtendedDataAreaLength field from the value in two bytes for 
		/// the ExtendedDataAreaLength field.
		/// </summary>
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreaTypeCode))]
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreaLength))]
		[System.Xml.Serialization.XmlInclude(typeof(PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.VendorSpecific.Fields.VendorSpecific))]
		public class VendorSpecificArea : ExtendedData
		{
			public VendorSpecificArea()
			{
				Fields = new List<Field>();
				Results = new List<Result>();
			}
			public VendorSpecificArea(Byte[] data, UInt64 index)
			{
				Parse(data, index);
			}

			public sealed override void Parse(Byte[] data, UInt64 index)
			{
				#region Common to all Extended Data Areas

				Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
				var EDAL = new ExtendedDataAreaLength(data, index + Length);
				Fields.Add(EDAL);

				#endregion
				// A declared length shorter than the bytes already consumed would make the
				// subtraction below wrap around in unsigned arithmetic, so parsing stops with only
				// the type code and length fields.
				if (EDAL.NumericValue < Length) return;

				// The payload length is the declared area length minus the type code and length
				// fields already read, e.g. a declared length of 10 after 4 header bytes leaves 6
				// bytes of vendor data.
				var L = EDAL.NumericValue - Length;
				Fields.Add(new PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.VendorSpecific.Fields.VendorSpecific(data, index + Length, L));
			}
		}
	}

	namespace ExtendedDataAreas.CoreAndDelta.Fields
	{
		public class NumberOfCores : Field
		{
			public NumberOfCores()
			{
				this.FieldName = "Core - Number of Cores";
				this.MinLength = 1;
				this.MaxLength = 1;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public NumberOfCores(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(Value());
			}
			/// <summary>
			/// One byte may still hold up to 255, so counts above 15 fail.
			/// </summary>
			private Result Value() { return AssertTest.InclusiveRange(eLevel.Fail, "Value", Data, 0u, 15u); }
		}
	}
	
	namespace Fields.Representation
	{
		/*
		 * 8.2.3.3 MINUTIAE 
		 * 
		 * The minutia type field will carry minutia type codes specifying whether a minutia is termination or bifurcation 
		 * points. The minutiae type field will provide a method to indicate when the minutia type is unknown or 
		 * undetermined.
		 */
		public class Minutia_Type_Minutia_X : Field
		{
			public Minutia_Type_Minutia_X()
			{
				this.FieldName = "Minutia Type / Minutia X";
				this.MinLength = 2;
				this.MaxLength = 2;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public Minutia_Type_Minutia_X(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			#region Properties

			/// <summary>
			/// The top two bits give the minutia type and the low 14 bits the X position, e.g.
			/// 0x8005 gives type 2 and X 5.
			/// </summary>
			public UInt32 MinutiaType { get { return NumericValue >> 14; } }
			public UInt32 MinutiaX { get { return (UInt32)(NumericValue & ~0xC000ul); } }

			#endregion

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(MinutiaTypeValue());
				Results.Add(MinutiaXValue());
			}
			/// <summary>
			/// Type code 3 does not fit the range and fails.
			/// </summary>
			private Result MinutiaTypeValue() { return AssertTest.InclusiveRange(eLevel.Fail, "Minutia Type Value", MinutiaType, 0u, 2u); }
			private Result MinutiaXValue() { return AssertTest.InclusiveRange(eLevel.Fail, "Minutia X Value", MinutiaX, 0u, 16383u); }
		}
	}
	
	namespace Fields.Representation
	{
		/*
		 * 8.2.2.1 POSITION
		 * 
		 * The finger position field provides the capability to indicate which finger of the subject has been collected and 
		 * inserted in a fingerview.
		 */
		public class FingerPosition : Field
		{
			public FingerPosition()
			{
				this.FieldName = "Finger Position";
				this.MinLength = 1;
				this.MaxLength = 1;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public FingerPosition(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(Value());
			}
			/// <summary>
			/// Positions run from 0 to 10; any larger byte fails.
			/// </summary>
			private Result Value() { return AssertTest.InclusiveRange(eLevel.Fail, "Value", Data, 0x00u, 0x0au); }
		}
	}
	
	namespace Fields.Header
	{
		/// <summary>
		/// The Number of Finger Views field contains the number of fingerviews in the ISO/IEC 19794-2 record.
		/// </summary>
		public class NumberOfFingerViews : Field
		{
			public NumberOfFingerViews()
			{
				this.FieldName = "Number of Finger Views";
				this.MinLength = 1;
				this.MaxLength = 1;
				// A single byte has no byte order to swap, unlike the big-endian fields.
				this.SpecialType = Enumerations.eSpecial.NoEndianStorage;
			}
			public NumberOfFingerViews(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(Value());
			}
			/// <summary>
			/// The byte may hold up to 255, but more than 176 finger views fails.
			/// </summary>
			private Result Value() { return AssertTest.LessThanEqual(eLevel.Fail, "Value", Data, 176u); }
			public override void AutoFix()
			{
				// Both AutoFix and GetTemplate reset the field to one finger view, the smallest
				// usable count.
				Data = new Byte[1] { 1 };
			}
			public override void GetTemplate()
			{
				AutoFix();
			}
		}
	}
	
	namespace Fields.Header
	{
		public class Capture_EquipmentCert_DeviceTypeID : Field
		{
			public Capture_EquipmentCert_DeviceTypeID()
			{
				this.FieldName = "Capture Equipment Certification / Capture Device Type ID";
				this.MinLength = 2;
				this.MaxLength = 2;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public Capture_EquipmentCert_DeviceTypeID(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(Value());
			}
			/// <summary>
			/// No range is checked for this field; the result is only reported as opaque.
			/// </summary>
			private Result Value() { return AssertTest.Opaque(eLevel.Fail, "Value"); }
		}
	}
	
	namespace Fields.Header
	{
		/// <summary>
		/// The size of scanned image in x direction.
		/// </summary>
		public class ImageSize_X : Field
		{
			public ImageSize_X()
			{
				this.FieldName = "Image Size in X";
				this.MinLength = 2;
				this.MaxLength = 2;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public ImageSize_X(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(Value());
			}
			private Result Value() { return AssertTest.Opaque(eLevel.Fail,"Value"); }
		}
	}
	
	namespace Fields.Header
	{
		/*
		 * The Format Identifier acts as a datum close to the beginning of the ISO/IEC 19794-2 format file and is used to ensure that 
		 * the format file has not been incorrectly read or stored in an endian manner. The datum shall consist of a value equal to 
		 * 46 4D 52 00 hexadecimal.
		 */
		public class FormatIdentifier : Field
		{
			public FormatIdentifier()
			{
				this.FieldName = "Format Identifier";
				this.MinLength = 4;
				this.MaxLength = 4;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public FormatIdentifier(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				if (OverrideData != null) return;
				Results.Add(Value());
				Results.Add(LittleEndian());
			}
			private Result Value() { return AssertTest.Equal(eLevel.Fail, "Value",Data, new Byte[4]{0x46, 0x4D, 0x52, 0x00}, true); }
			/// <summary>
			/// This catches the identifier stored in reverse byte order, which shows the record was
			/// written little-endian.
			/// </summary>
			private Result LittleEndian() { return AssertTest.NotEqual(eLevel.Fail, "Little Endian", Data, new Byte[4]{0x00, 0x52, 0x4D, 0x46}, true);}
			public override void AutoFix()
			{
				// The template and the fix both write the required identifier bytes in big-endian
				// order.
				Data = new Byte[] { 0x46, 0x4D, 0x52, 0x00 };
			}
			public override void GetTemplate()
			{
				AutoFix();
			}
		}
	}
	
	namespace ExtendedDataAreas.RidgeCount
	{
		/// <summary>
		/// 8.2.4 RIDGE COUNT AREA
		/// </summary>
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreaTypeCode))]
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreaLength))]
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreas.RidgeCount.Fields.RidgeCountExtractionMethod))]
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Index_1))]
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Index_2))]
		[System.Xml.Serialization.XmlInclude(typeof(ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Count))]
		public class RidgeCountArea : ExtendedData
		{
			public RidgeCountArea()
			{
			}
			public RidgeCountArea(Byte[] data, UInt64 index)
			{
				Parse(data, index);
			}

			public sealed override void Parse(Byte[] data, UInt64 index)
			{
				#region Common to all Extended Data Areas

				Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
				var EDAL = new ExtendedDataAreaLength(data, index + Length);
				Fields.Add(EDAL);

				#endregion

				// The extraction method is read before the length check, so it is always present
				// even when the declared length is too short for any entries.
				Fields.Add(new ExtendedDataAreas.RidgeCount.Fields.RidgeCountExtractionMethod(data, index + Length));

				if (EDAL.NumericValue < Length) return;

				// L counts the bytes left after the type code, length and extraction method.
				var L = EDAL.NumericValue - Length;
				// Each entry takes three one-byte fields, so L is split into whole triples and any
				// leftover one or two bytes are not parsed, e.g. L = 10 gives 3 entries and leaves
				// 1 byte.
				var N = L / 3u;

				for(var i=0u; i<N; i++)
				{
					// The three fields of an entry are added in this order because each read
					// starts at the current Length.
					Fields.Add(new ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Index_1(data, index + Length));
					Fields.Add(new ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Index_2(data, index + Length));
					Fields.Add(new ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Count(data, index + Length));
				}
			}
		}
	}
}
