/*
 * Wraps the TypeCode child of a user-defined element as a value element. Its Test adds nothing
 * beyond the inherited checks, so its text gets no allowed-code check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.UserDefinedType.Elems
{
    /// <summary>
    /// Definition: A code that identifies the type of data supplied in the Content field.
    /// </summary>
    public class TypeCode : ValueElement
    {
        public TypeCode()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Stores the node only; unlike the Response children, this wrapper keeps no prefix.
        /// </summary>
        public TypeCode(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information("TypeCode", Xml_Namespace.DNADataRecord);
    }
}
