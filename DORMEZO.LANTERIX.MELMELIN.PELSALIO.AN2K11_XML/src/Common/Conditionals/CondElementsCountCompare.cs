/*
 * Compares how many elements of two kinds were found and reports each count. The constructor takes
 * both pre-collected sequences, drops nulls, and fixes the comparison: the sign of compareType
 * picks greater, equal or less, equalToPasses lets equal counts pass too, and negate inverts the
 * outcome. PassDescription spells the rule out, Status evaluates it from the stored counts, and
 * ListResults lists both counts whatever the outcome.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
	public class CondElementsCountCompare : IConditional
	{
		/// <summary>
		/// Only the sign matters: above zero means greater than, zero means equal to, and below
		/// zero means less than.
		/// </summary>
		private readonly int _compareType;

		private readonly bool _equalToPasses;

		private readonly List< Element > _firstElements = new List< Element >();

		private readonly bool _negate;

		private readonly List< Element > _secondElements = new List< Element >();

		private readonly Xml_Information _theFirstElementInfo;

		private readonly Xml_Information _theSecondElementInfo;

		public CondElementsCountCompare(Xml_Information firstElementInfo, Xml_Information secondElementInfo, IEnumerable< Element > firstElements,
		                                IEnumerable< Element > secondElements, int compareType, bool equalToPasses = true, bool negate = false)
		{
			_theFirstElementInfo  = firstElementInfo;
			_theSecondElementInfo = secondElementInfo;

			if (firstElements != null)
				_firstElements.AddRange(firstElements.Where(e => e != null));

			if (secondElements != null)
				_secondElements.AddRange(secondElements.Where(e => e != null));

			_compareType   = compareType;
			_equalToPasses = equalToPasses;
			_negate        = negate;
		}

		public CondElementsCountCompare()
		{
		}

		public string PassDescription
		{
			get
			{
				// Example: compareType -1, equalToPasses true and negate true give "not less than
				// or equal to". With compareType 0 the phrase stays "equal to", because the suffix
				// is skipped.
				string test = (_compareType > 0) ? "greater than" : (_compareType == 0) ? "equal to" : "less than";

				if (_equalToPasses && (_compareType != 0))
					test += " or equal to";

				if (_negate)
					test = "not " + test;

				return string.Format("the number of <{0}> present is {1} the number of <{2}> present", _theFirstElementInfo.FullyQualifiedElementName, test,
				                     _theSecondElementInfo.FullyQualifiedElementName);
			}
		}

		public List< string > ListResults
		{
			get
			{
				int numFirstElements = _firstElements.Count;

				string firstElementName = "<" + _theFirstElementInfo.FullyQualifiedElementName + ">";

				int numSecondElements = _secondElements.Count;

				string secondElementName = "<" + _theSecondElementInfo.FullyQualifiedElementName + ">";

				return new List< string >
					{
						(numFirstElements > 0)
							? string.Format(ConditionalMessage.StatementCountPresent, numFirstElements, firstElementName)
							: string.Format(ConditionalMessage.StatementNotPresent, firstElementName),
						(numSecondElements > 0)
							? string.Format(ConditionalMessage.StatementCountPresent, numSecondElements, secondElementName)
							: string.Format(ConditionalMessage.StatementNotPresent, secondElementName)
					};
			}
		}

		public bool Status
		{
			get
			{
				int numFirstElements = _firstElements.Count;

				int numSecondElements = _secondElements.Count;

				bool ret = false;

				// Equal counts are tested first when allowed, and the strict comparison runs only
				// if that failed and compareType is non-zero. Example: counts 3 and 3 with
				// compareType 1 pass on equality, while counts 2 and 3 with compareType 1 fail
				// both tests and negate turns that into true. With compareType 0 and equalToPasses
				// false, ret stays false and the result is just _negate.
				if (_equalToPasses)
					ret = _equalToPasses && !numFirstElements.NotEqualTo(numSecondElements);

				if (!ret && (_compareType != 0))
					ret = (_compareType > 0) ? numFirstElements.GreaterThan(numSecondElements) : numFirstElements.LessThan(numSecondElements);

				return _negate ^ ret;
			}
		}
	}
}
