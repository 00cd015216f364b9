using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes
{
	#region Class RecordElement

	[XmlType("Record_Element")]
	[XmlInclude(typeof(StringBuilder))]
	public abstract class RecordElement : Library_AN.Records.RecordElement
	{
		#region Class Methods

		protected RecordElement() { }
		protected RecordElement(XElement root, uint recType) : base(root, recType) { }

		/// <summary>
		///   Returns the value of the XML RecordCategoryCode element as a string.
		/// </summary>
		/// <returns> A string which contains the biom:RecordCategoryCode element's value. </returns>
		public override string GetRecordCategoryCode()
		{
			// Get a list of valid elements by Name, unordered.
			var elements = GetElementsByNameAndType<ValueElement>(RecordCategoryCodeBase.Info, false).ToList();

			// A missing RecordCategoryCode gives an empty string, not null, so callers cannot tell
			// "absent" from "present but empty".
			if (elements.Count == 0)
				return string.Empty;

			// Assume there is only one element of this type.
			return elements.First().GetValueString();
		}

		/// <summary>
		///    Tests the header.
		/// </summary>
		public override void Test()
		{
			// Include formatted image from base64 encoded image.
			var imageXElement = GetElementsByNameAndType<BinaryBase64ObjectBase>(BinaryBase64ObjectBase.Info, true).FirstOrDefault();
			// The image is decoded before base.Test() runs, so ImageFormat and FormattedImage are
			// already set when the base tests and the report use them; a record with no base64
			// object leaves both untouched.
			if (imageXElement != null)
			{
				byte[] theBytes;
				imageXElement.GetBinaryImageValue(out theBytes);
				ImageFormat = Image.GetImageFormat(theBytes);
				FormattedImage = Image.GetImage(theBytes, ImageFormat);
			}

			base.Test();

			Results.Add(Test001First());

			// Type-1 records get only the first-element check; every other record type also gets
			// the ImageReferenceIdentification check.
			if (RecordType == 1) return;

			Results.Add(Test002Second());
		}

		#region Class Properties

		/// <summary>
		/// Gets the identification field (IDC).
		/// </summary>
		/// <value> The IDC. </value>
		public override uint? Idc
		{
			get
			{
				// Get the first ImageReferenceIdentification element in this record
				var element =
					GetElementsByType<ImageReferenceIdentificationBase>(false).FirstOrDefault();

				// Null is returned both when the element is absent and when its value does not
				// parse as a uint, such as a negative, non-numeric or overflowing value.
				if ((element == null) || (!element.GetValueUint(out var value)))
				{
					// This is because the field is not present in the record.
					return null;
				}

				// the value is good
				return value;
			}
		}

		#endregion

		#region AddTests
		/// <summary>
		/// Builds one Level2 result for the whole record: PASS with only the requirement sentence,
		/// or FAIL with a count and the list of errors.
		/// </summary>
		protected Result TestCardinality()
		{
			// Create a string format for the test name.
			var testName = TestNameFormat("Cardinality", SharedConstants.Niem);

			var sb = new StringBuilder("All elements in the record shall conform to the cardinality requirements found in Annex G of the base standard. ");

			// Check each element (that does not represent a field) against the cardinality requirements.
			// Any errors will be returned in the errorList.
			var errorList = GetCardinalityErrors();

			// Are there any errors?
			var cx = errorList.Count;

			var rx = (cx == 0) ? eResult.Ok : eResult.Error;

			if (rx == eResult.Ok)
			{
				return new Result(eLevel.L2, testName, rx, sb.ToString());
			}

			// For example, two errors give "(2) Cardinality errors present: A, B" once the
			// trailing comma is removed.
			var s = $"({cx}) " + (cx > 1 ? "Cardinality errors present:" : "Cardinality error present:");
			sb.Append($"{s}");

			foreach (var item in errorList.ToList())
			{
				sb.Append($" {item}, ");
			}

			// Get rid of the final comma.
			sb.Remove(sb.Length - 2, 2);

			return new Result(eLevel.L2, testName, rx, sb.ToString());
		}

		protected Result TestMandatoryElementsPresent()
		{
			// Create a string format for the test name.
			var testName = TestNameFormat("MandatoryCondCode", SharedConstants.Niem);

			var sb = new StringBuilder("All mandatory elements shall be present in the record. ");

			// Check each element (that does not represent a field) against the MandatoryElements list.
			// Any missing mandatory elements will be returned in the errorList.
			if (MandatoryElements == null || MandatoryElements.Count == 0)
				return new Result(eLevel.L1, testName, eResult.Ok, "There are no mandatory requirements for elements in this record.");
			
			var errorList = GetMissingMandatoryElements();

			// Are there any errors?
			var cx = errorList.Count;

			var rx = (cx == 0) ? eResult.Ok : eResult.Error;

			if (rx == eResult.Ok)
			{
				return new Result(eLevel.L1, testName, rx, sb.ToString());
			}

			var s = $"({cx}) " + (cx > 1 ? "Missing mandatory elements:" : "Missing mandatory element:");
			sb.Append($"{s}");

			foreach (var item in errorList.ToList())
			{
				sb.Append($" {item}, ");
			}

			// Get rid of the final comma.
			sb.Remove(sb.Length - 2, 2);

			return new Result(eLevel.L1, testName, rx, sb.ToString());
		}
		#endregion

		#region Unique Field Tests
		/// <summary>
		/// 1.	Niem.[RecordType].001-First: There is no explicit test for this field in the specification, but all Type1 and Type2 records require biom:RecordCategoryCode and therefore require the test be written for them.
		/// </summary>
		/// <returns></returns>
		private Result Test001First()
		{
			var testName = TestNameFormat($"{RecordType}.001-First", SharedConstants.Niem);

			// Get the list of elements in the record.
			var allElements = Elements.ToList();

			// An empty record fails here instead of throwing on First().
			if (allElements.Count == 0)
			{
				return new Result(eLevel.L1, testName, eResult.Error, "There are no elements present in the record.");
			}

			var s = allElements.First().GetRootName();
			// The name is compared with the fully qualified name, so a RecordCategoryCode in
			// another namespace or prefix does not match.
			var b = s == RecordCategoryCodeBase.Info.FullyQualifiedElementName;

			var title = $"The first element ({s}) in the record shall be <biom:RecordCategoryCode>.";

			return new Result(eLevel.L1, testName, b ? eResult.Ok : eResult.Error, title);
		}

		/// <summary>
		/// Test 002Second: The second element in every record (other than Type-1) shall be <biom:ImageReferenceIdentification>
		/// </summary>
		/// <returns></returns>
		private Result Test002Second()
		{
			var testName = TestNameFormat($"{RecordType}.002-Second", SharedConstants.Niem);

			// Get the list of elements in the record.
			var allElements = Elements.ToList();

			// The record must hold a second element, and it must be the ImageReferenceIdentification,
			// compared by fully qualified name as in Test001First.
			var result = allElements.Count > 1 && allElements[1].GetRootName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName;

			return new Result(eLevel.L1, testName, result ? eResult.Ok : eResult.Error, "The second element in every record (other than Type-1) shall be <biom:ImageReferenceIdentification>.");
		}

		#endregion

		#region Other methods not used..

		/// <summary>
		/// This test is not defined in the Base specification.  But it is required for every record type except Type-1 records.
		/// </summary>
		public void AddTest002Exists()
		{
			var testName = TestNameFormat($"{RecordType}.002-Exists", SharedConstants.Niem);

			// Get a list of valid elements by Name, unordered.
			var elements = GetElementsByName(ImageReferenceIdentificationBase.Info, false);

			var result = (elements.Count > 0);

			Results.Add(new Result(eLevel.L1, testName, result ? eResult.Ok : eResult.Error, "Each record (other than Type-1) shall include an IDC field."));
		}
		#endregion

		#endregion
	}

	#endregion
}
