namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DPoseAngle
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
    /// This field specifies the 3-dimensional face images pose angle(s).
    /// </summary>
    [XmlInclude(typeof(Type10_PoseYawAngleMeasure))]
    [XmlInclude(typeof(Type10_PosePitchUncertaintyValue))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_PoseRollAngleMeasure))]
    [XmlInclude(typeof(Type10_PoseRollUncertaintyValue))]
    [XmlInclude(typeof(Type10_PosePitchAngleMeasure))]
    [XmlInclude(typeof(Type10_PoseYawUncertaintyValue))]
    public class Type10_FaceImage3DPoseAngle : FieldTypeElement
    {
        /// <summary>
        /// The element name and namespace here identify this field's node. The same Info is also
        /// passed to every UndefinedElement built in Refine, which ties any unrecognised child to
        /// this field.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImage3DPoseAngle", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImage3DPoseAngle"/> class. 
        /// Blank
        /// </summary>
        public Type10_FaceImage3DPoseAngle()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImage3DPoseAngle"/> class. 
        /// Parse
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_FaceImage3DPoseAngle(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Field 25 (SPA) is optional and may appear at most once in a record. Its three angles
            // are required only when the field is present.
            this.FieldNumber = 25;
            this.Mnemonic = @"SPA";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;

            // Pitch, roll and yaw must all be present. The three uncertainty values are optional,
            // so they are left out of this list.
            this.MandatoryElements = new List<Xml_Information> 
                                         { Type10_PosePitchAngleMeasure.Info, Type10_PoseRollAngleMeasure.Info, Type10_PoseYawAngleMeasure.Info };
            // Refine runs last, after the base constructor has set the RootNode and RecordType it
            // reads. It is sealed, so this call from the constructor cannot reach an override in a
            // further derived class.
            this.Refine();
        }

        /// <summary>
        /// Refine the element by breaking it into smaller atomic elements
        /// </summary>
        public sealed override void Refine()
        {
            // Children are added in document order. A repeated child gives one element per
            // occurrence, because nothing here merges or removes duplicates.
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                #region child nodes
                // Names are compared as fully qualified names, so a child with the right local
                // name but another prefix falls through to UndefinedElement.
                if (node.Name == Type10_PosePitchAngleMeasure.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_PosePitchAngleMeasure(node, this.RecordType));
                }
                else if (node.Name == Type10_PosePitchUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_PosePitchUncertaintyValue(node, this.RecordType));
                }
                else if (node.Name == Type10_PoseRollAngleMeasure.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_PoseRollAngleMeasure(node, this.RecordType));
                }
                else if (node.Name == Type10_PoseRollUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_PoseRollUncertaintyValue(node, this.RecordType));
                }
                else if (node.Name == Type10_PoseYawAngleMeasure.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_PoseYawAngleMeasure(node, this.RecordType));
                }
                else if (node.Name == Type10_PoseYawUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_PoseYawUncertaintyValue(node, this.RecordType));
                }
                else if (node.Name == SharedConstants.CommentId)
                {
                    // Nodes named SharedConstants.CommentId create no element, so they are never
                    // tested.
                    continue;
                }
                else
                {
                    // Any other child is kept as an UndefinedElement tied to this field's Info
                    // rather than dropped.
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
                #endregion
            }
        }
    }
    #endregion

    #region Type 10 - SAP

    /// <summary>
    /// This field contains the pose angle pitch in degree about the x-axis. Pose angle provides the rotation field the reference image position to the target image position. The rotation is done in the order of pitch, roll, and yaw.
    /// </summary>
    public class Type10_PosePitchAngleMeasure : ValueElement
    {
        /// <summary>
        /// Pitch, roll and yaw set no cardinality of their own. Their presence is enforced through
        /// the parent's MandatoryElements.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(@"PosePitchAngleMeasure", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PosePitchAngleMeasure"/> class. 
        /// Blank
        /// </summary>
        public Type10_PosePitchAngleMeasure()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PosePitchAngleMeasure"/> class. 
        /// Constructor
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_PosePitchAngleMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            // Pitch allows 1 to 3 characters of digits and dash, which is just enough for "-90".
            this.FieldNumber = 25;
            this.Mnemonic = @"PIT";
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            var value = this.GetValueString();
            // The range is -90 to 90 inclusive. The length limit alone would accept "-99" or
            // "999"; this check rejects them.
            return AssertTest.InclusiveRange(eLevel.ONE, name, value, -90, 90);
        }
    }
    #endregion

    #region Type 10 - SAP

    /// <summary>
    /// This field contains the confidence pitch uncertainty value in degree.
    /// </summary>
    public class Type10_PosePitchUncertaintyValue : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"PosePitchUncertaintyValue", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PosePitchUncertaintyValue"/> class. 
        /// Blank
        /// </summary>
        public Type10_PosePitchUncertaintyValue()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PosePitchUncertaintyValue"/> class. 
        /// Constructor
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_PosePitchUncertaintyValue(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // Uncertainty allows 1 to 2 digits with no dash. A negative value therefore fails the
            // character check before the range is ever tested.
            this.FieldNumber = 25;
            this.Mnemonic = @"PITU";
            // Each uncertainty value is optional and may appear at most once within the field.
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            var value = this.GetValueString();
            // The range is 0 to 90 inclusive. Two digits are enough because the largest allowed
            // value is "90", so "91" to "99" fail only here.
            return AssertTest.InclusiveRange(eLevel.ONE, name, value, 0u, 90);
        }
    }
    #endregion

    #region Type 10 - SAP

    /// <summary>
    /// This field contains the pose angle roll in degree about the z-axis. Pose angle provides the rotation field the reference image position to the target image position. The rotation is done in the order of pitch, roll, and yaw.
    /// </summary>
    public class Type10_PoseRollAngleMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"PoseRollAngleMeasure", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseRollAngleMeasure"/> class. 
        /// Blank
        /// </summary>
        public Type10_PoseRollAngleMeasure()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseRollAngleMeasure"/> class. 
        /// Constructor
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_PoseRollAngleMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 4, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            // Roll allows 4 characters, one more than pitch, so that "-180" fits.
            this.FieldNumber = 25;
            this.Mnemonic = @"ROL";
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            var value = this.GetValueString();
            // Roll spans -180 to 180 inclusive, twice the pitch range. Both "180" and "-180" pass,
            // and "-181" fails here even though it fits the length.
            return AssertTest.InclusiveRange(eLevel.ONE, name, value, -180, 180);
        }
    }
    #endregion

    #region Type 10 - SAP

    /// <summary>
    /// This field contains the confidence roll uncertainty value in degree.
    /// </summary>
    public class Type10_PoseRollUncertaintyValue : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"PoseRollUncertaintyValue", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseRollUncertaintyValue"/> class. 
        /// Blank
        /// </summary>
        public Type10_PoseRollUncertaintyValue()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseRollUncertaintyValue"/> class. 
        /// Constructor
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_PoseRollUncertaintyValue(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // This has the same shape as the pitch uncertainty: 1 to 2 digits, no sign, and
            // optional once.
            this.FieldNumber = 25;
            this.Mnemonic = @"ROLU";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            var value = this.GetValueString();
            // The range is 0 to 90 inclusive. It is kept equal to the pitch and yaw uncertainty
            // limits.
            return AssertTest.InclusiveRange(eLevel.ONE, name, value, 0u, 90);
        }
    }
    #endregion

    #region Type 10 - SAP

    /// <summary>
    /// This field contains the pose angle yaw in degree about the y-axis. Pose angle provides the rotation field the reference image position to the target image position. The rotation is done in the order of pitch, roll, and yaw.
    /// </summary>
    public class Type10_PoseYawAngleMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"PoseYawAngleMeasure", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseYawAngleMeasure"/> class. 
        /// Blank
        /// </summary>
        public Type10_PoseYawAngleMeasure()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseYawAngleMeasure"/> class. 
        /// Constructor
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_PoseYawAngleMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 4, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            // Yaw uses the same 4-character limit as roll, so that "-180" fits.
            this.FieldNumber = 25;
            this.Mnemonic = @"YAW";
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            var value = this.GetValueString();
            // Yaw spans -180 to 180 inclusive, the same range as roll rather than pitch.
            return AssertTest.InclusiveRange(eLevel.ONE, name, value, -180, 180);
        }
    }
    #endregion

    #region Type 10 - SAP

    /// <summary>
    /// This field contains the confidence yaw uncertainty value in degree.
    /// </summary>
    public class Type10_PoseYawUncertaintyValue : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"PoseYawUncertaintyValue", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseYawUncertaintyValue"/> class. 
        /// Blank
        /// </summary>
        public Type10_PoseYawUncertaintyValue()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_PoseYawUncertaintyValue"/> class. 
        /// Constructor
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_PoseYawUncertaintyValue(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // This has the same shape as the other uncertainty values: 1 to 2 digits, no sign, and
            // optional once.
            this.FieldNumber = 25;
            this.Mnemonic = @"YAWU";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            var value = this.GetValueString();
            // The range is 0 to 90 inclusive, matching the pitch and roll uncertainty limits.
            return AssertTest.InclusiveRange(eLevel.ONE, name, value, 0u, 90);
        }
    }
    #endregion
}
