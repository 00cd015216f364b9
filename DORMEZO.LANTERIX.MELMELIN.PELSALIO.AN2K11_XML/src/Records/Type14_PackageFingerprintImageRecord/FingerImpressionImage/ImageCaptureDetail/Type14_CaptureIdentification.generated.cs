/*
 * Reads a capture identification value element. The constructor passes a character constraint
 * built from 1, 3 and a Numeric type, sets the field number and mnemonic, and declares
 * IdentificationID as the only valid sub-element. It then calls Parse, which turns matching
 * children into IdentificationID objects and every other non-comment child into an undefined
 * element. TestValue checks that the element's value string falls in the inclusive range 1 to 255.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.ImageCaptureDetail
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord;

    
    /// <summary>Capture Identification: Information that specifically identifies this particular Biometric Image Capture Platform, used for 2D finger impression capture.</summary>
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type14_CaptureIdentification : ValueElement
    {
        #region XML Information
        /// <summary>XML Element Static Information</summary>
        new public static readonly Xml_Information Info = new Xml_Information("CaptureIdentification", Xml_Namespace.Biom);
        #endregion XML Information

        
        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets no field number or
        /// sub-elements and parses nothing.
        /// </summary>
        public Type14_CaptureIdentification()
            : base()
        { }
        
        /// <summary>Constructor of CaptureIdentification with initialization parameters</summary>
        public Type14_CaptureIdentification(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            // This is assigned before Parse, so it is already in place for the whole object's
            // lifetime.
            FieldNumber = 26;
            Mnemonic = "SCF";

            // Parse looks up child names in this list, so the list has to be filled before the
            // call below.
            ValidSubElements = new List<Xml_Information>()
                {
                    IdentificationID.Info
                };

            this.Parse();
        }
        #endregion Constructors

        #region Test and Parse
        
        /// <summary>
        /// Test the the whole scheme validity of this Element, taking into account all scheme 
        /// constraints including cardinality and location in the hierarchy.
        /// </summary>
        public override void Test()
        {
            // Adds no checks of its own, so the base class's test does all the work.
            base.Test();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                // Any match builds an IdentificationID whichever list entry matched. This is
                // correct only while IdentificationID is the list's single entry; a second entry
                // would also produce IdentificationID objects.
                if (this.ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// The value is read with the element's whitespace setting and then tested as a level-1
        /// range. For example, 1 and 255 lie inside the range, while 0 and 256 lie outside it.
        /// </summary>
        protected override Result TestValue()
        {
            string name = this.TestNameFormat(ValueTitle);
            string value = this.GetValueString(AllowWhiteSpace);

            Result result = AssertTest.InclusiveRange(eLevel.L1, name, value, 1u, 255);

            return result;
        }
        #endregion Test and Parse
    }
}
