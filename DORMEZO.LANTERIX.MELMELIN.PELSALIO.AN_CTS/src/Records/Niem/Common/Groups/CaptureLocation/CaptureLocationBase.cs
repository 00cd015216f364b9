/*
 * Turns a capture-location XML node into typed element objects and checks the rules that tie those
 * elements together. The constructor sets the field metadata and calls Refine. Refine matches each
 * child node's name against the Info of the known location element types and adds either a
 * matching object or an UndefinedElement to Elements. Test runs the inherited checks first and
 * then appends results for four kinds of rule, each looking elements up by their Info: paired
 * latitude/longitude parts, finer parts that require coarser ones, UTM values that must appear
 * together, and decimal values that exclude finer parts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationGeographicElevation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Namespace;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognise these derived types when they sit behind base-typed
    /// members; they are the six types Refine can create.
    /// </summary>
    [XmlInclude(typeof (LocationUTMCoordinateBase))]
    [XmlInclude(typeof (LocationDescriptionTextBase))]
    [XmlInclude(typeof(LocationGeographicElevationBase))]
    [XmlInclude(typeof(LocationAlternateGeographicSystemValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(LocationTwoDimensionalGeographicCoordinateBase))]
    public class CaptureLocationBase : FieldTypeElement
    {
        /// <summary>
        /// Name and namespace of this element; Refine also passes it to each UndefinedElement as
        /// the parent's information.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("CaptureLocation", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; an instance built this way has
        /// no Elements, because Refine is not called.
        /// </summary>
        public CaptureLocationBase() { }

        /// <summary>
        /// The field metadata is set before Refine builds Elements from RootNode and RecordType,
        /// which come from the root and recType given to the base constructor; since Refine is
        /// sealed, this call always runs this class's version.
        /// </summary>
        public CaptureLocationBase(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 998;
            Mnemonic = "GEO";
            CardinalityMin = 0;
            CardinalityMax = 1;
            Refine();
        }

        /// <summary>
        /// The order of the calls is the order of the results: inherited checks, then
        /// latitude/longitude pairing, coarser-part dependencies, UTM completeness and decimal
        /// exclusion.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.AddRange(TestAll_Iff_ConditionalElements());
            Results.AddRange(TestAll_IfThen_ConditionalElements());
            Results.AddRange(TestAll_IfAnyThenAll_Elements());
            Results.AddRange(TestAllDmsElements());
        }

        /// <summary>
        /// Iterate though the child nodes and convert each one into its corresponding element
        /// </summary>
        public sealed override void Refine()
        {
            // With var, XmlNodeList enumerates as plain object, so each child is cast to XmlNode
            // before its Name is read.
            foreach (var child in RootNode.ChildNodes)
            {
                // XmlNode.Name is the qualified name including any prefix, and it is compared by
                // exact string equality, so a child written with a different prefix than the one
                // in Info falls through to UndefinedElement.
                if (((XmlNode)child).Name == LocationDescriptionTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationDescriptionTextBase((XmlNode) (child), RecordType));
                }
                else if (((XmlNode) (child)).Name == LocationGeographicElevationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationGeographicElevationBase((XmlNode) (child), RecordType));
                }
                else if (((XmlNode) (child)).Name==LocationTwoDimensionalGeographicCoordinateBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationTwoDimensionalGeographicCoordinateBase((XmlNode) (child), RecordType));
                }
                else if (((XmlNode) (child)).Name == LocationUTMCoordinateBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationUTMCoordinateBase((XmlNode) (child), RecordType));
                }
                else if (((XmlNode) (child)).Name == LocationAlternateGeographicSystemValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationAlternateGeographicSystemValueBase((XmlNode) (child), RecordType));
                }
                else if (((XmlNode) (child)).Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement((XmlNode)(child), Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Each latitude part is paired with the longitude part of the same precision: degrees with
        /// degrees, minutes with minutes, seconds with seconds; the mnemonics only make up the test
        /// name.
        /// </summary>
        private IEnumerable<Result> TestAll_Iff_ConditionalElements()
        {
            return new List<Result>
            {
                TestIffElements("LTD", "LGD",
                    LatitudeDegreeValueBase.Info,
                    LongitudeDegreeValueBase.Info),
                TestIffElements("LTM", "LGM",
                    LatitudeMinuteValueBase.Info,
                    LongitudeMinuteValueBase.Info),
                TestIffElements("LTS", "LGS",
                    LatitudeSecondValueBase.Info,
                    LongitudeSecondValueBase.Info)
            };
        }

        /// <summary>
        /// Builds a presence requirement for each of the two elements and hands both to
        /// TestIfAndOnlyIf; for example, "LTD" and "LGD" produce a description built from
        /// "LTD-LGD-Conditional".
        /// </summary>
        private Result TestIffElements(string first, string second, Xml_Information firstInfo, Xml_Information secondInfo)
        {
            var testDescription = TestNameFormat(first + "-" + second + "-Conditional");
            var firstElements = GetElementsByName(firstInfo);
            var requirementFirst = new CondElementPresent(firstInfo, firstElements);
            var secondElements = GetElementsByName(secondInfo);
            var requirementSecond = new CondElementPresent(secondInfo, secondElements);
            return ConditionalTests.TestIfAndOnlyIf(testDescription, requirementFirst, requirementSecond);
        }

        /// <summary>
        /// Each finer part depends on the next coarser one on both axes, so a present LTS needs LTM
        /// and, through that pair, LTD as well; OCV (GeographicLocationText) in the same way needs
        /// OSI (GeographicLocationSystemName).
        /// </summary>
        private IEnumerable<Result> TestAll_IfThen_ConditionalElements()
        {
            return new List<Result>
            {
                TestIfThenElements("LTS", "LTM",
                    LatitudeSecondValueBase.Info,
                    LatitudeMinuteValueBase.Info),
                TestIfThenElements("LTM", "LTD",
                    LatitudeMinuteValueBase.Info,
                    LatitudeDegreeValueBase.Info),
                TestIfThenElements("LGS", "LGM",
                    LongitudeSecondValueBase.Info,
                    LongitudeMinuteValueBase.Info),
                TestIfThenElements("LGM", "LGD",
                    LongitudeMinuteValueBase.Info,
                    LongitudeDegreeValueBase.Info),
                TestIfThenElements("OCV", "OSI",
                    GeographicLocationTextBase.Info,
                    GeographicLocationSystemNameBase.Info)
            };
        }

        /// <summary>
        /// Uses the same lookup as TestIffElements but passes the requirements to TestIfThen, with
        /// first as the condition and second as the dependent element.
        /// </summary>
        private Result TestIfThenElements(string first, string second, Xml_Information firstInfo, Xml_Information secondInfo)
        {
            var testDescription = TestNameFormat(first + "-" + second + "-Conditional");
            var firstElements = GetElementsByName(firstInfo);
            var requirementFirst = new CondElementPresent(firstInfo, firstElements);
            var secondElements = GetElementsByName(secondInfo);
            var requirementSecond = new CondElementPresent(secondInfo, secondElements);
            return ConditionalTests.TestIfThen(testDescription, requirementFirst, requirementSecond);
        }

        /// <summary>
        /// Grid zone, easting and northing form one group; the order of the Info list matches the
        /// order of the mnemonics used in the test name.
        /// </summary>
        private IEnumerable<Result> TestAll_IfAnyThenAll_Elements()
        {
            var results = new List<Result>();

            results.Add(TestIfAnyThenAllElements(new List<Xml_Information>()
            {
                UTMGridZoneIDBase.Info,
                UTMEastingValueBase.Info,
                UTMNorthingValueBase.Info
            }, new List<string>() { "GCM", "GCE", "GCN" }));

            return results;
        }

        /// <summary>
        /// One presence requirement per Info, in list order, goes to TestIfOneThenAll; the names
        /// are joined with '-' by CsvFormat and "-Conditional" is appended before TestNameFormat.
        /// </summary>
        private Result TestIfAnyThenAllElements(IEnumerable<Xml_Information> elements, List<string> names)
        {
            var testDescription = TestNameFormat(CsvFormat.GetCsvFromList(names, '-') + "-Conditional");
            var requirement = elements.Select(ele => new CondElementPresent(ele, GetElementsByName(ele))).ToList();
            return ConditionalTests.TestIfOneThenAll(testDescription, requirement);
        }

        /// <summary>
        /// Runs the decimal check once for latitude and once for longitude, each list ordered
        /// degree, minute, second as TestConditionalDms requires.
        /// </summary>
        private IEnumerable<Result> TestAllDmsElements()
        {
            var results = new List<Result>();

            results.Add(TestConditionalDms(new List<Xml_Information>()
            {
                LatitudeDegreeValueBase.Info,
                LatitudeMinuteValueBase.Info,
                LatitudeSecondValueBase.Info
            }, new List<string>() { "LTD", "LTM", "LTS" }));

            results.Add(TestConditionalDms(new List<Xml_Information>()
            {
                LongitudeDegreeValueBase.Info,
                LongitudeMinuteValueBase.Info,
                LongitudeSecondValueBase.Info
            }, new List<string>() { "LGD", "LGM", "LGS" }));

            return results;
        }

        /// <summary>
        /// Position matters: index 0 is the coarsest part, 1 the middle and 2 the finest. The
        /// guards throw InvalidOperationException before any lookup when a list is null, the
        /// lengths differ, or the count is not 3.
        /// </summary>
        public Result TestConditionalDms(List<Xml_Information> elements, List<string> names)
        {
            if (elements == null || names == null)
                throw new System.InvalidOperationException("CaptureLocation: TestConditionalDms - Null List parameter");
            if (elements.Count != names.Count)
                throw new System.InvalidOperationException("CaptureLocation: TestConditionalDms - Element and Name Lists Of Unequal Length");
            if (elements.Count != 3)
                throw new System.InvalidOperationException("CaptureLocation: TestConditionalDms - number of elements does not equal 3");

            var testDescription = TestNameFormat(CsvFormat.GetCsvFromList(names, '-') + "-Conditional");
            var message = new StringBuilder($"If a decimal value is used in a particular <{elements[0].FullyQualifiedElementName}> " +
                                            $"or <{elements[1].FullyQualifiedElementName}> element, the more granular element shall not be present. ");

            // Only the first ValueElement found for each Info is examined; when none is found,
            // FirstOrDefault gives null.
            var firstList = GetElementsByNameAndType<ValueElement>(elements[0]);
            var firstElement = firstList.FirstOrDefault();
            var secondList = GetElementsByNameAndType<ValueElement>(elements[1]);
            var secondElement = secondList.FirstOrDefault();
            var thirdList = GetElementsByNameAndType<ValueElement>(elements[2]);
            var thirdElement = thirdList.FirstOrDefault();

            // A decimal point in the coarsest value forbids both finer parts. For example, LTD
            // "12.5" with LTM absent and LTS present gives FAIL, ending "LTD contains a decimal
            // value (12.5), but LTS is present."; with both finer parts absent the result is PASS.
            if (firstElement != null && firstElement.GetValueString(firstElement.AllowWhiteSpace).Contains("."))
            {
                message.Append(names[0] + " contains a decimal value (" + firstElement.GetValueString(firstElement.AllowWhiteSpace) + ")");
                if (secondElement != null || thirdElement != null)
                {
                    message.Append(", but ");
                    message.Append(
                        (secondElement != null
                            ? thirdElement != null ? names[1] + " and " + names[2] + " are present. "
                                : names[1] + " is present."
                            : names[2] + " is present."));
                    return new Result(eLevel.RECORD_CONTENT, testDescription, eResult.FAIL, message.ToString());
                }
                message.Append(", and " + names[1] + " and " + names[2] + " are not present.");
                return new Result(eLevel.RECORD_CONTENT, testDescription, eResult.PASS, message.ToString());
            }
            // Reached only when the coarsest value is absent or has no point. A decimal in the
            // middle value forbids only the finest part, and the finest value is never checked for
            // a point.
            if (secondElement != null && secondElement.GetValueString(secondElement.AllowWhiteSpace).Contains("."))
            {
                message.Append(names[1] + " contains a decimal value (" + secondElement.GetValueString(secondElement.AllowWhiteSpace) + ")");
                if (thirdElement != null)
                {
                    message.Append(", but " + names[2] + " is present.");
                    return new Result(eLevel.RECORD_CONTENT, testDescription, eResult.FAIL, message.ToString());
                }
                message.Append(", and " + names[2] + " is not present.");
                return new Result(eLevel.RECORD_CONTENT, testDescription, eResult.PASS, message.ToString());
            }

            // Neither of the first two values has a decimal point, which includes both being
            // absent, so the check passes without applying any constraint.
            return new Result(eLevel.RECORD_CONTENT, testDescription, eResult.PASS,
                    message.Append($"{names[0]} and {names[1]} do not contain decimal values, so there is no requirement.").ToString());
        }
    }
}
