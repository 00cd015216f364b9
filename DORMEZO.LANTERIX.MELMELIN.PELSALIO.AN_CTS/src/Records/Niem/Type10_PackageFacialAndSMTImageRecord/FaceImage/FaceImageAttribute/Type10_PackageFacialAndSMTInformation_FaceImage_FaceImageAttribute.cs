namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAttribute
{
    #region Using Directives
    using System.Collections.Generic;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Xml;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    #endregion

    #region Type 10 - SAP
    /// <summary>
    /// This field represents subject attributes depicted in the face or SMT image. Attribute codes for SMT images are proposed by the original source and amended by PELSALIO.
    /// </summary>
    [XmlInclude(typeof(Type10_FaceImageAttributeText))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_FaceImageAttributeCode))]
    public class Type10_FaceImageAttribute : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImageAttribute", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttribute"/> class. 
        /// Blank
        /// </summary>
        public Type10_FaceImageAttribute()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttribute"/> class. 
        /// Parse
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_FaceImageAttribute(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Field 22 (PXS) may occur up to nine times in a record. The other face-image fields
            // in this package allow only one.
            this.FieldNumber = 22;
            this.Mnemonic = @"PXS";
            this.CardinalityMin = 0;
            this.CardinalityMax = 9;

            // Each occurrence must contain an attribute code. The free-text element is optional.
            this.MandatoryElements = new List<Xml_Information> 
                                         { Type10_FaceImageAttributeCode.Info };
            // Refine runs after the base constructor has set RootNode. It is sealed so that this
            // constructor call cannot reach a further override.
            this.Refine();
        }

        /// <summary>
        /// Refine the element by breaking it into smaller atomic elements
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                #region child nodes
                // Children are added in document order, and a repeated code or text gives one
                // element each.
                if (node.Name == Type10_FaceImageAttributeCode.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_FaceImageAttributeCode(node, this.RecordType));
                }
                else if (node.Name == Type10_FaceImageAttributeText.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_FaceImageAttributeText(node, this.RecordType));
                }
                else if (node.Name == SharedConstants.CommentId)
                {
                    // Nodes named SharedConstants.CommentId create no element.
                    continue;
                }
                else
                {
                    // Unknown children are kept as an UndefinedElement tied to this field's Info
                    // rather than dropped.
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
                #endregion
            }
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Beyond the base tests, the legacy-element check is recorded on the field itself.
            // Each child below also records its own.
            this.Results.Add(FieldTypeElementTests.TestLegacyElement(this));
        }
    }

    /// <summary>
    /// The value for this element is a code for labeling a subject attribute that is depicted in the face or SMT image. PELSALIO-assigned codes are based on the guidance presented in CJIS Annex document and Wisconsin Crime Laboratory Bureau list of SMT descriptors.
    /// </summary>
    public class Type10_FaceImageAttributeCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImageAttributeCode", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttributeCode"/> class. 
        /// Blank
        /// </summary>
        public Type10_FaceImageAttributeCode()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttributeCode"/> class. 
        /// Parse
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_FaceImageAttributeCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(0, null, new Unicode()))
        {
            // The code, the text and the field all share number 22 and mnemonic PXS. The code sets
            // no cardinality, because the parent's MandatoryElements enforces its presence.
            this.FieldNumber = 22;
            this.Mnemonic = @"PXS";
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            // base.Test is not called here, so only the legacy-element result is recorded for this
            // element.
            this.Results.Add(this.TestValue());
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            // The code is not compared with any code table. The legacy-element check is its only
            // test.
            return FieldTypeElementTests.TestLegacyElement(this);
        }
    }

    /// <summary>
    /// This element allows additional information to be provided on the subject attributes that are depicted in the face or SMT image. The content is an alphabetic string value. Limited information shall be provided to facilitate the development of searchable fields.
    /// </summary>
    public class Type10_FaceImageAttributeText : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImageAttributeText", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttributeText"/> class. 
        /// Blank
        /// </summary>
        public Type10_FaceImageAttributeText()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttributeText"/> class. 
        /// Parse
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_FaceImageAttributeText(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(0, null, new Unicode()))
        {
            this.FieldNumber = 22;
            this.Mnemonic = @"PXS";
            // The text is optional and may appear at most once in each attribute occurrence.
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            // As with the code, base.Test is skipped, and the legacy-element check is the only
            // result recorded.
            this.Results.Add(this.TestValue());
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            return FieldTypeElementTests.TestLegacyElement(this);
        }
    }
    #endregion
}
