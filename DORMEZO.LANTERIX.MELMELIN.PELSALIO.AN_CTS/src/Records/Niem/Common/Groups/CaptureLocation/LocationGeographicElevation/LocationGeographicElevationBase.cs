/*
 * Models an optional elevation value that also owns child elements. The XmlNode constructor gives
 * ValueElement constraints of 1 to 8 characters drawn from NumericSpecial with negative-decimal
 * special characters. It registers MeasurePointValue as both mandatory and the only valid
 * sub-element, then calls Refine to sort child nodes into MeasurePointValue or UndefinedElement
 * entries. TestValue range-checks the element's value string between -422.0 and 8848.0.
 */
#region Namespace

using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationGeographicElevation
{
    [XmlInclude ( typeof ( UndefinedElement ) )]
    [XmlInclude ( typeof ( MeasurePointValue ) )]
    public class LocationGeographicElevationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "LocationGeographicElevation", Xml_Namespace.Nc );

        /// <summary>
        /// Parameterless form for serializers; this constructor assigns nothing itself.
        /// </summary>
        public LocationGeographicElevationBase ()
        {
        }

        public LocationGeographicElevationBase ( XmlNode root, uint recType ) :
                base ( root, recType, new CharacterConstraints ( 1, 8, new NumericSpecial ( CharTypeSpecial.NegativeDecimalSpecialChars () ) ) )
        {
            FieldNumber = 998;
            Mnemonic = "ELE";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
            {
                MeasurePointValue.Info
            };
            // Refine reads ValidSubElements to recognise children, so this list has to be assigned
            // before the Refine call below. Adding a type here alone is not enough, since Refine
            // always constructs a MeasurePointValue for any match.
            ValidSubElements = new List<Xml_Information>
            {
                MeasurePointValue.Info
            };

            Refine ();
        }

        public override void Test ()
        {
            base.Test ();
        }

        public override Result TestValue ()
        {
            string testName = TestNameFormat ( "Value" );

            // Bounds -422.0 and 8848.0 are both written as doubles. The constraints limit the text
            // to 8 characters, so a value such as -421.75 (7 characters) fits the format and lies
            // inside the range.
            return AssertTest.InclusiveRange ( eLevel.INTER,
                                               testName,
                                               GetValueString (),
                                               -422.0,
                                               8848.0
                                              );
        }

        public sealed override void Refine ()
        {
            foreach ( XmlNode node in RootNode.ChildNodes )
            {
                // Matching goes through ValidSubElements by fully qualified name, unlike the other
                // containers, which compare against each child's Info directly.
                if ( ValidSubElements.Any ( vn => vn.FullyQualifiedElementName == node.Name ) )
                {
                    Elements.Add ( new MeasurePointValue ( node, RecordType ) );
                }
                else if ( node.Name != Classes.SharedConstants.CommentId )
                {
                    Elements.Add ( new UndefinedElement ( node, Info, RecordType ) );
                }
            }
        }
    }
}
