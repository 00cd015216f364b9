/*
 * Models the OrganizationCode value element of a DNA profile ID block. The XElement constructor
 * chains to the parameterless one, which gives Results an empty list, and then stores the node.
 * Test adds no checks beyond those of ValueElement.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.DnaProfileIdBlockType.Elems
{
    public class OrganizationCode : ValueElement
    {
        #region Constructors
        public OrganizationCode() : base()
        {
            Results = new List<Result>()
            {

            };
        }

        public OrganizationCode(XElement root) : this()
        {
            // Assigned after this() has run, so Results already exists when RootNode is set.
            RootNode = root;
        }
        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Static, so every instance shares this one element name and namespace pair.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("OrganizationCode", Xml_Namespace.DNADataRecord_ed3);
        #endregion
    }
}
