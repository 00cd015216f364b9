/*
 * Reads a user-defined field of the Type 2 record by mirroring its XML subtree. Every non-comment
 * child becomes another instance of this class with the same record type and field number, and
 * each new instance parses its own children in turn. The field number comes from the caller and no
 * real mnemonic is set. Test adds a warning on top of the base checks, whatever the content.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail.UserDefinedDomainOrOtherDetail
{
    /// <summary>
    /// The class lists itself because the entries Parse puts in Elements are of this same type.
    /// </summary>
    [XmlInclude(typeof(Type02_UserDefinedDomainOrOtherDetail))]
    public class Type02_UserDefinedDomainOrOtherDetail : FieldTypeElement
    {
        public Type02_UserDefinedDomainOrOtherDetail()
        {
        }

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class's constructor..  The inherited class's
        /// public constructor cannot set any instance members because the compiler
        /// requires that XmlAttribute specifications appear on public members.
        /// </summary>
        public Type02_UserDefinedDomainOrOtherDetail(XmlNode root, uint recType, uint fldNum)
            : base(root, recType)

        {
            // RecordType is forced to the Type 2 value before Parse runs, so each nested instance
            // is built with that value too.
            RecordType = Type02PackageDescriptiveTextRecord.RecType;
            FieldNumber = fldNum;
            Mnemonic = An2K11_Xml.NoMnemonic;
            // Parse comes last because the children copy RecordType and FieldNumber as they stand
            // at this point.
            Parse();
        }

        //===============================================================================================
        public override void Test()
        {
            base.Test();
            string testName = TestNameFormat("User-Defined");
            // This warning is added on every call; for an element named <ext:Note> the message
            // reads "<ext:Note> must be user-defined in a separate, user-declared namespace and
            // must follow NIEM rules." at level L1.
            Results.Add(new Result(
                eLevel.L1,
                testName,
                eResult.Warning,
                string.Format(
                    "<{0}> must be user-defined in a separate, user-declared namespace and must follow NIEM rules.",
                    RootNode.Name)));
        }

        //===============================================================================================
        public override void Parse()
        {
            // Leaf nodes, text nodes included, have no children, so the recursion stops there; its
            // depth follows the depth of the XML.
            foreach (XmlNode node in RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != An2K11_Xml.CommentId))
            {
                Elements.Add(new Type02_UserDefinedDomainOrOtherDetail(
                    node, 
                    RecordType, 
                    FieldNumber));
            }
        }
    }
}
