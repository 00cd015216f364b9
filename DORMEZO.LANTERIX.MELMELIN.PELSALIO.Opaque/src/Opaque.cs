/*
 * Represents an opaque security block with one opaque field. Parse builds that field from the
 * bytes starting Size past index and returns that offset.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Opaque
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Binary.Classes;
    using Binary.Enumerations;

    /// <summary>
    /// Lets XmlSerializer handle the derived field type stored in the Field list.
    /// </summary>
    [XmlInclude(typeof(Fields.Opaque))]

    public class
    Opaque
        : SecurityFormat
    {
        public
        Opaque()
        {
            Fields = new List<Field>();
            Results = new List<Library.Classes.Result>();
        }

        public override string
        Name
        {
            get { return "Opaque Security Block"; }
        }

        public override uint
        Parse(byte[] data, uint index, uint length)
        {
            // Fully qualified with global:: because the enclosing class is also named Opaque.
            Fields.Add(new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Opaque.Fields.Opaque(data, index + Size, length));
            // For example, index 10 with Size 4 returns 14.
            return index + Size;
        }
    }
}
