/*
 * Groups the category, class, subclass, description text and color detail children that describe a
 * physical feature in a type 10 record, up to 9 times. The constructor sets cardinality and the
 * one mandatory child (category code), then calls Parse to build typed children from the XML. Test
 * runs the base checks first and then two cross-element checks. These read the parsed Elements
 * through GetElementsByNameAndType, so they depend on Parse having run. One check ties the allowed
 * subclass codes to the class code. The other ties the presence of class, subclass and description
 * text to whether the category is SCAR or MARK.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using AN2K11_XML.Common.Conditionals;
    using AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode;
    using AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode;
    using AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail;
    using AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode;
    using AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText;
    using AN2K11_XML.Records.UndefinedRecord;
    using Library.Classes;

    using Xml_Information = XML.Classes.Xml_Information;

    /// <summary>
    /// The serializer list also names the primary and secondary color code types, which Parse does
    /// not create directly at this level.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureColorDetail))]
    [XmlInclude(typeof(Type10_PhysicalFeatureCategoryCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureClassCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureDescriptionText))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSubClassCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode))]
    public class Type10_PhysicalFeatureDescriptionDetail : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "PhysicalFeatureDescriptionDetail",
           Xml_Namespace.Biom);

        public Type10_PhysicalFeatureDescriptionDetail() { }

        /// <summary>
        /// This element has no field number or mnemonic of its own; only cardinality and mandatory
        /// children are set before parsing.
        /// </summary>
        public Type10_PhysicalFeatureDescriptionDetail(XmlNode root, uint recType) : base(root, recType)
        {
            // CommonCardinalities
            CardinalityMin = 0;
            CardinalityMax = 9;

            // MandatoryElements
            MandatoryElements = new List<Xml_Information>
            {
                Type10_PhysicalFeatureCategoryCode.Info
            };

            Parse();
        }

        public override void Test()
        {
            // The base tests run first, so the results of the two conditional checks are added
            // after them.
            base.Test();

            AddTestValueConditionalTsc();
            AddTestConditionalTacTscTds();
        }

        public override sealed void Parse()
        {
            foreach (XmlNode xmlNode in RootNode.ChildNodes)
            {
                if ((xmlNode.Name) == (Type10_PhysicalFeatureColorDetail.Info.FullyQualifiedElementName))
                    Elements.Add(new Type10_PhysicalFeatureColorDetail(xmlNode, RecordType));
                else if ((xmlNode.Name) == (Type10_PhysicalFeatureCategoryCode.Info.FullyQualifiedElementName))
                    Elements.Add(new Type10_PhysicalFeatureCategoryCode(xmlNode, RecordType));
                else if ((xmlNode.Name) == (Type10_PhysicalFeatureClassCode.Info.FullyQualifiedElementName))
                    Elements.Add(new Type10_PhysicalFeatureClassCode(xmlNode, RecordType));
                else if ((xmlNode.Name) == (Type10_PhysicalFeatureDescriptionText.Info.FullyQualifiedElementName))
                    Elements.Add(new Type10_PhysicalFeatureDescriptionText(xmlNode, RecordType));
                else if ((xmlNode.Name) == (Type10_PhysicalFeatureSubClassCode.Info.FullyQualifiedElementName))
                    Elements.Add(new Type10_PhysicalFeatureSubClassCode(xmlNode, RecordType));
                else if (xmlNode.Name != "#comment")
                    Elements.Add(new UndefinedElement(xmlNode, Info, RecordType));

            }
        }

        /// <summary>
        /// Checks that the subclass code belongs to the list chosen by the class code. The result
        /// is attached to the subclass element's own Results at level L2, not to this container.
        /// </summary>
        private void AddTestValueConditionalTsc()
        {
            var classInfo = Type10_PhysicalFeatureClassCode.Info;
            var subClassInfo = Type10_PhysicalFeatureSubClassCode.Info;

            // Only the first class code and the first subclass code are checked; any later ones
            // are ignored here.
            var e1 = GetElementsByNameAndType<ValueElement>(classInfo).FirstOrDefault();
            var e2 = GetElementsByNameAndType<ValueElement>(subClassInfo).FirstOrDefault();

            // When either code is missing, no result is produced; their presence is checked by
            // AddTestConditionalTacTscTds instead.
            if ((e2 == null) || (e1 == null))
                return;

            var valueClassCode = e1.GetValueString(e1.AllowWhiteSpace);
            var valueSubClassCode = e2.GetValueString(e1.AllowWhiteSpace);

            var id = string.Format("{0}-10.042-TSC-ValueDependent", An2K11_Xml.Niem);

            var pTest = string.Format(
                "<{0}> value equals ({1}), so <{2}> must be a Member Of",
                classInfo.FullyQualifiedElementName, valueClassCode,
                subClassInfo.FullyQualifiedElementName);

            List<string> members;
            // The match is exact and case-sensitive. For example, "ANIMAL" selects
            // Table67AnimalSubClassCodes, while "animal" or any unlisted class falls to default
            // and adds no result.
            switch (valueClassCode)
            {
                case "HUMAN":
                    members = Tables.Table67HumanSubClassCodes;
                    break;
                case "ANIMAL":
                    members = Tables.Table67AnimalSubClassCodes;
                    break;
                case "PLANT":
                    members = Tables.Table67PlantSubClassCodes;
                    break;
                case "FLAG":
                    members = Tables.Table67FlagSubClassCodes;
                    break;
                case "OBJECT":
                    members = Tables.Table67ObjectSubClassCodes;
                    break;
                case "ABSTRACT":
                    members = Tables.Table67AbstractSubClassCodes;
                    break;
                case "SYMBOL":
                    members = Tables.Table67SymbolSubClassCodes;
                    break;
                case "OTHER":
                    members = Tables.Table67OtherSubClassCodes;
                    break;
                default:
                    members = null;
                    break;
            }

            if (members == null)
                return;

            // The allowed codes are written as CSV into the message, so a failed result shows the
            // full list that was expected.
            var msg = Library.StringFormats.CsvFormat.GetCsvFromList(members, true);

            var pMsg = string.Format("{0} [{1}]", pTest, msg);

            var pResultValue = Library.Enumerations.eResult.Ok;
            // Contains is an exact string match against the chosen list. A subclass code absent
            // from it turns the result from Ok into Error.
            if (!members.Contains(valueSubClassCode))
                pResultValue = Library.Enumerations.eResult.Error;

            e2.Results.Add(new Result(Library.Enumerations.eLevel.L2, id, pResultValue, pMsg));
        }

        /// <summary>
        /// Runs three if-and-only-if tests that share one condition: the first category code is
        /// SCAR or MARK. Each one pairs that condition with the presence of the class code, the
        /// subclass code or the description text. The results go into this container's Results,
        /// with TAC, TSC or TDS put into the id.
        /// </summary>
        private void AddTestConditionalTacTscTds()
        {
            var id = An2K11_Xml.Niem + "-10.042-{0}-Conditional";
            var catInfo = Type10_PhysicalFeatureCategoryCode.Info;
            var classInfo = Type10_PhysicalFeatureClassCode.Info;
            var subClassInfo = Type10_PhysicalFeatureSubClassCode.Info;
            var descTextInfo = Type10_PhysicalFeatureDescriptionText.Info;

            // Only the first category element is used for the shared condition, while the other
            // three lookups keep every match for their presence tests.
            var tCat = GetElementsByNameAndType<ValueElement>(catInfo).FirstOrDefault();
            var tClas = GetElementsByNameAndType<ValueElement>(classInfo);
            var tSubc = GetElementsByNameAndType<ValueElement>(subClassInfo);
            var tDesc = GetElementsByNameAndType<ValueElement>(descTextInfo);

            var catFeatValues = new List<string> {"SCAR", "MARK"};

            var ifTac = new CondElementPresent(
                classInfo,
                tClas);

            var ifTsc = new CondElementPresent(
                subClassInfo,
                tSubc);

            var ifTds = new CondElementPresent(
                descTextInfo,
                tDesc);

            var iffClassCode = new CondElementValueMemberOf(
                catInfo,
                tCat,
                catFeatValues,
                true);

            // If the category is SCAR, these tests expect class code, subclass code and
            // description text to be present; with any other category they expect each one to be
            // absent.
            Results.Add(
                Library.ConditionalTests.TestIfAndOnlyIf(string.Format(id, "TAC"), ifTac, iffClassCode));

            Results.Add(
                Library.ConditionalTests.TestIfAndOnlyIf(string.Format(id, "TSC"), ifTsc, iffClassCode));

            Results.Add(
                Library.ConditionalTests.TestIfAndOnlyIf(string.Format(id, "TDS"), ifTds, iffClassCode));
        }
    }
}
