namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation.ImageSegmentIdentification
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using Library;
    using Library.Classes;
    using AN2K11_XML.Common.Elements.NiemLeafElements;
    using AN2K11_XML.Records.UndefinedRecord;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;

    // 5.4.27.1.1 Description
    // A numeric identification number, which is an index to image segments in each text segment of each SAIS.

    /// <summary>
    /// SourceImageSegmentIdentificationBase (Type-10:997 Field)
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class SourceImageSegmentIdentificationBase : ValueElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public SourceImageSegmentIdentificationBase()
        { }

        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlNode"/>.
        /// </param>
        /// <param name="recType">
        /// The record Type.
        /// </param>
        /// <param name="fldNum">
        /// The Element's FGP Element AKA Field Number defined in ANSI/PELSALIO.
        /// </param>
        /// <param name="mnem">
        /// The Element's FGP Element AKA Mnemonic defined in ANSI/PELSALIO.
        /// </param>
        public SourceImageSegmentIdentificationBase(XmlNode root, uint recType, uint fldNum = 997, string mnem = "RSP")
            : base(root, recType, new CharacterConstraints(1, 2, new Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes.Numeric()))
        {
            // Field number and mnemonic default to 997 and "RSP" but can be overridden, so this
            // base class can be reused under other fields.
            this.FieldNumber = fldNum;
            this.Mnemonic = mnem;
            // IdentificationID is the only child that Parse accepts.
            this.ValidSubElements = new List<Xml_Information> { IdentificationID.Info };

            // Parse must run after ValidSubElements is set, because its match reads that list.
            this.Parse();
        }

        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageSegmentIdentification", Xml_Namespace.Biom);

        /// <summary>
        /// When Overridden, this method adds Simple/Primitive Element Tests
        /// </summary>
        /// <remarks>
        /// From Document.
        /// <para></para>
        /// ANSI/PELSALIO-MELMELIN 1-2, 5.4.27.1.2.2.
        /// <para></para>
        /// Although the use of a "filled-in" or multiple digit value (i.e., "03" vs. "3") is allowed, it cannot be used as a means to extend the range usage or its
        /// logical considerations.
        /// </remarks>
        /// <para>
        /// NOTES_AND_RESTRICTIONS: The value range is from 1 to 99
        /// </para>
        public override void Test()
        {
            // The range limits are enforced in TestValue, which the base test calls, so nothing
            // more is needed here.
            base.Test();

            // All Tests for Value are Test in Base Class
        }

        /// <summary>
        /// The Simple/Primitive Tests of the Value Element.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        protected override Result TestValue()
        {
            string name = this.TestNameFormat(ValueTitle);

            // Test 1 - Has the correct Value format, entirely numeric and Predefined High and Low values
            // 01-99
            Result result01 = AssertTest.InclusiveRange(eLevel.L1, name, this.GetValueString(this.AllowWhiteSpace), 1U, 99);

            return result01;
        }

        /// <summary>
        /// Method to Create/Parse Child Elements and Populated the Corresponding Members.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (var node in this.RootNode.ChildNodes.Cast<XmlNode>())
            {
                // Any name on the valid list creates an IdentificationID, so adding another entry
                // to that list without a branch here would build the wrong type.
                if (this.ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    this.Elements.Add(new IdentificationID(node, this.RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
            }
        }
    }
}
