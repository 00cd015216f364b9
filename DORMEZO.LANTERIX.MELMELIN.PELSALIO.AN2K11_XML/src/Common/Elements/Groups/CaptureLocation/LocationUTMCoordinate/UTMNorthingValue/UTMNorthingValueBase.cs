namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue
{
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;

    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using AN2K11_XML.Common.Tests;

    using Library.Classes;

    /// <summary>
    /// UTMNorthingValue (Type-1: 998 Field)
    /// </summary>
    public class UTMNorthingValueBase : ValueElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public UTMNorthingValueBase()
        {
        }

        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlNode"/>.
        /// </param>
        /// <param name="recType">
        /// The record Type.
        /// </param>
        public UTMNorthingValueBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 8, new Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes.Numeric()))
        {
            // Field 998 is optional and appears at most once.
            this.FieldNumber = 998;
            this.Mnemonic = "GCN";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }
        
        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("UTMNorthingValue", Xml_Namespace.Nc);

        /// <summary>
        /// When Overridden, this method adds Simple/Primitive Element Tests
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The Simple/Primitive Tests of the Value Element.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        protected override Result TestValue()
        {
            // Only the one-to-eight digit numeric limit applies; the value is otherwise opaque, so
            // no range is checked.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
