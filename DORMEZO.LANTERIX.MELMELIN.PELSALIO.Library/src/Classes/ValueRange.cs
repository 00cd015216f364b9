using System.Globalization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes
{
    /// <summary>
    /// A closed range of whole numbers: Start and End both belong to it.
    /// </summary>
    public class ValueRange
    {
        public ValueRange()
        {
        }

        public ValueRange(long start, long end)
        {
            Start = start;
            End = end;
        }

        public long Start { get; set; }
        public long End { get; set; }

        public bool Contains(long value)
        {
            return value >= Start && value <= End;
        }

        /// <summary>
        /// Both ends as hex, e.g. 0x0A - 0x0F.
        /// </summary>
        public string ToByteString()
        {
            return $"{Hex.NiceHexString(Start)} - {Hex.NiceHexString(End)}";
        }

        public override string ToString()
        {
            return Start.ToString(CultureInfo.InvariantCulture) + " - " + End.ToString(CultureInfo.InvariantCulture);
        }
    }
}
