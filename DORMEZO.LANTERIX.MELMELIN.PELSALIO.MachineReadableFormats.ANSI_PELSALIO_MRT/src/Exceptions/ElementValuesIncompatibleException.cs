/*
 * Reports a set of elements whose values conflict with one another, together with an explanation
 * supplied by the caller. All the elements are kept and exposed through MrtEntities, so a handler
 * can reach each one involved.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [System.Serializable]
    public class ElementValuesIncompatibleException : MrtException_Abs
    {
        private List<MrtElement_Abs> elementList;

        public ElementValuesIncompatibleException(List<MrtElement_Abs> eleList, string incompatibleMssg) : 
             base(BuildMessage(eleList, incompatibleMssg), MrtException_Abs.eCategory.Error)
        {
            ElementList = eleList;
        }

        public ElementValuesIncompatibleException(List<MrtElement_Abs> eleList, string incompatibleMssg, MrtException_Abs innerException) :
            base(BuildMessage(eleList, incompatibleMssg), innerException)
        {
            ElementList = eleList;
        }

        /// <summary>
        /// ElementList must be non-null here, because the List copy constructor throws on a null
        /// source.
        /// </summary>
        public override List<IMrtEntity> MrtEntities => new List<IMrtEntity>(ElementList);

        public List<MrtElement_Abs> ElementList
        {
            get => elementList;
            protected set => elementList = value;
        }

        public static string BuildMessage(List<MrtElement_Abs> eleList, string incompatibleMssg)
        {
            // A null or empty list yields a fixed message, and the caller's explanation is dropped
            // in that case.
            if (eleList == null || eleList.Count == 0)
                return "Incompatible Elements detected.";
            // The method group binds to the MrtElement_Abs overload of NameAndLocation, producing
            // one entry per element.
            string eleListMssg = CsvFormat.GetCsvFromList(eleList.Select(MrtExceptionUtils.NameAndLocation).ToList(), true);
            return $"Elements [{eleListMssg}] have incompatible values. {incompatibleMssg}";
        }

    }
}
