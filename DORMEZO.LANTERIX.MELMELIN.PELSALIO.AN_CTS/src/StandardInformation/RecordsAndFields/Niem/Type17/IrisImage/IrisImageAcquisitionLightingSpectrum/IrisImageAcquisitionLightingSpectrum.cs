/*
 * Models the acquisition lighting spectrum container of a Type 17 iris image and checks its three
 * possible children. The container constructor calls Refine. Refine walks the XML children once
 * and wraps each recognised one in its own ValueElement subclass, chosen by comparing fully
 * qualified names with that class's static Info. Unrecognised children become UndefinedElement and
 * comment nodes are dropped. The lower and upper measures parse their text as an unsigned integer
 * and require a minimum value and a multiple of 10. Code elements are built through the virtual
 * GetEas hook, so a subclass can supply a code element with a different value description.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageAcquisitionLightingSpectrum
{
    /// <summary>
    /// XmlInclude registers the named type with XmlSerializer so it can be written where this type
    /// is declared. XmlSerializer also needs the public parameterless constructors that each class
    /// here provides.
    /// </summary>
    [XmlInclude(typeof(Info_17_025_EAS_2013))]
    public class Type17_AcquisitionLightingSpectrumCode : ValueElement
    {
        public Type17_AcquisitionLightingSpectrumCode(){}

        public Type17_AcquisitionLightingSpectrumCode(XElement root, uint recType)
            : base(root, recType)
        {
            // Allows zero or one occurrence of the code element.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        public override ValueDescriptions ValueDescriptions
        {
            // Returns a new Info_17_025_EAS_2011 on every read, so the allowed codes come from
            // that description. The 2013 subclass overrides this getter.
            get { return new Info_17_025_EAS_2011(); }
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Element name and namespace that the container's Refine compares against to recognise
        /// this element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumCode", Xml_Namespace.Biom);
    }

    public class Type17_AcquisitionLightingSpectrumLowerMeasure : ValueElement
    {
        public Type17_AcquisitionLightingSpectrumLowerMeasure(){}

        public Type17_AcquisitionLightingSpectrumLowerMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 4, new Numeric()))
        {
            // Shares field number 27 with the upper measure, so the mnemonic, LOW versus HIG, is
            // what tells the two apart.
            FieldNumber = 27;
            Mnemonic = "LOW";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Text that does not parse as a uint returns an Error at once. Otherwise both checks must
        /// pass: the value is at least 500 and divisible by 10. For example, 850 gives Ok, 505
        /// fails the modulus check, and 490 fails the minimum; either failure gives Error.
        /// </summary>
        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");

            string valueString = GetValueString();
            uint value;
            if (!GetValueUint(out value, AllowWhiteSpace))
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("Value present ({0}) is not a positive Integer", valueString));
            // Only the eResult of this comparison is kept. Its own message is dropped, and the
            // combined expectation text built below is returned instead.
            eResult r1 = AssertTest.GreaterThanEqual(eLevel.L1, testName, valueString, 500).Results;
            bool bMod = value%10 == 0;
            string expected = string.Format("{0} Greater Than Equal To 500 and {0} Congruent 0 (Mod 10)", value);
            // The returned Result carries the expectation text as its message whether the outcome
            // is Ok or Error.
            eResult results = r1 != eResult.Ok || !bMod ? eResult.Error : eResult.Ok;
            return new Result(eLevel.L1, testName, results, expected);
        }

        public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumLowerMeasure", Xml_Namespace.Biom);
    }

    public class Type17_AcquisitionLightingSpectrumUpperMeasure : ValueElement
    {
        public Type17_AcquisitionLightingSpectrumUpperMeasure(){}

        public Type17_AcquisitionLightingSpectrumUpperMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 4, new Numeric()))
        {
            FieldNumber = 27;
            Mnemonic = "HIG";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Same scheme as the lower measure but with a minimum of 510. For example, 510 and 1000
        /// pass, 500 fails the minimum, and 515 fails the modulus check.
        /// </summary>
        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");

            string valueString = GetValueString();
            uint value;
            if (!GetValueUint(out value, AllowWhiteSpace))
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("Value present ({0}) is not a positive Integer", valueString));
            eResult r1 = AssertTest.GreaterThanEqual(eLevel.L1, testName, valueString, 510).Results;
            bool bMod = value%10 == 0;
            string expected = string.Format("{0} Greater Than Equal To 510 And {0} Congruent 0 (Mod 10)", value);
            eResult results = r1 != eResult.Ok || !bMod ? eResult.Error : eResult.Ok;
            return new Result(eLevel.L1, testName, results, expected);
        }

        public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumUpperMeasure", Xml_Namespace.Biom);
    }

    [XmlInclude(typeof (Type17_AcquisitionLightingSpectrumCode))]
    [XmlInclude(typeof (Type17_AcquisitionLightingSpectrumLowerMeasure))]
    [XmlInclude(typeof (Type17_AcquisitionLightingSpectrumUpperMeasure))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type17_IrisImageAcquisitionLightingSpectrum : ContainerElement
    {
        public Type17_IrisImageAcquisitionLightingSpectrum(){}

        public Type17_IrisImageAcquisitionLightingSpectrum(XElement root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Refine runs inside the constructor, so Elements is filled as soon as the object
            // exists. A subclass's GetEas override still takes effect here, because C# sends
            // virtual calls to the most-derived override even during base construction.
            Refine();
        }

        /// <summary>
        /// Sealed, so subclasses change behaviour through GetEas and not through the matching
        /// order. Each child is compared with the three known names in turn, and the first match
        /// wins. A repeated element is added as another entry and is not rejected here. Children
        /// that match no name and are not SharedConstants.CommentId become UndefinedElement tagged
        /// with this container's Info.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var xe in RootNode.Elements())
                if (xe.FullyQualifiedName() == Type17_AcquisitionLightingSpectrumCode.Info.FullyQualifiedElementName)
                    Elements.Add(GetEas(xe));
                else if (xe.FullyQualifiedName() == Type17_AcquisitionLightingSpectrumLowerMeasure.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_AcquisitionLightingSpectrumLowerMeasure(xe, RecordType));
                else if (xe.FullyQualifiedName() == Type17_AcquisitionLightingSpectrumUpperMeasure.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_AcquisitionLightingSpectrumUpperMeasure(xe, RecordType));
                else if (xe.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(xe, Info, RecordType));
        }

        /// <summary>
        /// Factory hook for code elements; the 2013 container overrides it to return the 2013 code
        /// class. An override runs before its own class's constructor body, so it may rely only on
        /// state that the base has already set.
        /// </summary>
        protected virtual ValueElement GetEas(XElement node)
        {
            return new Type17_AcquisitionLightingSpectrumCode(node, RecordType);
        }

        public static readonly Xml_Information Info = new Xml_Information("IrisImageAcquisitionLightingSpectrum", Xml_Namespace.Biom);
    }
}
