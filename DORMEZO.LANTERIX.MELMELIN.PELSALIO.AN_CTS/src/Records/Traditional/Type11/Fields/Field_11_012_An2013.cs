using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
	/// <summary>
	/// Describes the physical category of media material on which the audio content recorded, and may capture the
	/// medium type, medium number, reel number, and file sequence number within a reel.
	/// </summary>
	[XmlInclude(typeof (Info_11_012_COM_2013))]
	[XmlInclude(typeof (Info_11_012_RSU_2013))]
	[XmlInclude(typeof (Info_11_012_STK_2013))]
	[XmlInclude(typeof (Info_11_012_RSP_2013))]
	[XmlInclude(typeof (Info_11_012_MTD_2013))]
	[XmlInclude(typeof (Info_11_012_EQD_2013))]
	[XmlInclude(typeof (Info_11_012_TRC_2013))]
	public class Field_11_012_An2013 : TaggedField
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of Field_11_012_An2013.
		/// </summary>
		public Field_11_012_An2013()
		{
		}

		/// <summary>
		/// Creates an instance of Field_11_012_An2013 and copies its field_level values from baseField.
		/// </summary>
		/// <param name="baseField">   The field containing the field_level values to be copied into this object.</param>
		public Field_11_012_An2013(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "Physical Media Object";
			Mnemonic = "PMO";
			CondCode = eCondition.Mandatory;
			Structure = eFieldStructure.MutipleInformationItems;
			// Runs after base(baseField) has copied the subfields, because it rewrites them in
			// place. The parameterless constructor, which XmlSerializer needs, sets no metadata
			// and refines nothing.
			RefineInfoItems();
		}

		#endregion

		/// <summary>
		/// Gets a bool expressing whether ot not this field is properly shaped so that tests may be performed on the
		/// field safely.
		/// </summary>
		public override bool ProperShape
		{
			// Seven is the number of items that RefineInfoItems and the tests below reach by
			// position, zero-based 0 to 6.
			get { return FieldLevelTester.ProperShapeInfoItems(this, 7); }
		}

		/// <summary>
		/// Searches InformationItems for information items with certain tags and replaces each of those with an
		/// instance of an information_item_level class best suited to test the content of each.  This method,
		/// many times, but not for this Type-11 Family of Audio Records, will result in invalid SubFields that should
		/// then be removed from the record and replaced with more subField_level instances tailored to the
		/// content for testing.
		/// </summary>
		protected virtual void RefineInfoItems()
		{
			// Only the first subfield is refined. Position n holds item n+1, e.g. index 5 is
			// 11.012.006 (STK). Each replacement is guarded by a presence check.
			SubField subField = SubFields[0];
			if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
			{
				subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
					new Info_11_012_MTD_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
			{
				subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
					new Info_11_012_RSP_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
			{
				subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
					new Info_11_012_RSU_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
			{
				subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
					new Info_11_012_EQD_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
			{
				subField.InformationItems[4] = new InformationItem(subField.InformationItems[4],
					new Info_11_012_TRC_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
			{
				subField.InformationItems[5] = new InformationItem(subField.InformationItems[5],
					new Info_11_012_STK_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 6))
			{
				subField.InformationItems[6] = new InformationItem(subField.InformationItems[6],
					new Info_11_012_COM_2013());
			}
		}

		/// <summary>
		/// The 'set of tests performed on any Traditional Field and each of its descendents.
		/// </summary>
		/// <seealso cref="Field.Test()"/>
		/// <seealso cref="Field.Results"/>
		public override void Test()
		{
			base.Test();
			// This is added before the shape check so a malformed field still gets its count
			// verdict. Item 1 (MTD) is the only tag left out of the list.
			Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 7, new List<uint> {2, 3, 4, 5, 6, 7}));
			// The tests below reach items by position, so they are skipped when the shape is
			// wrong.
			if (!ProperShape) return;
			TestInfoItems();
			AddTest_RSU_Conditional();
			AddTest_STK_Value_Dependent();
		}

		/// <summary>
		/// If RSP is present, then RSU is also present.
		/// </summary>
		protected virtual void AddTest_RSU_Conditional()
		{
			var ii1 = new Info_11_012_RSP_2013();
			var ii2 = new Info_11_012_RSU_2013();
			// The rule runs one way: RSP requires RSU, but RSU alone is accepted.
			FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, ii1, ii2);
		}

		/// <summary>
		/// Conduct a 'Value Dependent' test to verify, if 11.012.006 (STK) is
		/// present, whether there are no more '|' delimited values than specified in 11.012.005 (TRC) and, further,
		/// whether the track numbers, themselves, exceed that value.  If not, the test fails.
		/// </summary>
		protected virtual void AddTest_STK_Value_Dependent()
		{
			var ii_stk = SubFieldUtilities.GetInformationItemAt(this, 0, 5);
			var ii_trc = SubFieldUtilities.GetInformationItemAt(this, 0, 4);
			// Without STK no result is recorded at all, not even a Pass.
			if (ii_stk == null) return;
			var ii_stkInfo = new Info_11_012_STK_2013();
			var ii_trcInfo = new Info_11_012_TRC_2013();
			var testname = ii_stk.TestNameFormat("Value-Dependent");
			var sbResults = new StringBuilder(string.Format(
				"The number of '|' delimited values in {0} must be less than or equal to the value of {1}, and each of the " +
				"delimited values must be a valid track number, also less than or equal to the " +
				"value of {1}.", ii_stkInfo.TestTitle(), ii_trcInfo.TestTitle()));
			var vals = CsvFormat.GetListFromString(ii_stk.GetValueString(), '|');
			uint trValNum;
			// A missing, empty or non-integer TRC passes. The result goes on TRC when that item
			// exists, otherwise on STK.
			if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii_trc) || !ii_trc.GetValueUint(out trValNum))
			{
				sbResults.Append(string.Format(" {0} was not present or does not contain a valid value, so there is no requirement.",
					ii_trcInfo.TestTitle()));
				(ii_trc ?? ii_stk).Results.Add(new Result(eLevel.TestCriteria, testname, eResult.Pass, sbResults.ToString()));
			}
			else
			{
				// The test passes for track numbers above TRC, so passing here marks a value as
				// bad. With TRC 3, STK "1|3|5" yields [5].
				var vt = new GreaterThan(trValNum.ToString(CultureInfo.InvariantCulture));
				var res = vals.Where(val => vt.ValidValue("", val.ToString(CultureInfo.InvariantCulture), eValueType.NonNegativeInteger).Results == eResult.Pass).ToList();
				var strBadVals = CsvFormat.GetCsvFromList(res);
				// This counts delimited values, duplicates included. TRC 2 with STK "1|2|2" fails
				// here although no value exceeds 2.
				bool goodNum = vals.Count <= trValNum;
				bool allPass = res.Count == 0;
				sbResults.Append(string.Format(" Results: {0} '|' delimited {1} present in {2}, and {3} value equals {4}.",
					vals.Count, ((vals.Count == 1) ? "value is" : "values are"), 
					ii_stkInfo.TestTitle(), ii_trcInfo.TestTitle(), trValNum));
				sbResults.Append((allPass ?
					string.Format(" All {0} '|' delimited values are valid and less than {1} value {2}.", ii_stkInfo.TestTitle(), ii_trcInfo.TestTitle(), trValNum) :
					string.Format(" The following {0} '|' delimited values are not valid: [{1}].", ii_stkInfo.TestTitle(), strBadVals))
					);
				// Both the count and the per-value check must hold for a Pass.
				ii_stk.Results.Add(new Result(eLevel.TestCriteria, testname, 
					(goodNum && allPass ? eResult.Pass : eResult.Fail), sbResults.ToString()));
			}
		}
	}
}
