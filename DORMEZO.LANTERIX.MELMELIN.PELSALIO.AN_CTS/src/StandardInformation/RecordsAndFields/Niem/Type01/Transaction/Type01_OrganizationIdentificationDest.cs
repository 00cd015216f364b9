/*
 * Supplies the destination variant of the organization identification element. Parsing,
 * cardinality and tests come from OrganizationIdentificationBase, and this class only chooses the
 * value description. The destination organization container creates it for each child whose name
 * matches OrganizationIdentificationBase.Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionDestinationOrganization
    {
        namespace OrganizationIdentification
        {
            public class Type01_OrganizationIdentificationDest : OrganizationIdentificationBase
            {
                #region Initialization

                /// <summary>
                /// Parameterless constructor kept for XmlSerializer.
                /// </summary>
                public Type01_OrganizationIdentificationDest()
                {
                }

                /// <summary>
                /// Adds nothing to the base constructor, so all setup happens there.
                /// </summary>
                public Type01_OrganizationIdentificationDest(XElement root, uint recType)
                    : base(root, recType)
                {
                }

                #endregion

                public override ValueDescriptions ValueDescriptions
                {
                    // Returns a new description on each access; this override is the only member
                    // that sets this class apart from its base.
                    get { return new Info_01_007_DAI_2011(); }
                }
            }
        }
    }
}
