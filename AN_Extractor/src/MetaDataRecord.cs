/*
 * Wraps one IRecord together with its position so the record can be summarised as text; the
 * position is fixed when the object is built.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System.Text;

namespace AN_Extractor
{
    public class MetaDataRecord
    {
        /// <summary>
        /// Set only in the constructor and shown as the "Position" line of Overview.
        /// </summary>
        private int Index
        {
            get;
            set;
        }

        /// <summary>
        /// Rebuilt from Record on every read as four lines plus a blank line; a record with 24 data
        /// bytes and 1 field gives "24 Bytes" and "1 Field".
        /// </summary>
        public string Overview
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine(string.Format("Position {0}", Index));
                sb.AppendLine(string.Format("Record Type {0}", Record.RecordType));
                // An array length is never negative, so the uint cast keeps the value.
                sb.AppendLine(string.Format("{0} {1}", Record.Data.Length, DeterminePlural((uint)Record.Data.Length, "Byte")));
                sb.AppendLine(string.Format("{0} {1}", Record.Fields.Count, DeterminePlural((uint)Record.Fields.Count, "Field")));

                sb.AppendLine();

                return sb.ToString();
            }
        }
        public IRecord Record { get; set; }

        public MetaDataRecord(IRecord rec, int index)
        {
            Record = rec;
            Index = index;
        }

        /// <summary>
        /// Only a count of exactly 1 keeps the singular form; 0 gives the plural, as in "0 Fields".
        /// </summary>
        private static string DeterminePlural(uint count, string word)
        {
            return count == 1 ? word : string.Format("{0}s", word);
        }
    }
}
