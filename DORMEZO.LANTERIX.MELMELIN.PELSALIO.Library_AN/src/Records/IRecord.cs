namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
    /// <summary>
    /// Shared contract of traditional records and NIEM record elements.
    /// </summary>
    public interface IRecord
    {
        /// <summary>
        /// Information Designation Character, used to sort and pair records; null when absent.
        /// </summary>
        uint? Idc { get; }
        uint RecordType { get; }
        string Description { get; set; }
        bool IsSortable { get; }
        uint CountFieldsByNumber(uint num);
        void Parse();
    }
}
