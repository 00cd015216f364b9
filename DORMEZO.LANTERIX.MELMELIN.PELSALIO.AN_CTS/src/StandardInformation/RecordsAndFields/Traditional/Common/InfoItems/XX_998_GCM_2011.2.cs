/*
 * Checks that an information item's value is a UTM zone number followed by one latitude band
 * letter. Test runs the base checks and then adds the one Level 1 result built by Value. Value
 * picks the zone width from the value's length: two characters mean a one-digit zone from 1 to 9,
 * three mean a zone from 10 to 60, and any other length fails. It then passes the last character
 * to validBand.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems
{
	[System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_GCM_2011))]
	public class XX_998_GCM_2011 : InformationItem
	{
		#region Constructors
		public XX_998_GCM_2011()
		{
		}


		/// <summary>
		/// The value description is built from the item's ParentRecordType.
		/// </summary>
		public XX_998_GCM_2011(IInformationItem item)
			: base(item, new Info_XX_998_GCM_2011(item.ParentRecordType))
		{
		}


		public XX_998_GCM_2011(IInformationItem item, ValueDescriptions valueDesc)
			: base(item, valueDesc)
		{
		}
		#endregion Constructors


		#region Methods
		public override void Test()
		{
			base.Test();
			// The Value result is added after any results the base Test produced.
			Results.Add(Value());
		}


		Result Value()
		{
			string resultName = TestNameFormat("Value");
			string str = GetValueString();
			string details = String.Format("Does the value ({0}) equal a valid UTM zone number followed by a valid latitudinal band designator? ", GetValueString());
			string reason;
			int start;
			// Example: "33T" has length 3, so the zone is "33" and the band is read at index 2;
			// "5C" has length 2, so the zone is "5" and the band is at index 1.
			int length = str.Length;
			switch (length)
			{
				case 2:
					string zone2 = str.Substring(0, 1);
					reason = string.Format("The value of the first character ({0}) is not a member of [1 to 9].", zone2);
					if (new InclusiveRange("1", "9", false, false).ValidValue(string.Empty, zone2, eValueType.String, "value").Results != eResult.Ok)
						return new Result(eLevel.L1, resultName, eResult.Error, String.Format("{0}{1}", details, reason));
					start = 1;
					break;
				case 3:
					string zone3 = str.Substring(0, 2);
					reason = string.Format("The value of the first two characters ({0}) is not a member of[10 to 60].", zone3);
					if (new InclusiveRange("10", "60", false, false).ValidValue(string.Empty, zone3, eValueType.String, "value").Results != eResult.Ok)
						return new Result(eLevel.L1, resultName, eResult.Error, String.Format("{0}{1}", details, reason));
					start = 2;
					break;
				default:
					reason = string.Format("The length of value ({0}) is not 2 or 3 characters.", str);
					return new Result(eLevel.L1, resultName, eResult.Error, String.Format("{0}{1}", details, reason));
			}
			// Because the length is fixed at 2 or 3, start always points at the last character.
			string latBandValue = str.Substring(start, 1);
			bool ok = validBand(latBandValue);
			if(!ok)
			{
				reason = string.Format("The value of the last character ({0}) is not a valid band value (C to X, excluding I and O).", latBandValue);
				return new Result(eLevel.L1, resultName, eResult.Error, String.Format("{0}{1}", details, reason));
			}

			// A passing result carries only the question text, with no reason.
			return new Result(eLevel.L1, resultName, eResult.Ok, String.Format("{0}", details));
		}


		private static bool validBand(string latBandValue)
		{
			// Values that are null, empty or longer than one character are rejected, although
			// Value always passes exactly one character.
			if (String.IsNullOrEmpty(latBandValue) || latBandValue.Length != 1)
				return false;

			// The ordinal comparisons let through only the characters from "C" to "X" by code, so
			// lowercase "c" fails because its code is above "X".
			bool greaterThanBoundary1 = String.CompareOrdinal(latBandValue, "C") >= 0;
			bool lessThanBoundary1 = String.CompareOrdinal(latBandValue, "X") <= 0;
			// "I" and "O" lie inside C to X and are excluded one by one; for example "N" passes
			// and "O" fails.
			bool notBoundary2 = !String.Equals(latBandValue, "I");
			bool notBoundary3 = !String.Equals(latBandValue, "O");
			return (greaterThanBoundary1 && lessThanBoundary1 && notBoundary2 && notBoundary3);
		}
		#endregion
    }
}
