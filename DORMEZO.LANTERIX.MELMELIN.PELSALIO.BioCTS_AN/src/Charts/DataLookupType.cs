namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN.Charts
{
    /// <summary>
    /// What ChartOptions.UpdateChart plots: errors per record, per field, or per field of one record type.
    /// </summary>
    public enum DataLookupType
    {
        RecordTypes,
        AllFields,
        FieldsOfSpecificRecordType
    }
}
