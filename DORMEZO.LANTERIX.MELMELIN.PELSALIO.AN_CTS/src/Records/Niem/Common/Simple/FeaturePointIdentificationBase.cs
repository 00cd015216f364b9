/*
 * Leaf element for a feature-point label that may also hold an IdentificationID child. The
 * constructor applies a 3 to 5 character constraint of alphanumerics plus the period special set.
 * It then lists IdentificationID as the only valid sub-element and calls Refine to build Elements
 * from the child nodes. TestValue checks the value against three lookup tables. It passes when any
 * one of the three lookups succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    /// <summary>
    /// Lets XmlSerializer handle the two element types that Refine may add.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID)),
    System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class FeaturePointIdentificationBase : ValueElement
    {
        /// <summary>
        /// The type label in this descriptor is passed to any UndefinedElement created in Refine.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FeaturePointIdentification", Xml_Namespace.Biom);

        public FeaturePointIdentificationBase() : base() { }
        public FeaturePointIdentificationBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType,
            new CharacterConstraints(3, 5, new AlphanumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            this.FieldNumber = fldNum;
            this.Mnemonic = "FPC";

            List<Xml_Information> tmp = new List<Xml_Information>();
            tmp.Add(IdentificationID.Info);
            // Must be set before Refine, which reads this list to recognise children.
            this.ValidSubElements = tmp;
            // The base constructor has already set RootNode and RecordType, which Refine uses.
            this.Refine();
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Sealed because the constructor calls it, which prevents an override from running before
        /// a subclass is built.
        /// </summary>
        public sealed override void Refine()
        {
            //Check children nodes
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Any child matching any entry in ValidSubElements becomes an IdentificationID, so
                // a second entry added to the list would also be built as that type.
                if (this.ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name)) { Elements.Add(new IdentificationID(node, RecordType)); }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Comment nodes are dropped; every other unmatched child is kept as undefined
                    // with this element's Info.
                    Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
            }
        }

        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            // Used only in the result message; the table tests read the value themselves.
            string value = this.GetValueString(this.AllowWhiteSpace);

            // All three lookups always run, and only their status values feed the combined result
            // below.
            Result r1 = ValueElementTests.TestValueInTable(this, name, Tables.Figure13);
            Result r2 = ValueElementTests.TestValueInTable(this, name, Tables.Figure14);
            Result r3 = ValueElementTests.TestValueInTable(this, name, Tables.Table65);

            // Value found in only the second table: r2 succeeds, so the element passes even though
            // r1 and r3 fail.
            eResult result = (r1.Results == eResult.SUCCESS || r2.Results == eResult.SUCCESS || r3.Results == eResult.SUCCESS) ? eResult.SUCCESS : eResult.FAIL;

            // One combined field-level result replaces the three lookup results, so their own
            // messages are not kept.
            return new Result(eLevel.FIELD, name, result, string.Format("Value present ({0}) is a member of Figure 13, or Figure14, or Table 65", value));
        }
    }
}
