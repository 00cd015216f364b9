using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque
{
    /// <summary>
    /// XmlInclude lets the XmlSerializer write and read the nested field type when it sits in the
    /// base Field list.
    /// </summary>
    [XmlInclude(typeof(Fields.Opaque))]
    public class Opaque :
        SecurityFormat
    {
        public Opaque()
        {
            Fields = new List<Field>();
            Results = new List<Result>();
        }

        public override eBIRType BIRType
        {
            get
            {
                return eBIRType.OPAQUE;
            }
        }

        public override string Name
        {
            get
            {
                return "Opaque Security Block";
            }
        }

        /// <summary>
        /// Adds one field that starts Size bytes past index, and returns index plus Size, so the
        /// reported offset moves only past that prefix.
        /// </summary>
        public override ulong Parse(byte[] data, ulong index, ulong length)
        {
            Fields.Add(new Fields.Opaque(data, index + Size, length));
            return index + Size;
        }
    }
}
