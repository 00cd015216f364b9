/*
 * Models the face pose angle field of record type 10 as a container plus six value elements: a
 * pitch, roll and yaw angle measure, and an uncertainty value for each angle. The container's XML
 * constructor sets field 25, mnemonic SPA and a cardinality of zero to one. It then names the
 * three angle measures as mandatory and calls Refine, which wraps each child of the root in its
 * matching class. Each value class fixes its character constraints in its constructor and
 * overrides TestValue with a range check on its value string. The ranges are -90 to 90 for pitch,
 * -180 to 180 for roll and yaw, and 0 to 90 for each uncertainty value.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DPoseAngle
{
    /// <summary>
    /// These XmlInclude attributes let XmlSerializer handle the six value classes and
    /// UndefinedElement wherever a base element type is declared.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_PosePitchUncertaintyValue))]
    [XmlInclude(typeof(Type10_PoseRollUncertaintyValue))]
    [XmlInclude(typeof(Type10_PoseYawAngleMeasure))]
    [XmlInclude(typeof(Type10_PoseYawUncertaintyValue))]
    [XmlInclude(typeof(Type10_PosePitchAngleMeasure))]
    [XmlInclude(typeof(Type10_PoseRollAngleMeasure))]
    public class Type10_FaceImage3DPoseAngle : FieldTypeElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("FaceImage3DPoseAngle", Xml_Namespace.Biom);
        #endregion

        #region Constructors
        public Type10_FaceImage3DPoseAngle() : base() { }
        public Type10_FaceImage3DPoseAngle(XElement root, uint recType)
            : base(root, recType)
        {
            // Every element in this file reports field number 25, so results from the container
            // and from its children carry the same field. Each class is told apart by its own
            // mnemonic.
            FieldNumber = 25;
            Mnemonic = "SPA";
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Only the three angle measures are required. Each uncertainty value is optional and
            // declares a cardinality of zero to one in its own constructor.
            MandatoryElements = new List<Xml_Information>() { Type10_PosePitchAngleMeasure.Info, Type10_PoseRollAngleMeasure.Info, Type10_PoseYawAngleMeasure.Info };
            // Refine runs last in the constructor, after the field number, cardinality and
            // mandatory list are set. As a result, a field built from XML already holds its child
            // elements when construction returns.
            Refine();
        }
        #endregion

        #region Methods: Public
        /// <summary>
        /// This method instantiates each sub element based on its fully quailified name.
        /// Refining the PELSALIO object allows access to all object elemetns thus reducing
        /// the need to cast objects.
        /// </summary>
        /// <returns></returns>
        public sealed override void Refine()
        {
            // Each direct child yields one entry. The first name match adds its class and
            // continues, comment elements are dropped, and any other name becomes an
            // UndefinedElement tied to this field's Info.
            foreach (XElement el in RootNode.Elements())
            {
                if (el.FullyQualifiedName() == Type10_PosePitchAngleMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PosePitchAngleMeasure(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == Type10_PosePitchUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PosePitchUncertaintyValue(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == Type10_PoseRollAngleMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseRollAngleMeasure(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == Type10_PoseRollUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseRollUncertaintyValue(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == Type10_PoseYawAngleMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseYawAngleMeasure(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == Type10_PoseYawUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseYawUncertaintyValue(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == SharedConstants.CommentId) continue;
                Elements.Add(new UndefinedElement(el, Info, RecordType));
            }
        }
        #endregion Methods: Public
    }

    /// <summary>
    /// The term PosePitchAngleMeasure shall be defined as the three-dimensional(3D) pose of a person’s face during image capture, in this case the pitch angle measured in degrees from 90 to -90.
    /// [Samples: <Biom:PosePitchAngleMeasure s:nil="true"/>, <Biom:PosePitchAngleMeasure>-89.13</Biom:PosePitchAngleMeasure>]
    /// </summary>
    public class Type10_PosePitchAngleMeasure : ValueElement
    {

        #region Static
        public static readonly Xml_Information Info = new Xml_Information("PosePitchAngleMeasure", Xml_Namespace.Biom);
        #endregion

        #region Constructors
        public Type10_PosePitchAngleMeasure() { }
        /// <summary>
        /// The character type here is numeric extended with the dash special character. The three
        /// uncertainty classes use plain Numeric and have no dash.
        /// </summary>
        public Type10_PosePitchAngleMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            // Pitch sets a field number and mnemonic but no cardinality in this constructor,
            // unlike the uncertainty values.
            FieldNumber = 25;
            Mnemonic = "PIT";
        }

        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string elementName = TestNameFormat("Value");
            string value = GetValueString();
            // The expression 0 - 90 is the int constant -90, so the bounds passed are -90 and 90.
            // GetValueString supplies the text compared against them; for example, a text of -45
            // lies between those bounds.
            return AssertTest.InclusiveRange(eLevel.L1, elementName, value, 0 - 90, 90);
        }
        #endregion
    }

    /// <summary>
    /// The term PosePitchUncertaintyValue is bounded from 0 to 90. 
    /// PosePitchUncertaintyValue conveys the degree of variation [i.e. plus/minus +/-] in the measurement of the “true” pitch angle.
    /// [Samples: <Biom:PosePitchUncertaintyValue s:nil="true"/>, <Biom:PosePitchUncertaintyValue>2</Biom:PosePitchUncertaintyValue>]
    /// </summary>
    public class Type10_PosePitchUncertaintyValue : ValueElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("PosePitchUncertaintyValue", Xml_Namespace.Biom);
        #endregion
        #region Constructors
        public Type10_PosePitchUncertaintyValue() { }
        /// <summary>
        /// The constraint uses plain Numeric with arguments 1 and 2. A two-character value such as
        /// 90, the upper bound in TestValue, fits that second argument.
        /// </summary>
        public Type10_PosePitchUncertaintyValue(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 25;
            Mnemonic = "PITU";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string elementName = TestNameFormat("Value");
            string value = GetValueString();
            // The lower bound is cast to uint, so this call passes bounds of 0 and 90 rather than
            // a negative pair. A text of 2 lies inside them.
            return AssertTest.InclusiveRange(eLevel.L1, elementName, value, (uint)0, 90);
        }
        #endregion
    }
    /// <summary>
    /// The term PoseRollAngleMeasure shall be defined as the three-dimensional (3D) pose of a person’s face during image capture, 
    /// in this case the roll angle measured in degrees from 180 to -180
    /// [Samples: <Biom:PoseRollAngleMeasure s:nil="true"/>, <Biom:PoseRollAngleMeasure>-89.13</Biom:PoseRollAngleMeasure>]
    /// </summary>
    public class Type10_PoseRollAngleMeasure : ValueElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("PoseRollAngleMeasure", Xml_Namespace.Biom);
        #endregion
        #region Constructors
        public Type10_PoseRollAngleMeasure() { }
        /// <summary>
        /// The second constraint argument is 4 here, against 3 for pitch. The written-out lower
        /// roll bound, -180, has four characters.
        /// </summary>
        public Type10_PoseRollAngleMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 4, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            FieldNumber = 25;
            Mnemonic = "ROL";
        }

        #endregion
        #region Methods
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string elementName = TestNameFormat("Value");
            string value = GetValueString();
            // The expression 0 - 180 evaluates to -180, so the bounds are -180 and 180, twice the
            // span used for pitch.
            return AssertTest.InclusiveRange(eLevel.L1, elementName, value, 0 - 180, 180);
        }
        #endregion
    }

    /// <summary>
    /// The term PoseRollUncertaintyValue is bounded from 0 to 90. 
    /// PoseRollUncertaintyValue conveys the degree of variation [i.e. plus/minus +/-] in the measurement of the “true” roll angle.
    /// [Samples: <Biom:PoseRollUncertaintyValue s:nil="true"/>, <Biom:PoseRollUncertaintyValue>2</Biom:PoseRollUncertaintyValue>]
    /// </summary>
    public class Type10_PoseRollUncertaintyValue : ValueElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("PoseRollUncertaintyValue", Xml_Namespace.Biom);
        #endregion
        #region Constructors
        public Type10_PoseRollUncertaintyValue() { }
        public Type10_PoseRollUncertaintyValue(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 25;
            Mnemonic = "ROLU";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        #endregion
        #region Methods
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string elementName = TestNameFormat("Value");
            string value = GetValueString();
            // Like the pitch and yaw uncertainties, this value is bounded by 0 and 90, even though
            // roll itself spans -180 to 180.
            return AssertTest.InclusiveRange(eLevel.L1, elementName, value, (uint)0, 90);
        }
        #endregion
    }

    /// <summary>
    /// The term PoseYawAngleMeasure shall be defined as the three-dimensional (3D) pose of a person’s face during image capture, in this case the yaw angle measured in degrees from 180 to -180
    /// [Samples: <Biom:PoseYawAngleMeasure s:nil="true"/>, <Biom:PoseYawAngleMeasure>-180.00</Biom:PoseYawAngleMeasure>]
    /// </summary>
    public class Type10_PoseYawAngleMeasure : ValueElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("PoseYawAngleMeasure", Xml_Namespace.Biom);
        #endregion
        #region Constructors
        public Type10_PoseYawAngleMeasure() {}
        /// <summary>
        /// This uses the same constraint as roll: numeric with a dash, and arguments 1 and 4.
        /// </summary>
        public Type10_PoseYawAngleMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 4, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            FieldNumber = 25;
            Mnemonic = "YAW";
        }
        #endregion
        #region Methods
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string elementName = TestNameFormat("Value");
            string value = GetValueString();
            // Yaw uses the same bounds as roll, -180 and 180.
            return AssertTest.InclusiveRange(eLevel.L1, elementName, value, 0 - 180, 180);
        }
        #endregion
    }

    /// <summary>
    /// The term PoseYawUncertaintyValue is bounded from 0 to 90. 
    /// PoseYawUncertaintyValue conveys the degree of variation [i.e. plus/minus +/-] in the measurement of the “true” yaw angle.
    /// [Samples: <Biom:PoseYawUncertaintyValue s:nil="true"/>, <Biom:PoseYawUncertaintyValue>2</Biom:PoseYawUncertaintyValue>]
    /// </summary>
    public class Type10_PoseYawUncertaintyValue : ValueElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("PoseYawUncertaintyValue", Xml_Namespace.Biom);
        #endregion
        #region Constructors
        public Type10_PoseYawUncertaintyValue() { }
        public Type10_PoseYawUncertaintyValue(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 25;
            Mnemonic = "YAWU";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        #endregion
        #region Methods
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string elementName = TestNameFormat("Value");
            string value = GetValueString();
            // The bounds are 0 and 90, the same as the other two uncertainty values.
            return AssertTest.InclusiveRange(eLevel.L1, elementName, value, (uint)0, 90);
        }
        #endregion
    }
}
