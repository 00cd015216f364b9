/*
 * Holds an element and the child elements it lacks, each paired with the condition under which it
 * is suggested, as a warning-level exception by default. Both constructors compute the message
 * with BuildMessage before storing the element and the list, and MrtEntities reports the element
 * as the entity involved.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Permissions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

    [Serializable()]
    #pragma warning disable 1591
    public class ElementMissingConditionallySuggestedSubElementsException : MrtException_Abs
    #pragma warning restore 1591
    {
        #region Attributes

        /// <summary>
        /// Item1 is the missing child element and Item2 its condition, matching the order
        /// BuildMessage formats them in.
        /// </summary>
        private List<Tuple<string, string>> _conditionalMissingSubElements;
        private MrtElement_Abs _element;

        #endregion Attributes

        /// <summary>
        /// The message is built from the arguments in the base call, so BuildMessage needs a
        /// non-null list here.
        /// </summary>
        public ElementMissingConditionallySuggestedSubElementsException (
			MrtElement_Abs ele, List<Tuple<string, string>> missing,
			eCategory category = eCategory.Warning) : 
            base (BuildMessage (ele, missing), category)
        {
            this.Element = ele;
            this.ConditionalMissingSubElements = missing;
        }

		public ElementMissingConditionallySuggestedSubElementsException (
			MrtElement_Abs ele, List<Tuple<string, string>> missing,
			MrtException_Abs innerException,
			eCategory category = eCategory.Warning) : 
			base (BuildMessage (ele, missing), category, innerException)
		{
			this.Element = ele;
			this.ConditionalMissingSubElements = missing;
		}
        /// <summary>
        /// A new list is built on each call and holds Element even when it is null.
        /// </summary>
        public override List<IMrtEntity> MrtEntities 
		{ 
			get 
			{ 
				return new List<IMrtEntity>() { Element }; 
			}
		}

        public List<Tuple<string, string>> ConditionalMissingSubElements 
        { 
            get { return _conditionalMissingSubElements; } 
			protected set { _conditionalMissingSubElements = value; }
        }

        public MrtElement_Abs Element 
        {
            get { return _element; } 
            protected set { _element = value; }
		}

		public static string BuildMessage(MrtElement_Abs ele,
			List<Tuple<string, string>> condMissing)
		{
			// A count of 0 or 1 gives "element"; 2 or more gives "elements".
			string byCountWord = condMissing.Count <= 1 ? "element" : "elements";
			string csvMissingConditions = CsvFormat.GetCsvFromList (
				condMissing.Select(cm =>
				{
					return string.Format("[Missing Element: {0}, " +
						"Condition: {1}]", cm.Item1, cm.Item2);
				}).ToList(), true);

			// An empty list gives only "."; otherwise each pair is written as "[Missing Element:
			// X, Condition: Y]", and the pairs are joined by CsvFormat inside parentheses.
			string conditionText = condMissing.Count == 0 ? "." :
				string.Format(": ({0}).", csvMissingConditions);
			
			// Without an element there is no name or location, so the message reads "Unspecified
			// Element" and adds "a " when at most one child is listed.
			if (ele == null)
			{
				return string.Format (
					"Unspecified Element is missing {0} suggested child {1}{2}.",
					condMissing.Count <= 1 ? "a " : string.Empty,
					byCountWord, 
					conditionText);
			}
			return string.Format(
				"{0} is missing conditionally suggested child {1}{2}",
				MrtExceptionUtils.NameAndLocation(ele),
				byCountWord, 
				conditionText);
		}
    }
}
