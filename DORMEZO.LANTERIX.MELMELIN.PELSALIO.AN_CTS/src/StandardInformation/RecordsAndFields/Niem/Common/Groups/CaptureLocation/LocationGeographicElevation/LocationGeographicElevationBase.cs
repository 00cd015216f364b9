/*
 * Wraps an elevation element. Its text must be 1 to 8 characters of digits plus the
 * negative-decimal special characters, and TestValue checks its value against -422.0 and 8848.0.
 * Unlike the other value elements here, it also has children. The constructor declares
 * MeasurePointValue both as mandatory and as the only valid sub-element. Refine then wraps each
 * matching child as a MeasurePointValue and every other child, except the comment node, as an
 * UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationGeographicElevation
{
    /// <summary>
    ///     The height in meters of a location above or below sea level.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(MeasurePointValue))]
    public class LocationGeographicElevationBase : ValueElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public LocationGeographicElevationBase()
        {
        }

        /// <summary>
        /// The character constraint passed to the base limits the text to 8 characters, so a value
        /// such as "-422.0" (6 characters) fits, but one with more digits after the point may not.
        /// </summary>
        public LocationGeographicElevationBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.NegativeDecimalSpecialChars())))
        {
            FieldNumber = 998;
            Mnemonic = "ELE";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only MeasurePointValue is mandatory, so other kinds of children are tolerated but
            // recorded as UndefinedElement.
            MandatoryElements = new List<Xml_Information>
            {
                MeasurePointValue.Info
            };
            // Refine reads this list, so it must be assigned before the Refine call below; moved
            // after it, Refine would see whatever the base left in ValidSubElements.
            ValidSubElements = new List<Xml_Information>
            {
                MeasurePointValue.Info
            };
            
            // Refine is called last so that ValidSubElements and RootNode are both in place.
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("LocationGeographicElevation",
            Xml_Namespace.Nc);

        /// <summary>
        /// Sealed because the constructor calls it, which keeps a derived override from running
        /// before a derived constructor body.
        /// </summary>
        public override sealed void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // Any match builds a MeasurePointValue, whichever list entry matched; adding
                // another type to ValidSubElements would also need its own branch here.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    // Each matching child is wrapped separately, so two MeasurePointValue children
                    // give two entries in Elements.
                    Elements.Add(new MeasurePointValue(node, RecordType));
                }
                else
                {
                    //undefined element or attribute can only be information
                    if (node.FullyQualifiedName() != SharedConstants.CommentId)
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                };

            }
        }

        /// <summary>
        /// Only the inherited checks run here.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string resultName = TestNameFormat("Value");
            // The raw string from GetValueString is passed, not a parsed number. For example,
            // "8848.0" is 6 characters, within the 8-character limit, and equals the upper bound.
            return AssertTest.InclusiveRange(eLevel.L1, resultName, GetValueString(), -422.0, 8848.0);
        }
    }
}
