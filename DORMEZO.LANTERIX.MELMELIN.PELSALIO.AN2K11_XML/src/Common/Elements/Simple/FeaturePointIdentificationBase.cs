/*
 * Holds a feature point identification value and checks it against three reference tables.
 * Construction sets a length of three to five alphanumeric characters, with period as the special
 * character. It registers IdentificationID as the only valid sub-element and parses the children
 * at once. TestValue looks the value up in Figure 13, Figure 14 and Table 65, and the value passes
 * if any one of those lookups succeeds.
 */
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
    public class FeaturePointIdentificationBase : ValueElement
    {
        public FeaturePointIdentificationBase()
        {

        }

        public FeaturePointIdentificationBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(3, 5, new AlphanumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            FieldNumber = fldNum;
            Mnemonic = "FPC";

            // Parse uses this list to decide which children are recognised, so it must be filled
            // before Parse is called on the next line.
            ValidSubElements = new System.Collections.Generic.List<Xml_Information>()
            {
                IdentificationID.Info
            };
            Parse();
        }

        public override void Test()
        {
            base.Test();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode n in RootNode.ChildNodes)
            {
                // IdentificationID is the only entry in the list, so every name match builds an
                // IdentificationID.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == n.Name))
                {
                    Elements.Add(new IdentificationID(n, RecordType));
                }
                else if (n.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                else
                {
                    Elements.Add(new UndefinedElement(n, Info, RecordType));
                }
            }
        }

        protected override Result TestValue()
        {
            string valueTitle = TestNameFormat(ValueTitle);
            string valueStr = GetValueString(AllowWhiteSpace);

            // All three lookups always run; none of them is skipped after an earlier one succeeds.
            Result r13 = ValueElementTests.TestValueInTable(this, valueTitle, Tables.Figure13);
            Result r14 = ValueElementTests.TestValueInTable(this, valueTitle, Tables.Figure14);
            Result r65 = ValueElementTests.TestValueInTable(this, valueTitle, Tables.Table65);

            // Error results only when all three lookups fail. For example, a value found only in
            // Table 65 gives non-Ok, non-Ok, Ok for r13, r14 and r65, so the result is Ok.
            eResult passResult = r13.Results != eResult.Ok && r14.Results != eResult.Ok &&
                                 r65.Results != eResult.Ok
                ? eResult.Error
                : eResult.Ok;


            // One combined Result is returned; the three separate results serve only to reach this
            // decision.
            return new Result(Library.Enumerations.eLevel.L1, valueTitle, passResult,
                string.Format("Value present ({0}) is a member of Figure 13, or Figure14, or Table 65", valueStr));
        }

        public static readonly Xml_Information Info = new Xml_Information("FeaturePointIdentification",
            Xml_Namespace.Biom);
    }
}
