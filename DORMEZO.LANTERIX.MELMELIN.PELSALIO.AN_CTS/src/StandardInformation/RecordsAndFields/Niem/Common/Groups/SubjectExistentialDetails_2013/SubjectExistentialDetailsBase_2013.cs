/*
 * Parses the subject existential details group: field 46 with mnemonic SUB. It occurs at most once
 * and must hold an existential status code (SSC). Refine wraps the SSC, body status (SBSC) and
 * body class (SBCC) children in their own classes. Test runs the base checks, then adds two
 * conditional checks that tie SBSC and SBCC to whether the SSC value equals "D". Both conditional
 * checks read only the first SSC element found.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013.SubjectBodyClassCode_2013;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013.SubjectBodyStatusCode_2013;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013.SubjectExistentialStatusCode_2013;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

    /// <summary>
    /// Lists the three child types Refine can create so that XmlSerializer recognises them.
    /// </summary>
    [XmlInclude(typeof(SubjectExistentialStatusCodeBase_2013))]
    [XmlInclude(typeof(SubjectBodyStatusCodeBase_2013))]
    [XmlInclude(typeof(SubjectBodyClassCodeBase_2013))]
    public class SubjectExistentialDetailsBase_2013 : FieldTypeElement
    {
        // Empty Constructor
        public SubjectExistentialDetailsBase_2013()
        {
        }

        // XML Constructor
        public SubjectExistentialDetailsBase_2013(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 46;
            Mnemonic = "SUB";
            CardinalityMin = 0;
            // The group may be absent, and a second occurrence exceeds the maximum.
            CardinalityMax = 1;
            // SSC is required, while SBSC and SBCC are governed by the conditional tests below.
            MandatoryElements = new List<Xml_Information> { SubjectExistentialStatusCodeBase_2013.Info };

            // Called last, after the field identity and mandatory list are set. Refine is sealed,
            // so a subclass cannot change the parse.
            Refine();
        }

        /// <summary>
        /// Method to Refine an XML Node into an XElement
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                // Each child is matched by its namespace-qualified name against the Info of the
                // three code classes, in turn.
                if (node.FullyQualifiedName() == SubjectExistentialStatusCodeBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SubjectExistentialStatusCodeBase_2013(node, RecordType));
                }
                else if (node.FullyQualifiedName() == SubjectBodyStatusCodeBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SubjectBodyStatusCodeBase_2013(node, RecordType));
                }
                else if (node.FullyQualifiedName() == SubjectBodyClassCodeBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SubjectBodyClassCodeBase_2013(node, RecordType));
                }
                else if (node.FullyQualifiedName() != "#comment")
                {
                    // Any other child is kept as an UndefinedElement tagged with this group's
                    // Info, unless it is named "#comment".
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            base.Test();
            // Results are added in this order: base results first, then SBSC, then SBCC.
            AddTestConditionalSbsc();
            AddTestConditionalSbcc();
        }

        private void AddTestConditionalSbcc()
        {
            // Name under which the SBCC rule is reported.
            var name = TestNameFormat("Conditional-SBCC");

            // media is the first SSC element, or null when none was parsed; it is passed on as is.
            var media = GetElementsByNameAndType<ValueElement>(SubjectExistentialStatusCodeBase_2013.Info).FirstOrDefault();
            // The condition holds when the SSC value equals "D". The string "SSC" labels the
            // tested value, alongside the record type and field number.
            var condition = new CondValueTest(new Equals("D"), media, RecordType, FieldNumber, "SSC");

            // True when at least one SBCC element was parsed.
            var sbcc = new CondElementPresent(SubjectBodyClassCodeBase_2013.Info, GetElementsByNameAndType<ValueElement>(SubjectBodyClassCodeBase_2013.Info));

            // Two-way rule: SBCC must be present when SSC is "D" and absent otherwise. For
            // example, an SSC of any other value together with an SBCC element fails.
            var result = ConditionalTests.TestIfAndOnlyIf(name, condition, sbcc);
            Results.Add(result);
        }

        private void AddTestConditionalSbsc()
        {
            var name = TestNameFormat("Conditional-SBSC");

            var media = GetElementsByNameAndType<ValueElement>(SubjectExistentialStatusCodeBase_2013.Info).FirstOrDefault();
            var condition = new CondValueTest(new Equals("D"), media, RecordType, FieldNumber, "SSC");

            // True when at least one SBSC element was parsed.
            var sbsc = new CondElementPresent(SubjectBodyStatusCodeBase_2013.Info, GetElementsByNameAndType<ValueElement>(SubjectBodyStatusCodeBase_2013.Info));

            // One-way rule: an SSC of "D" requires SBSC, but an SBSC present with another SSC
            // value still passes.
            var result = ConditionalTests.TestIfThen(name, condition, sbsc);
            Results.Add(result);
        }

        /// <summary>
        /// Key a parent compares with a node's fully qualified name to create this group.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("SubjectExistentialDetails", Xml_Namespace.Biom);
    }
}
