/*
 * Models an elevation value element that must be 1 to 8 characters of digits plus the negative and
 * decimal characters, and whose value is range-checked against -422 and 8848. The parameterized
 * constructor sets the field number, the mnemonic and the cardinality, names MeasurePointValue as
 * the only known child, and then parses the node's children. Parse turns matching children into
 * MeasurePointValue elements, skips comment nodes, and records any other child as an
 * UndefinedElement. Test defers to the base class, while TestValue replaces the value check with
 * the range assertion.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationGeographicElevation
{
    /// <summary>
    /// XmlInclude tells XmlSerializer about the MeasurePointValue and UndefinedElement subtypes, so
    /// instances of them created by Parse can be serialized as part of this element.
    /// </summary>
    [XmlInclude(typeof(MeasurePointValue))]
    [XmlInclude(typeof(UndefinedElement))]
    public class LocationGeographicElevationBase : ValueElement
    {
        //<nc:LocationGeographicElevation>
        public static readonly Xml_Information Info = new Xml_Information("LocationGeographicElevation", Xml_Namespace.Nc);

        #region ---------- Constructors ----------

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; it leaves the field metadata
        /// unset and does not parse anything.
        /// </summary>
        public LocationGeographicElevationBase() { }

        public LocationGeographicElevationBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.NegativeDecimalSpecialChars())))
        {
            FieldNumber = 998;
            Mnemonic = "ELE";

            CardinalityMin = 0;
            CardinalityMax = 1;
            // The mandatory list and the valid list hold the same single entry, so a
            // MeasurePointValue child is both required and the only child Parse treats as known.
            MandatoryElements = new List<Xml_Information> { MeasurePointValue.Info };
            ValidSubElements = new List<Xml_Information> { MeasurePointValue.Info };

            // Parse reads ValidSubElements, so it has to run after that list is assigned.
            Parse();
        }

        #endregion ------ Constructors ----------

        public override void Test()
        {
            base.Test();
        }

        #region --------- Test CUSTOM --------
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);

            // The raw value string is passed without numeric conversion; with the 8-character
            // limit, a value such as -421.5 fits the length rule and lies between the two bounds.
            return AssertTest.ExclusiveRange(eLevel.L1, testName, GetValueString(AllowWhiteSpace), -422d, 8848d);
        }

        #endregion ------ Test CUSTOM --------

        #region -------------- Parser ------------
        public sealed override void Parse()
        {
            //traverse each node and line up the proper Elements/Fields.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // The node name is compared with each fully qualified name in ValidSubElements;
                // the match must be exact, prefix included.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new MeasurePointValue(node, RecordType));
                    continue;
                }

                // Comment nodes are dropped silently, and every other unknown node is kept as an
                // UndefinedElement tied to this element's Info.
                if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion ------------ Parser ------------


    }
}
