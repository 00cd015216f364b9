using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type02
{
	#region Main Type
	/// <summary>
	/// Type-02 user-defined descriptive text records support the user-definition of
	/// application-specific tagged fields.
	/// 
	/// Type-02 records are variable-length records containing one or more tagged
	/// user-defined ASCII fields.
	/// 
	/// The ASCII fields defined for this record type are application-dependent,
	/// implementation-level business rules.
	/// </summary>
	[XmlInclude(typeof(Info_02_001_LEN_2011))] // Field 2.001
	[XmlInclude(typeof(UserDefinedTaggedField))]
	[XmlInclude(typeof(Info_XX_002_IDC_2011))] // Field 2.002
	public class Type02 : TaggedRecord
	{
		#region Constructors
		/// <summary>
		/// Creates a Type-02 record.
		/// </summary>
		public Type02()
		{
			// record
			Description = "User-defined descriptive text";
			RecordType = RecordTypeNumber = 2;
		}

		/// <summary>
		/// Create a Type-02 record from an array of bytes.
		/// The data should really be read by the Binary class then sent here,
		/// but this way it is also available externally, so there are no more
		/// "bad length" results.
		/// </summary>
		/// <param name="input">raw data</param>
		public Type02(byte[] input)
			: this()
		{
			// the only graceful way to fail...
			Data = input;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the TaggedField converted to a specific Field[As] implementation
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public override TaggedField Refine(TaggedField field)
		{
			// error condition
			if (field == null)
			{
				return new UndefinedTaggedField();
			}

			// turn a generic binary field into a specific field as specified
			TaggedField returnField;

			switch (((TraditionalField)field).FieldNumber)
			{
				#region Fields
				case 1: returnField = new ValueTaggedField(field, new Info_02_001_LEN_2011()); break;
				case 2: returnField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber)); break;
				// Unknown
				case 0: returnField = new UndefinedTaggedField(field); break;
				#endregion

				// User defined fields
				default: returnField = new UserDefinedTaggedField(field); break;
			}

			// done...
			return returnField;
		}

		/// <summary>
		/// Add specific tests for this record
		/// </summary>
		public override void Test()
		{
			// call base
			base.Test();

			// Field 001 Check
			RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
						
			// not present checks
			FieldsNotPresent();

			// mandatory field presence
			MandatoryFields();

			// ensure fields occurrence
			FieldOccurrences();
		}

		/// <summary>
		/// Check Occurrences
		/// </summary>
		protected virtual void FieldOccurrences()
		{
			// build occurrence list
			List<uint> requiredOccurrences = new List<uint> { 1, 2 };

			// check
			RecordLevelTester.FieldOccurrences(this, null, requiredOccurrences, null);
		}

		/// <summary>
		/// Generic Check Not Present Fields
		/// </summary>
		protected virtual void FieldsNotPresent()
		{
			// Field995NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 995, String.Format("Type{0}-Field995NotPresent", RecordType)));

			// Field996NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 996, String.Format("Type{0}-Field996NotPresent", RecordType)));

			// Field997NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, String.Format("Type{0}-Field997NotPresent", RecordType)));

			// Field998NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 998, String.Format("Type{0}-Field998NotPresent", RecordType)));

			// Field999NotPresent
			Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 999, String.Format("Type{0}-Field999NotPresent", RecordType)));
		}

		/// <summary>
		/// Check Mandatory Fields
		/// </summary>
		protected virtual void MandatoryFields()
		{
			// exact fields
			List<uint> fields = new List<uint> { 1, 2 };

			RecordLevelTester.MandatoryFieldsPresent(this, fields);
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// An&2013 Version
	/// </summary>
	#region An2013
	[XmlInclude(typeof(Info_02_001_LEN_2011))] // Field 2.001
	[XmlInclude(typeof(Info_XX_002_IDC_2011))] // Field 2.002
	[XmlInclude(typeof(UserDefinedTaggedField))]
	public class Type02_An2013 : Type02
	{
		#region Constructors
		public Type02_An2013()
			: base()
		{}

		public Type02_An2013(byte[] input)
			: base(input)
		{}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the TaggedField converted to a specific Field[As] implementation
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public override TaggedField Refine(TaggedField field)
		{
			return base.Refine(field);
		}

		protected override void FieldOccurrences()
		{
			// build occurrence list
			List<uint> requiredOccurrences = new List<uint> { 1, 2 };

			// RecordLevelTester
			RecordLevelTests_An2013 rlt = (RecordLevelTests_An2013)RecordLevelTester;

			// check
			rlt.FieldOccurrencesDetailed(this, requiredOccurrences, null, null, null, null, null);
		}

		protected override void FieldsNotPresent()
		{
			// no not present check in 2013
		}

		protected override void MandatoryFields()
		{
			// do not check for any mandatory fields in 2013
		}
		#endregion
	}
	#endregion
}
