using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Interfaces
{
    /// <summary>
    /// Interface to require an implementing type to expose its Record Type value
    /// </summary>
    internal interface IHasRecordType
    {
        uint RecordType {
            get;
        }
    }
}
