using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN.Charts
{
    /// <summary>
    /// Field Statistic to be used in Collections
    /// </summary>
    public class StatisticField : IComparable
    {
        public StatisticField(int rt, uint fn)
        {
            RecordType = rt;
            FieldNumber = fn;
            NumberOfErrors = 0;
            NumberOfPass = 0;
        }

        /// <summary>
        /// Display key of record type and field number, with the field number padded to three
        /// digits; record type 2 and field 5 give "2.005".
        /// </summary>
        public string Field
        {
            get { return string.Format("{0}.{1:000}", RecordType, FieldNumber); }
        }

        /// <summary>
        /// Gets or sets the field number.
        /// </summary>
        /// <value>The field number.</value>
        public uint FieldNumber { get; set; }

        /// <summary>
        /// Gets or sets the number of errors.
        /// </summary>
        /// <value>The number of errors.</value>
        public int NumberOfErrors { get; set; }

        /// <summary>
        /// Gets or sets the number of pass.
        /// </summary>
        /// <value>The number of pass.</value>
        public int NumberOfPass { get; set; }

        /// <summary>
        /// Gets or sets the type of the record.
        /// </summary>
        /// <value>The type of the record.</value>
        public int RecordType { get; set; }

        #region IComparable Members

        /// <summary>
        /// Orders by record type, then field number. Equal entries never return 0: the comparison
        /// gives 1 when both keys match, so sorting treats duplicates as unequal.
        /// </summary>
        public int CompareTo(object obj)
        {
            var f = obj as StatisticField;
            if (f != null)
            {
                if (RecordType < f.RecordType) return -1;
                if (RecordType == f.RecordType)
                {
                    if
                        (FieldNumber < f.FieldNumber) return -1;
                    return 1;
                }
                return 1;
            }
            // Comparing with null or any other type throws instead of ordering it.
            throw new ArgumentException("object is not a StatisticField");
        }

        #endregion
    }
}
