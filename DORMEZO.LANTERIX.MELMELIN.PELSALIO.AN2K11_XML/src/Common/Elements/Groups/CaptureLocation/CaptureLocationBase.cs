using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationGeographicElevation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation
{
	/// <summary>
	/// This is the base Type CaptureLocationBase.
	/// </summary>
	[XmlInclude(typeof(LocationDescriptionTextBase))]
	[XmlInclude(typeof(LocationGeographicElevationBase))]
	[XmlInclude(typeof(LocationAlternateGeographicSystemValueBase))]
	[XmlInclude(typeof(LocationUTMCoordinateBase))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(LocationTwoDimensionalGeographicCoordinateBase))]
	public class CaptureLocationBase : FieldTypeElement
	{
		/// <summary>
		/// CaptureLocationBase Xml Information - Used to return the xml version annotation back to the caller.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("CaptureLocation", Xml_Namespace.Biom);

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CaptureLocationBase()
		{
		}

		/// <summary>
		/// Constructor used to parse the information from the source node.
		/// </summary>
		/// <param name="root">The source node.</param>
		/// <param name="recType">The type of record this belongs in.</param>
		public CaptureLocationBase(XmlNode root, uint recType) : base(root, recType)
		{
			// Field number 998 and mnemonic GEO identify this group in test result names;
			// cardinality 0..1 means the group is optional and appears at most once.
			FieldNumber = 998;
			Mnemonic = "GEO";
			CardinalityMin = 0;
			CardinalityMax = 1;
			// Parse runs last so the field identity is already set when child elements are built
			// and tested.
			Parse();
		}


		/// <summary>
		/// Testing method
		/// </summary>
		public override void Test()
		{
			// Base tests run first so that their results come ahead of the conditional results in
			// Results.
			base.Test();
			Results.AddRange(TestAll_Iff_ConditionalElements());
			Results.AddRange(TestAll_IfThen_ConditionalElements());
			Results.AddRange(TestAll_IfAnyThenAll_Elements());
			// The DMS decimal checks are appended last, after the pairing and chaining rules.
			Results.AddRange(TestAllDmsElements());
		}

		/// <summary>
		/// Retrieves XML data and puts it in the Elements object.
		/// </summary>
		public override sealed void Parse()
		{
			// Children are matched by fully qualified name; order in the source is kept in
			// Elements, and duplicates are each added.
			foreach (XmlNode e in RootNode.ChildNodes)
			{
				if (e.Name == LocationDescriptionTextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LocationDescriptionTextBase(e, RecordType));
				}
				else if (e.Name == LocationGeographicElevationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LocationGeographicElevationBase(e, RecordType));
				}
				else if (e.Name == LocationTwoDimensionalGeographicCoordinateBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LocationTwoDimensionalGeographicCoordinateBase(e, RecordType));
				}
				else if (e.Name == LocationUTMCoordinateBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LocationUTMCoordinateBase(e, RecordType));
				}
				else if (e.Name == LocationAlternateGeographicSystemValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LocationAlternateGeographicSystemValueBase(e, RecordType));
				}
				else if (e.Name != An2K11_Xml.CommentId)
				{
					// Any unrecognised child other than a comment is kept as an UndefinedElement
					// so it can still be reported rather than dropped.
					Elements.Add(new UndefinedElement(e, Info, RecordType));
				}
				// Ignore all comments as they can be ANYWHERE.
			}
		}

		/// <summary>
		/// Test LTD/LGD, LTM/LGM, and LTS/LGS pairs.
		/// </summary>
		/// <returns>a list of CondIffResults</returns>
		private IEnumerable<Result> TestAll_Iff_ConditionalElements()
		{
			// Each latitude part must appear exactly when the matching longitude part appears,
			// e.g. LTM without LGM fails.
			return new List<Result>
			{
				TestIffElements(
					"LTD", "LGD",
					LatitudeDegreeValueBase.Info,
					LongitudeDegreeValueBase.Info),
				TestIffElements(
					"LTM", "LGM",
					LatitudeMinuteValueBase.Info,
					LongitudeMinuteValueBase.Info),
				TestIffElements(
					"LTS", "LGS",
					LatitudeSecondValueBase.Info,
					LongitudeSecondValueBase.Info)
			};
	}

		/// <summary>
		/// Test <paramref name="first"/> and <paramref name="second"/> using a IFF conditional.
		/// </summary>
		/// <param name="first">The name of the first. For Displaying purposes.</param>
		/// <param name="second">The name of the second. For Displaying purposes.</param>
		/// <param name="firstInfo">The xml name of the first element.</param>
		/// <param name="secondInfo">The xml name of the second element.</param>
		/// <returns>a CondIffResult</returns>
		private Result TestIffElements(string first, string second, Xml_Information firstInfo, Xml_Information secondInfo)
		{
			// The display names only build the result title, e.g. "LTD-LGD-Conditional"; the Info
			// values decide which elements are looked up.
			string name = TestNameFormat(first + "-" + second + "-" + "Conditional");
			var list1 = GetElementsByName(firstInfo);
			var cond1 = new CondElementPresent(firstInfo, list1);

			var list2 = GetElementsByName(secondInfo);
			var cond2 = new CondElementPresent(secondInfo, list2);

			// Fails when exactly one of the two elements is present; passes when both or neither
			// are.
			return ConditionalTests.TestIfAndOnlyIf(name, cond1, cond2);
		}

		/// <summary>
		/// tests All If/Thens
		/// </summary>
		/// <returns>a CondIfThenResult</returns>
		private IEnumerable<Result> TestAll_IfThen_ConditionalElements()
		{
			// These rules chain granularity: seconds need minutes and minutes need degrees, so LTS
			// alone fails twice over. OCV requires OSI but not the reverse.
			return new List<Result>
			{
				TestIfThenElements(
					"LTS", "LTM",
					LatitudeSecondValueBase.Info,
					LatitudeMinuteValueBase.Info),

				TestIfThenElements(
					"LTM", "LTD",
					LatitudeMinuteValueBase.Info,
					LatitudeDegreeValueBase.Info),

				TestIfThenElements(
					"LGS", "LGM",
					LongitudeSecondValueBase.Info,
					LongitudeMinuteValueBase.Info),

				TestIfThenElements(
					"LGM", "LGD",
					LongitudeMinuteValueBase.Info,
					LongitudeDegreeValueBase.Info),

				TestIfThenElements(
					"OCV", "OSI",
					GeographicLocationTextBase.Info,
					GeographicLocationSystemNameBase.Info)
			};
		}

		/// <summary>
		/// Test If-Then for two elements.
		/// </summary>
		/// <param name="first">The name of the first. For Displaying purposes.</param>
		/// <param name="second">The name of the second. For Displaying purposes.</param>
		/// <param name="firstInfo">The xml name of the first element.</param>
		/// <param name="secondInfo">The xml name of the second element.</param>
		/// <returns>a CondIfThenResult</returns>
		private Result TestIfThenElements(string first, string second, Xml_Information firstInfo, Xml_Information secondInfo)
		{
			string name = TestNameFormat(first + "-" + second + "-" + "Conditional");
			var list1 = GetElementsByName(firstInfo);
			var cond1 = new CondElementPresent(firstInfo, list1);

			var list2 = GetElementsByName(secondInfo);
			var cond2 = new CondElementPresent(secondInfo, list2);

			// If-then is one-way: the second element may appear without the first.
			return ConditionalTests.TestIfThen(name, cond1, cond2);
		}

		/// <summary>
		/// Runs the IF ANY THEN ALL test
		/// </summary>
		/// <returns>a list of CondIfAnyThenAllResults</returns>
		private IEnumerable<Result> TestAll_IfAnyThenAll_Elements()
		{
			var returnList = new List<Result>();
			// The three UTM parts form an all-or-nothing set: any one present requires all three.
			returnList.Add(TestIfAnyThenAllElements(
				new List<Xml_Information>
				{
					UTMGridZoneIDBase.Info,
					UTMEastingValueBase.Info,
					UTMNorthingValueBase.Info
				},
				new List<string>
				{
					"GCM",
					"GCE",
					"GCN"
				}));
			return returnList;
		}

		/// <summary>
		/// Generic Test for If Any (One of <paramref name="elements"/>) Then all (of <paramref name="elements"/>).
		/// </summary>
		/// <param name="elements">A list of the elements.</param>
		/// <param name="names">A list of the human-friendly names of each element in the same order.</param>
		/// <returns>a CondIfAnyThenAllResult</returns>
		private Result TestIfAnyThenAllElements(IEnumerable<Xml_Information> elements, List<string> names)
		{
			// The names list must follow the same order as elements; it only shapes the title,
			// e.g. "GCM-GCE-GCN-Conditional".
			var name = TestNameFormat(Library.StringFormats.CsvFormat.GetCsvFromList(names, '-') + "-" + "Conditional");
			var list = elements.Select(ele => new CondElementPresent(ele, GetElementsByName(ele))).ToList();
			return ConditionalTests.TestIfOneThenAll(name, list);
		}

		/// <summary>
		/// Test several aspects of the <see cref="LocationTwoDimensionalGeographicCoordinateBase"/>
		/// </summary>
		/// <returns>a list of results for the latitude and longitude elements</returns>
		private IEnumerable<Result> TestAllDmsElements()
		{
			// Latitude and longitude are checked separately, so each yields its own result.
			var returnList = new List<Result>();
			returnList.Add(TestConditionalDms(
				new List<Xml_Information>
				{
					LatitudeDegreeValueBase.Info,
					LatitudeMinuteValueBase.Info,
					LatitudeSecondValueBase.Info,

				},
				new List<string>
				{
					"LTD",
					"LTM",
					"LTS",
				}));
			returnList.Add(TestConditionalDms(
				new List<Xml_Information>
				{
					LongitudeDegreeValueBase.Info,
					LongitudeMinuteValueBase.Info,
					LongitudeSecondValueBase.Info,
				},
				new List<string>
				{
					"LGD",
					"LGM",
					"LGS",
				}));
			return returnList;
		}

		/// <summary>
		/// Test Decimal-Value Conditionals
		/// </summary>
		/// <param name="elements">The degree, minute and second elements, in that order.</param>
		/// <param name="names">The human-friendly names of each element in the same order.</param>
		/// <returns>a result</returns>
		public Result TestConditionalDms(List<Xml_Information> elements, List<string> names)
		{
			// Elements are indexed by position below, so null, mismatched or non-three lists are
			// rejected before any lookup.
			if (elements == null || names == null) throw new InvalidOperationException("CaptureLocation: TestConditionalDms - Null List parameter");
			if (elements.Count != names.Count) throw new InvalidOperationException("CaptureLocation: TestConditionalDms - Element and Name Lists Of Unequal Length");
			if(elements.Count != 3) throw new InvalidOperationException("CaptureLocation: TestConditionalDms - number of elements does not equal 3");
			var name = TestNameFormat(Library.StringFormats.CsvFormat.GetCsvFromList(names, '-') + "-" + "Conditional");
			var sb =
				new StringBuilder(
					string.Format(
						"If a decimal value is used in a particular <{0}> or <{1}> element, the more granular element shall not be present. ",
						elements[0].FullyQualifiedElementName, elements[1].FullyQualifiedElementName));
			// Only the first element of each name is examined; later duplicates are ignored here.
			var ele1 = GetElementsByNameAndType<ValueElement>(elements[0]).FirstOrDefault();
			var ele2 = GetElementsByNameAndType<ValueElement>(elements[1]).FirstOrDefault();
			var ele3 = GetElementsByNameAndType<ValueElement>(elements[2]).FirstOrDefault();
			// A decimal is detected only by a '.' in the value string; a degree value such as
			// "45.5" forbids both minutes and seconds.
			if (ele1 != null && ele1.GetValueString(ele1.AllowWhiteSpace).Contains("."))
			{
				sb.Append(names[0] + " contains a decimal value (" + ele1.GetValueString(ele1.AllowWhiteSpace) + ")");
				//Make sure the others aren't there
				if (ele2 != null || ele3 != null)
				{
					sb.Append(", but ");
					// Reaching this branch means at least one of ele2 and ele3 is present, so the
					// final arm can name the seconds element alone.
					sb.Append(ele2 != null ? ele3 != null ? names[1] + " and " + names[2] + " are present. " : names[1] + " is present." : names[2] + " is present.");
					return new Result(eLevel.L2, name, eResult.Error, sb.ToString());
				}
				sb.Append(", and " + names[1] + " and " + names[2] + " are not present.");
				return new Result(eLevel.L2, name, eResult.Ok, sb.ToString());
			}
			// Checked only when degrees are not decimal: a minute value such as "30.25" forbids
			// seconds.
			if (ele2 != null && ele2.GetValueString(ele2.AllowWhiteSpace).Contains("."))
			{
				sb.Append(names[1] + " contains a decimal value (" + ele2.GetValueString(ele2.AllowWhiteSpace) + ")");
				if (ele3 != null)
				{
					sb.Append(", but " + names[2] + " is present.");
					return new Result(eLevel.L2, name, eResult.Error, sb.ToString());
				}
				sb.Append(", and " + names[2] + " is not present.");
				return new Result(eLevel.L2, name, eResult.Ok, sb.ToString());
			}
			// A decimal in the seconds element is allowed, so no check is made on it.
			return
				new Result(eLevel.L2, name, eResult.Ok,
					sb.Append(string.Format("{0} and {1} do not contain decimal values, so there is no requirement.",
						names[0], names[1])).ToString());
		}
	}
}
