/*
 * Type 11 variant of the source-representation group: the XML constructor fixes record type 11 for
 * SourceRepresentationBase, and the only override answers the RefineRsp step.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type11.SourceRepresentation
{
    public class SourceRepresentation : SourceRepresentationBase
    {
        #region Public Constructors

        public SourceRepresentation()
        {
        }

        public SourceRepresentation(XElement root)
            : base(root, 11)
        {
        }

        #endregion Public Constructors

        #region Overriden subelement refinements

        /// <summary>
        /// Answers false for any node without reading it, whatever the base does with that answer.
        /// </summary>
        public override bool RefineRsp(XElement node)
        {
            return false;
        }

        #endregion Overriden subelement refinements
    }
}
