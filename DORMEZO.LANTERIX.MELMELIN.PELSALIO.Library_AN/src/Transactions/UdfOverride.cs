/*
 * Holds one override for a user-defined field: record type, field number, name, abbreviation and a
 * list of info items, with plain get and set properties over private fields.
 */
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions
{
    public class UdfOverride
    {
        private int mRecordType;
        private int mFieldNumber;
        private string mFieldName;
        private string mAbbreviation;
        private List<string> mInfoItems;

        /// <summary>
        /// Leaves both numbers at 0 and the name, abbreviation and list at null.
        /// </summary>
        public UdfOverride()
        {

        }

        /// <summary>
        /// The list passed as ii is stored as the same reference, not a copy, so later changes the
        /// caller makes to it show through InfoItems.
        /// </summary>
        public UdfOverride(int rt, int fn, string name, string abbrv, List<string> ii)
        {
            RecordType = rt;
            FieldNumber = fn;
            FieldName = name;
            Abbreviation = abbrv;
            InfoItems = ii;
        }

        public int RecordType { get { return this.mRecordType; } set { this.mRecordType = value; } }
        public int FieldNumber { get { return this.mFieldNumber; } set { this.mFieldNumber = value; } }
        public string FieldName { get { return this.mFieldName; } set { this.mFieldName = value; } }
        public string Abbreviation { get { return this.mAbbreviation; } set { this.mAbbreviation = value; } }
        public List<string> InfoItems { get { return this.mInfoItems; } set { this.mInfoItems = value; } }
    }
}
