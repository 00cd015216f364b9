using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Conditionals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using BinaryField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.BinaryField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04.Fields
{
	/// <summary>
	/// Compression algorithm used.
	/// This field contains an ASCII numeric value indicating
	/// which, if any, compression was applied to the binary image data.
	/// The values "2" and "3" were defined in prior versions of the standard
	/// and may still appear in data files.
	/// Values: ‘0’, ‘1’
	///         ‘2’ = (defined in prior version of standard and may appear in older data)
	///         ‘3’ = (defined in prior version of standard and may appear in older data)
	/// </summary>
	[XmlInclude(typeof(Info_04_008_CGA_2011))]
	public class Field_04_008_An2011 : BinaryField, IHasValueDescription
	{
		/// <summary>
		/// Field Length, Supporting Up To 255 Possible Compression Algorithms
		/// </summary>
		private const uint maxLength = 1;

		public Field_04_008_An2011()
			: base()
		{
		}

		public Field_04_008_An2011(IList<byte> data, uint index)
			: base(data, index, maxLength, new Info_04_008_CGA_2011())
		{
		}

		/// <summary>
		/// Add Specific Tests For This Field
		/// </summary>
		public override void Test()
		{
			// Call Base
			base.Test();

			Results.Add(ValueTest());
		}

		public Result ValueTest()
		{
			// test name
			string name = TestNameFormat("Value");

			//--------------
			// Legacy values
			//--------------
			CondValueTest cvt = new CondValueTest(new MemberOf(new List<string> { "2", "3" }),
				this, RecordType, FieldNumber, Mnemonic);

			if (cvt.Status)
			{
				string message = String.Format("{0} Is Member Of Legacy Values: 2, 3", GetValueString(false));

				return new Result(eLevel.L1, name, eResult.Warning, message);
			}

			//----------------------
			// OK we are not 2 or 3
			//----------------------
			CondValueTest cvt2 = new CondValueTest(new MemberOf(new List<string> { "0", "1" }),
				this, RecordType, FieldNumber, Mnemonic);

			return ConditionalTests.TestConditional(name, cvt2);
		}
    }
}
