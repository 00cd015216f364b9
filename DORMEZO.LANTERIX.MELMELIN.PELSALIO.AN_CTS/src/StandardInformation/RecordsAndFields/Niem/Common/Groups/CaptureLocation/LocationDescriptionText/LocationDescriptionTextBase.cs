/*
 * Wraps a free-text location description as a value element limited to 1 to 150 Unicode
 * characters, with field number 998, mnemonic GRT and at most one occurrence. Its value check is
 * handed whole to ValueElementTests.TestOpaqueValue.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationDescriptionText
{
    /// <summary>
    ///     Location Description text
    /// </summary>
    public class LocationDescriptionTextBase : ValueElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public LocationDescriptionTextBase()
        {
        }

        /// <summary>
        /// The CharacterConstraints given to the base carry the 1 to 150 length range and the
        /// Unicode character type; this class does no length counting of its own.
        /// </summary>
        public LocationDescriptionTextBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 150, new Unicode()))
        {
            // 998 is the field number every value element in this group sets.
            FieldNumber = 998;
            Mnemonic = "GRT";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Parents match child nodes against the fully qualified name built from this name and the
        /// Nc namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LocationDescriptionText", Xml_Namespace.Nc);


        /// <summary>
        /// Runs only the inherited ValueElement checks and adds none.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // The whole value check is delegated, so this class applies no range or table rule of
            // its own.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
