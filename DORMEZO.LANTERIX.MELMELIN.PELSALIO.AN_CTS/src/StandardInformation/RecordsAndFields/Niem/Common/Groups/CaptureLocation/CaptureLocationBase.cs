/*
 * Turns the capture-location XML element into typed child elements and checks how those children
 * depend on each other. The constructor sets the field metadata and then calls Refine. Refine
 * wraps each direct child in the class that matches its qualified name, drops comment children,
 * and stores anything it does not recognise as an UndefinedElement in Elements. Test runs the base
 * checks and then adds four groups of cross-element results, built by the private helpers: paired
 * presence, if-then presence, UTM all-or-none, and the degree/minute/second decimal rule. The
 * shared lookups and the ConditionalTests calls work on the children that Refine has already
 * collected.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationDescriptionText;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationGeographicElevation;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Fourteenth sub-clause from 6.2.1. Defines the capture location for 
    /// the extracted biometric sample.
    /// </summary>
    [XmlInclude(typeof(LocationGeographicElevationBase))]
    [XmlInclude(typeof(LocationUTMCoordinateBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(LocationAlternateGeographicSystemValueBase))]
    [XmlInclude(typeof(LocationDescriptionTextBase))]
    [XmlInclude(typeof(LocationTwoDimensionalGeographicCoordinateBase))]
    public class CaptureLocationBase : FieldTypeElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CaptureLocationBase"/> class.
        /// </summary>
        public CaptureLocationBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CaptureLocationBase"/> class.
        /// </summary>
        /// <param name="root">XML bound type for this feature</param>
        /// <param name="recType">Binary Value for this Record Type</param>
        public CaptureLocationBase(XElement root, uint recType) : base(root, recType)
        {
            // The child value classes use the same field number 998 but each sets its own
            // mnemonic, so the mnemonic is what tells this group apart from its parts; cardinality
            // 0..1 makes the whole group optional and single.
            FieldNumber = 998;
            Mnemonic = "GEO";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Refine reads RootNode and RecordType, so it is called only after the base
            // constructor has run with root and recType; the parameterless constructor never calls
            // it and leaves Elements as the base class builds it.
            Refine();
        }

        /// <summary>Gets or sets the meta info used to identify this XSD type.</summary>
        /// <value>
        /// Meta information about this format type.
        /// </value>
        public static new readonly Xml_Information Info =
            new Xml_Information(
                "CaptureLocation", Xml_Namespace.Biom);

        /// <summary>
        /// Uses a Factory Method to promote a base XElement to the 
        /// correct xml derived type.
        /// </summary>
        public sealed override void Refine()
        {
            // Only direct children are visited, in document order, and each child adds at most one
            // entry to Elements, so Elements keeps the XML order; deeper nesting is left to the
            // child classes' own constructors.
            foreach (var ele in RootNode.Elements())
            {
                // Each check compares the child's namespace-qualified name with a static Info; the
                // first match adds the typed wrapper and `continue` skips the remaining checks, so
                // one child is never wrapped twice.
                if (ele.FullyQualifiedName() == LocationDescriptionTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationDescriptionTextBase(ele, RecordType));
                    continue;
                }

                if (ele.FullyQualifiedName() == LocationGeographicElevationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationGeographicElevationBase(ele, RecordType));
                    continue;
                }

                if (ele.FullyQualifiedName() == LocationTwoDimensionalGeographicCoordinateBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationTwoDimensionalGeographicCoordinateBase(ele, RecordType));
                    continue;
                }

                if (ele.FullyQualifiedName() == LocationUTMCoordinateBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationUTMCoordinateBase(ele, RecordType));
                    continue;
                }

                if (ele.FullyQualifiedName() == LocationAlternateGeographicSystemValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LocationAlternateGeographicSystemValueBase(ele, RecordType));
                    continue;
                }

                // A child whose qualified name equals SharedConstants.CommentId is skipped without
                // adding anything, so it never shows up in Elements or in later lookups.
                if (ele.FullyQualifiedName() == SharedConstants.CommentId)
                {
                    continue;
                }

                // Any child that matched none of the checks ends up here and is kept as an
                // UndefinedElement tagged with this group's Info. An unknown child is therefore
                // stored, not lost, and the base checks can still report it.
                Elements.Add(new UndefinedElement(ele, Info, RecordType));
            }
        }

        /// <summary>
        /// Validates this instance as an XElement/Field.
        /// When overridden in a derived class, validates this instance as
        /// defined by the type included in the bin.Header.FormatId. Must always
        /// call Base.Validate();
        /// </summary>
        public override void Test()
        {
            // The base checks run first, and the four groups follow in a fixed order (iff,
            // if-then, if-any-then-all, DMS), so Results always lists the group-level findings
            // after the base findings and in this sequence.
            base.Test();
            Results.AddRange(TestAll_Iff_ConditionalElements());
            Results.AddRange(TestAll_IfThen_ConditionalElements());
            Results.AddRange(TestAll_IfAnyThenAll_Elements());
            Results.AddRange(TestAllDmsElements());
        }

        /// <summary>
        /// Helper function for testing degree/minute/second elements: if a coarser element holds a decimal value,
        /// the more granular elements shall not be present.
        /// </summary>
        /// <param name="elements">XMl_Info of elements to test</param>
        /// <param name="names">List of friendly names of elements to test</param>
        /// <returns>Test result</returns>
        public Result TestConditionalDms(List<Xml_Information> elements, List<string> names)
        {
            // The guards run in order: null lists first, then unequal lengths, then a count other
            // than three. Each failure throws InvalidOperationException instead of returning an
            // error Result, so a bad call from code stops the test run rather than reporting on
            // the data.
            if (elements == null || names == null)
            {
                throw new InvalidOperationException("CaptureLocation: TestConditionalDms - Null List parameter");
            }

            if (elements.Count != names.Count)
            {
                throw new InvalidOperationException("CaptureLocation: TestConditionalDms - Element and Name Lists Of Unequal Length");
            }

            // Indexes 0, 1 and 2 are read below as degree, minute and second, so both lists must
            // have exactly three entries in that coarse-to-fine order.
            if (elements.Count != 3)
            {
                throw new InvalidOperationException("CaptureLocation: TestConditionalDms - number of elements does not equal 3");
            }

            // The test name is built from the three short names joined with '-' and ends in
            // "-Conditional". For the latitude call it combines LTD, LTM and LTS, and then goes
            // through TestNameFormat.
            string name = TestNameFormat(string.Format("{0}-Conditional", names.GetCsvFromList('-', false)));

            // Only the first two qualified names appear in the message because only a decimal
            // degree or minute value can rule out finer elements; a decimal seconds value is never
            // checked.
            var xml = new StringBuilder(string.Format(
                "If a decimal value is used in a particular <{0}> or <{1}> element, the more granular element shall not be present. ",
                elements[0].FullyQualifiedElementName, elements[1].FullyQualifiedElementName));
            // FirstOrDefault looks only at the first matching occurrence of each element, so a
            // repeated element is judged by its first instance, and a missing one gives null,
            // which counts as absent below.
            var eleDeg = GetElementsByNameAndType<ValueElement>(elements[0], true).FirstOrDefault();
            var eleMin = GetElementsByNameAndType<ValueElement>(elements[1], true).FirstOrDefault();
            var eleSec = GetElementsByNameAndType<ValueElement>(elements[2], true).FirstOrDefault();

            // A decimal is detected by a literal "." in the value string. For example, degree
            // "38.8977" takes this branch while "38" does not, and once this branch is taken the
            // minute check below is never reached.
            if (eleDeg != null && eleDeg.GetValueString(eleDeg.AllowWhiteSpace).Contains("."))
            {
                xml.Append(names[0] + " contains a decimal value (" + eleDeg.GetValueString(eleDeg.AllowWhiteSpace) + ")");

                // With a decimal degree, a minute or a second element being present is enough for
                // an Error, whatever its value.
                if (eleMin != null || eleSec != null)
                {
                    xml.Append(", but ");
                    // The message names exactly the elements found. For example, with degree
                    // "12.5", minute absent and seconds present it ends "LTS is present."; with
                    // both present it names both.
                    xml.Append(eleMin != null 
                            ? (eleSec != null ? names[1] + " and " + names[2] + " are present. " : names[1] + " is present.") 
                            : names[2] + " is present.");
                    return new Result(eLevel.Parse, name, eResult.Error, xml.ToString());
                }

                // Ok only when the degree is decimal and neither finer element exists, for example
                // degree "12.5" with no minute or second children.
                xml.Append(", and " + names[1] + " and " + names[2] + " are not present.");
                return new Result(eLevel.Parse, name, eResult.Ok, xml.ToString());

            }

            // Reached only when the degree is absent or has no "." in it. Then minute "30.25" with
            // a seconds element present gives an Error, and without one it gives Ok.
            if (eleMin != null && eleMin.GetValueString(eleMin.AllowWhiteSpace).Contains("."))
            {
                xml.Append(names[1] + " contains a decimal value (" + eleMin.GetValueString(eleMin.AllowWhiteSpace) + ")");

                if (eleSec != null)
                {
                    xml.Append(", but " + names[2] + " is present.");
                    return new Result(eLevel.Parse, name, eResult.Error, xml.ToString());
                }

                xml.Append(", and " + names[2] + " is not present.");
                return new Result(eLevel.Parse, name, eResult.Ok, xml.ToString());
            }

            // With no decimal in degree or minute there is nothing to forbid, so the result is Ok
            // and its message says no requirement applies.
            return new Result(eLevel.Parse, name, eResult.Ok,
                            xml.Append(string.Format("{0} and {1} do not contain decimal values, so there is no requirement.", names[0], names[1])).ToString());
        }

        /// <summary>
        /// The DMS rule runs once for latitude (LTD/LTM/LTS) and once for longitude (LGD/LGM/LGS).
        /// Each name list lines up with its Info list by position, as TestConditionalDms requires,
        /// and the latitude result always comes first.
        /// </summary>
        private IEnumerable<Result> TestAllDmsElements()
        {
            List<Result> list = 
                    new List<Result> {TestConditionalDms(new List<Xml_Information> { 
                                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue.LatitudeDegreeValueBase.Info, 
                                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue.LatitudeMinuteValueBase.Info, 
                                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue.LatitudeSecondValueBase.Info }, 
                                    new List<string> { "LTD", "LTM", "LTS" }), 
                                    TestConditionalDms(new List<Xml_Information> 
                                        { 
                                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue.LongitudeDegreeValueBase.Info, 
                                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue.LongitudeMinuteValueBase.Info,
                                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue.LongitudeSecondValueBase.Info }, 
                                        new List<string> { "LGD", "LGM", "LGS" }) };
            
            return list;
        }

        /// <summary>
        /// The UTM grid zone, easting and northing infos (GCM, GCE, GCN) are checked as one set
        /// through TestIfAnyThenAllElements, which gives a single Result for all three.
        /// </summary>
        private IEnumerable<Result> TestAll_IfAnyThenAll_Elements()
        {
            List<Result> list = 
                new List<Result>
                    {
                        TestIfAnyThenAllElements(
                            new List<Xml_Information>
                                { Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID.UTMGridZoneIDBase.Info,
                                  Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue.UTMEastingValueBase.Info, 
                                  Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue.UTMNorthingValueBase.Info }, 
                            new List<string> {"GCM", "GCE", "GCN"})
                    };
            return list;
        }

        /// <summary>
        /// Each pair is passed as (first, second) to TestIfThen, with the finer element first:
        /// seconds before minutes and minutes before degrees on each axis, and OCV before OSI for
        /// the alternate system. Swapping a pair's order would change which element the test treats
        /// as depending on the other.
        /// </summary>
        private IEnumerable<Result> TestAll_IfThen_ConditionalElements()
        {
            List<Result> list =
                            new List<Result>
                                {
                                    TestIfThenElements("LTS", "LTM", 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue.LatitudeSecondValueBase.Info, 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue.LatitudeMinuteValueBase.Info), 
                                    TestIfThenElements("LTM", "LTD", 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue.LatitudeMinuteValueBase.Info, 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue.LatitudeDegreeValueBase.Info), 
                                     TestIfThenElements("LGS", "LGM", 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue.LongitudeSecondValueBase.Info, 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue.LongitudeMinuteValueBase.Info), 
                                     TestIfThenElements("LGM", "LGD", 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue.LongitudeMinuteValueBase.Info, 
                                            Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue.LongitudeDegreeValueBase.Info),
                                     TestIfThenElements("OCV", "OSI", 
                                            Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText.GeographicLocationTextBase.Info, 
                                            Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName.GeographicLocationSystemNameBase.Info)
                                };

            return list;
        }

        /// <summary>
        /// Latitude and longitude are paired at the same level (degree with degree, minute with
        /// minute, second with second) and checked with TestIfAndOnlyIf, so a finding here shows
        /// the two axes disagree at that level.
        /// </summary>
        private IEnumerable<Result> TestAll_Iff_ConditionalElements()
        {
            List<Result> list =
                new List<Result>
                {
                    TestIffElements("LTD", "LGD", 
                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue.LatitudeDegreeValueBase.Info, 
                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue.LongitudeDegreeValueBase.Info), 
                    TestIffElements(
                        "LTM", "LGM", 
                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue.LatitudeMinuteValueBase.Info, 
                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue.LongitudeMinuteValueBase.Info), 
                    TestIffElements(
                        "LTS", "LGS", 
                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue.LatitudeSecondValueBase.Info, 
                        Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue.LongitudeSecondValueBase.Info)
                };
            return list;
        }

        private Result TestIfAnyThenAllElements(IEnumerable<Xml_Information> elements, List<string> names)
        {
            // The name uses the same "-"-joined format as the DMS test, so for the UTM set it is
            // built from GCM, GCE and GCN and ends in "-Conditional".
            string name = TestNameFormat(string.Format("{0}-Conditional", names.GetCsvFromList('-', false)));
            // Each Info is paired with the matching children found in this element and wrapped in
            // a CondElementPresent. ToList turns the Select into a list before the shared test
            // reads it, so the lookups run once each.
            List<CondElementPresent> eles = elements.Select(
                ele => new CondElementPresent(ele, GetElementsByName(ele, true), false)).ToList();
            return ConditionalTests.TestIfOneThenAll(name, eles); 
        }

        /// <summary>
        /// Common test used for the following pairs:
        ///    ("LTS", "LTM"), 
        ///    ("LTM", "LTD"), 
        ///    ("LGS", "LGM"), 
        ///    ("LGM", "LGD"),
        ///    ("OCV", "OSI")
        /// </summary>
        /// <param name="first">First element name, as defined in spec</param>
        /// <param name="second">Second required element name defined in spec</param>
        /// <param name="firstInfo">XML Bound, friendly information about first required element name</param>
        /// <param name="secondInfo">XML Bound, friendly information about second required element name</param>
        /// <returns>Results of the test</returns>
        private Result TestIfThenElements(string first, string second, Xml_Information firstInfo, Xml_Information secondInfo)
        {
            // The name puts the two mnemonics in the order passed, for example
            // "LTS-LTM-Conditional" for the seconds-requires-minutes case.
            string name = TestNameFormat(string.Format("{0}-{1}-Conditional", first, second));
            // Both elements are looked up through the same GetElementsByName call with the same
            // flags, and each result is wrapped with its Info, so the shared test sees both sides
            // built the same way.
            var f = GetElementsByName(firstInfo, true);
            var firstEle = new CondElementPresent(firstInfo, f, false);
            var s = GetElementsByName(secondInfo, true);
            var secondEle = new CondElementPresent(secondInfo, s, false);
            return ConditionalTests.TestIfThen(name, firstEle, secondEle);
        }

        /// <summary>
        /// Common test used for the following pairs:
        ///    ("LTD", "LGD"),
        ///    ("LTM", "LGM"),
        ///    ("LTS", "LGS")
        /// </summary>
        /// <param name="first">First element name, as defined in spec</param>
        /// <param name="second">Second required element name defined in spec</param>
        /// <param name="firstInfo">XML Bound, friendly information about first required element name</param>
        /// <param name="secondInfo">XML Bound, friendly information about second required element name</param>
        /// <returns>Results of the test</returns>
        private Result TestIffElements(string first, string second, Xml_Information firstInfo, Xml_Information secondInfo)
        {
            // This builds its name and inputs exactly as TestIfThenElements does; the only
            // difference is the ConditionalTests method it calls, so a change to the lookup should
            // be made in both.
            string name = TestNameFormat(string.Format("{0}-{1}-Conditional", first, second));
            var f = GetElementsByName(firstInfo, true);
            var firstEle = new CondElementPresent(firstInfo, f, false);
            var s = GetElementsByName(secondInfo, true);
            var secondEle = new CondElementPresent(secondInfo, s, false);
            // TestIfAndOnlyIf receives the latitude wrapper as first and the longitude wrapper as
            // second, matching the name order such as "LTD-LGD-Conditional".
            return ConditionalTests.TestIfAndOnlyIf(name, firstEle, secondEle);
        }
    }
}
