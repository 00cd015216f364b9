/*
 * Models the PhysicalFeatureDescriptionDetail XML container. The constructor sets its cardinality
 * and its one mandatory child. It then calls Refine, which wraps each child XML element in a typed
 * element object chosen by the child's fully qualified name. Test runs the inherited checks, then
 * two cross-field checks over those wrapped children. The first matches the sub-class code against
 * a table chosen by the class code. The second pairs the presence of the class, sub-class and
 * description text with the category code. The color-detail child is built through the virtual
 * GetColorDetail, so a derived class can swap the color type and keep everything else.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail
{
    /// <summary>
    /// XmlSerializer only handles derived types it is told about, so every element type that can
    /// end up in Elements needs an entry here, including whatever GetColorDetail returns.
    /// </summary>
    [XmlInclude(typeof(Type10_PhysicalFeatureCategoryCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSubClassCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureDescriptionText))]
    [XmlInclude(typeof(Type10_PhysicalFeatureColorDetail_2011))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureClassCode))]
    public class Type10_PhysicalFeatureDescriptionDetail : ContainerElement
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets no cardinality and
        /// no mandatory list, and builds no children.
        /// </summary>
        public Type10_PhysicalFeatureDescriptionDetail()
        {
        }

        public Type10_PhysicalFeatureDescriptionDetail(XElement root, uint recType)
            : base(root, recType)
        {
            // Zero to nine occurrences of this container are accepted.
            CardinalityMin = 0;
            CardinalityMax = 9;

            // Only the category code is mandatory; the class code, sub-class code and description
            // text are checked conditionally in Test.
            MandatoryElements = new List<Xml_Information>
                                    {
                                       Type10_PhysicalFeatureCategoryCode.Info
                                    };

            // Refine runs after the settings above. Because GetColorDetail is virtual, a derived
            // class's override already runs here, before that class's own constructor body, so an
            // override may rely only on state the base has set, such as RecordType.
            Refine();
        }

        /// <summary>
        /// Name and namespace used to match this element; unknown children are tagged with it in
        /// Refine.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information
         (
            "PhysicalFeatureDescriptionDetail",
            Xml_Namespace.Biom
         );

        /// <summary>
        /// Sealed, so derived classes cannot change the child mapping except through
        /// GetColorDetail.
        /// </summary>
        public sealed override void Refine()
        {
            // Walks direct child elements in document order and appends to Elements without
            // clearing it, so a second call would add every child again.
            foreach (var xNode in RootNode.Elements())
            {
                // Only the color detail goes through GetColorDetail; the other known children are
                // built directly. Any other child, except one whose name is "#comment", becomes an
                // UndefinedElement, so unknown content is kept rather than dropped.
                if (xNode.FullyQualifiedName() == Type10_PhysicalFeatureColorDetail_2011.Info.FullyQualifiedElementName)
                    Elements.Add(GetColorDetail(xNode));
                else if (xNode.FullyQualifiedName() == Type10_PhysicalFeatureCategoryCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureCategoryCode(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == Type10_PhysicalFeatureClassCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureClassCode(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == Type10_PhysicalFeatureDescriptionText.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureDescriptionText(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == Type10_PhysicalFeatureSubClassCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureSubClassCode(xNode, RecordType));
                else if (xNode.FullyQualifiedName() != "#comment")
                    Elements.Add(new UndefinedElement(xNode, Info, RecordType));
            }
        }

        public override void Test()
        {
            // Inherited checks run first, then the value-dependent sub-class check, then the three
            // conditional checks, which fixes the order of results.
            base.Test();
            AddTestValueConditionalTsc();
            AddTestConditionalTacTscTds();
        }

        /// <summary>
        /// Hook for the color-detail type; this class returns the 2011 color detail, built with the
        /// current RecordType.
        /// </summary>
        protected virtual FieldTypeElement GetColorDetail(XElement node)
        {
            return new Type10_PhysicalFeatureColorDetail_2011(node, RecordType);
        }

        /// <summary>
        /// Checks that the sub-class code belongs to the table chosen by the class code value, and
        /// reports at level L2.
        /// </summary>
        private void AddTestValueConditionalTsc()
        {
            const eLevel level = eLevel.L2;
            var cls = Type10_PhysicalFeatureClassCode.Info;
            var sub_cls = Type10_PhysicalFeatureSubClassCode.Info;
            // Only the first class code and the first sub-class code are checked; later
            // occurrences are ignored here.
            var cls_vc = GetElementsByNameAndType<ValueElement>(cls).FirstOrDefault();
            var sub_cls_vc = GetElementsByNameAndType<ValueElement>(sub_cls).FirstOrDefault();

            // If either code is absent, no result is recorded at all, not an error.
            if (sub_cls_vc == null || cls_vc == null)
                return;
            var cls_val = cls_vc.GetValueString(cls_vc.AllowWhiteSpace);
            var sub_cls_val = sub_cls_vc.GetValueString(cls_vc.AllowWhiteSpace);
            var testId = string.Format("{0}-10.042-TSC-ValueDependent", SharedConstants.Niem);
            var msg = string.Format(
               "<{0}> value equals ({1}), so <{2}> must be a Member Of",
               cls.FullyQualifiedElementName,
               cls_val,
               sub_cls.FullyQualifiedElementName
            );
            List<string> subClassCodes;
            // Exact, case-sensitive match: "ANIMAL" selects the animal sub-class list, while
            // "animal" or any unlisted value falls to default.
            switch (cls_val)
            {
                case "HUMAN":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesHumanSubClassCodes;
                    break;
                case "ANIMAL":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAnimalSubClassCodes;
                    break;
                case "PLANT":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesPlantSubClassCodes;
                    break;
                case "FLAG":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesFlagSubClassCodes;
                    break;
                case "OBJECT":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesObjectSubClassCodes;
                    break;
                case "ABSTRACT":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAbstractSubClassCodes;
                    break;
                case "SYMBOL":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSymbolSubClassCodes;
                    break;
                case "OTHER":
                    subClassCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesOtherSubClassCodes;
                    break;
                default:
                    // An unknown class value ends the check with no result.
                    return;
            }

            // The allowed codes are appended to the message so a failing report shows the list
            // that was checked.
            var formattedCategoryList = subClassCodes.GetCsvFromList(true);
            // For example, with class "FLAG" and a sub-class value that is not in the flag table,
            // Contains is false and the result is Error.
            var isMember = subClassCodes.Contains(sub_cls_val);
            var r =
               new Result(
                  level,
                  testId,
                  isMember ? eResult.Ok : eResult.Error,
                  string.Format("{0} [{1}]", msg, formattedCategoryList)
               );
            // The result is attached to the sub-class element, not to this container.
            sub_cls_vc.Results.Add(r);
        }

        /// <summary>
        /// Adds three conditional results that pair the presence of the class code, sub-class code
        /// and description text with the category code being SCAR or MARK.
        /// </summary>
        private void AddTestConditionalTacTscTds()
        {
            // The {0} placeholder is filled below with TAC, TSC or TDS, giving for example Niem
            // followed by "-10.042-TAC-Conditional".
            var testId = SharedConstants.Niem + "-10.042-{0}-Conditional";
            var cat_code = Type10_PhysicalFeatureCategoryCode.Info;
            var cls = Type10_PhysicalFeatureClassCode.Info;
            var sub_cls = Type10_PhysicalFeatureSubClassCode.Info;
            var desc_txt = Type10_PhysicalFeatureDescriptionText.Info;
            // Only the first category code is used, while the other three lookups keep every
            // match.
            var cat_code_vc = GetElementsByNameAndType<ValueElement>(cat_code).FirstOrDefault();
            var cls_vcs = GetElementsByNameAndType<ValueElement>(cls);
            var sub_cls_vcs = GetElementsByNameAndType<ValueElement>(sub_cls);
            var desc_txt_vcs = GetElementsByNameAndType<ValueElement>(desc_txt);
            var memberOf = new List<string>()
                              {
                                 "SCAR",
                                 "MARK"
                              };

            var cls_present = new CondElementPresent(cls, cls_vcs, false);
            var sub_cls_present = new CondElementPresent(sub_cls, sub_cls_vcs, false);
            var desc_txt_present = new CondElementPresent(desc_txt, desc_txt_vcs, false);
            // This one membership condition is shared by all three tests.
            var cat_code_vc_val = new CondElementValueMemberOf(cat_code, cat_code_vc, memberOf, true);

            // These results go on the container's own Results, one for each test id.
            Results.Add(ConditionalTests.TestIfAndOnlyIf(string.Format(testId, "TAC"), cls_present, cat_code_vc_val));
            Results.Add(ConditionalTests.TestIfAndOnlyIf(string.Format(testId, "TSC"), sub_cls_present, cat_code_vc_val));
            Results.Add(ConditionalTests.TestIfAndOnlyIf(string.Format(testId, "TDS"), desc_txt_present, cat_code_vc_val));
        }
    }
}
