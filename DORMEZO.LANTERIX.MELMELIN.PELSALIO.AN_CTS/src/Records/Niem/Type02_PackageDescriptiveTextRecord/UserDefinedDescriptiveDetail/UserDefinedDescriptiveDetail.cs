using System;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail.UserDefinedDomainOrOtherDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail
{
    #region XmlIncludes

    // Elements defined in bundle
    [System.Xml.Serialization.XmlInclude(typeof(Type02_UserDefinedDomainOrOtherDetail))]
    #endregion
    public class UserDefinedDescriptiveDetail : FieldTypeElement
    {
        public UserDefinedDescriptiveDetail()
        {
        }

        /// <summary>
        /// The field number comes from a static value shared by every instance in the process.
        /// Every detail gets 3.
        /// </summary>
        public UserDefinedDescriptiveDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Over-write this type's record type with parent value            
            RecordType = Type02PackageDescriptiveTextRecord.RecType;

            // Only one field type element in this record (Type 2)
            FieldNumber = _fldNum;

            // No mnemonic
            Mnemonic = SharedConstants.NoMnemonic;

            // Determine specifics
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("UserDefinedDescriptiveDetail", Xml_Namespace.Melmelin);

        // Tracking field number
        private static uint _fldNum = 3;

        public sealed override void Refine()
        {
            // Every non-comment child becomes a domain-or-other detail whatever its name. All of
            // them share this detail's field number.
            foreach (XmlNode childNode in RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != SharedConstants.CommentId))
            {
                Elements.Add(new Type02_UserDefinedDomainOrOtherDetail(childNode, RecordType, FieldNumber));
            }
        }
    }
}
