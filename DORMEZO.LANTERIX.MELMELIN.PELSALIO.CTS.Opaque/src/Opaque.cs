/*
 * Parses an opaque security block by wrapping its whole byte span in one Opaque field and
 * returning the offset just past it. The block reports no BIR type, and the XmlInclude lets the
 * field serialize from the Field list.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque
{
    /// <summary>
    /// Lets XmlSerializer handle Fields.Opaque objects stored in the List of Field.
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
                return eBIRType.None;
            }
        }

        public override string Name
        {
            get
            {
                return "Opaque Security Block";
            }
        }

        public override ulong Parse(byte[] data, ulong index, ulong length)
        {
            StartIdx = index;
            Data = data;

            // Each call appends another field, so parsing twice leaves two fields.
            Fields.Add(new Fields.Opaque(Data, index, length));

            // For example, index 10 and length 4 return 14.
            return index + length;
        }
    }
}
