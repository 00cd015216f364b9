/*
 * Supplies the destination variant of the organization name element, inheriting its behavior from
 * OrganizationNameBase while fixing its cardinality and value description. The destination
 * organization container builds it for children named by OrganizationNameBase.Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionDestinationOrganization
    {
        namespace OrganizationName
        {
            public class Type01_OrganizationNameDest : OrganizationNameBase
            {
                #region Initialization

                /// <summary>
                /// Parameterless constructor for serialization; it sets no cardinality.
                /// </summary>
                public Type01_OrganizationNameDest()
                {
                }

                /// <summary>
                /// These assignments run after the base constructor, so they replace any bounds set
                /// there with zero to one.
                /// </summary>
                public Type01_OrganizationNameDest(XElement root, uint recType)
                    : base(root, recType)
                {
                    CardinalityMin = 0;
                    CardinalityMax = 1;
                }

                #endregion

                public override ValueDescriptions ValueDescriptions
                {
                    // A new description instance is created on each read.
                    get { return new Info_01_017_DAN_2011(); }
                }
            }
        }
    }
}
