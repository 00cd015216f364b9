/*
 * Builds the error for a group of attributes whose values conflict with one another. The static
 * BuildMessage runs before the base constructor and joins the list and a caller-supplied
 * explanation into one message. The same list is kept in AttributeList and exposed through
 * MrtEntities.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    using Abstract;
    using Interfaces;
    using Library.StringFormats;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [Serializable]
    public class AttributeValuesIncompatibleException : MrtException_Abs
    {
        #region Constructors

        public AttributeValuesIncompatibleException(List<MrtAttribute_Abs> attList, string incompatibleMssg)
            : base(BuildMessage(attList, incompatibleMssg), eCategory.Error)
        {
            this.AttributeList = attList;
        }

        public AttributeValuesIncompatibleException(List<MrtAttribute_Abs> attList, string incompatibleMssg, MrtException_Abs innerException)
            : base(BuildMessage(attList, incompatibleMssg), innerException)
        {
            this.AttributeList = attList;
        }
        #endregion Constructors

        #region Overrides

        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // Copies AttributeList, so edits to the returned list leave the stored one
                // unchanged.
                return new List<IMrtEntity>(AttributeList);
            }
        }

        #endregion Overrides

        #region Properties

        public List<MrtAttribute_Abs> AttributeList { get; protected set; }
        #endregion Properties

        #region Methods

        public static string BuildMessage(List<MrtAttribute_Abs> attList, string incompatibleMssg)
        {
            // A null or empty list gives the generic text, and incompatibleMssg is then dropped
            // entirely.
            if (attList == null || attList.Count == 0)
            {
                return "Attributes with incompatible values detected.";
            }
            else
            {
                // Each attribute is turned into its name-and-location text, and the CSV helper
                // joins the results, giving "Attributes [<joined list>] have incompatible values.
                // <incompatibleMssg>".
                string attString = CsvFormat.GetCsvFromList( attList.Select(Utils.MrtExceptionUtils.NameAndLocation).ToList(), true);

                return string.Format("Attributes [{0}] have incompatible values. {1}", attString, incompatibleMssg);
            }
        } 
        #endregion Methods
    }
}
