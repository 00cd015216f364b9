using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional
{
    /// <summary>
    /// Checks a Field to see if an InformationItem is present or not present.
    /// </summary>
    public class CondInfoItemsPresent : IConditional
    {
        private readonly string _iiTitle; 
        private readonly bool _negate;
        private readonly int _numPresent;

        /// <summary>
        /// Checks a Field to see if an InformationItem corresponding to the ValueDescription is present or not present. 
        /// </summary>
        /// <param name="fld">Field to check.</param>
        /// <param name="valueDesc">Value Description used to look for InformationItem.</param>
        /// <param name="sfIdx">SubField Index to use.</param>
        /// <param name="iiIdx">InformationItem Index to use.</param>
        /// <param name="negate">Negate the results if true, else use them as-is.</param>
        public CondInfoItemsPresent(TraditionalField fld, ValueDescriptions valueDesc, int? sfIdx = null, int? iiIdx = null, bool negate = false)
        {
            // These fields are set only in the constructors, so the result is fixed when the
            // instance is built.
            _negate = negate;
            // The title comes from the value description, so it is set even when the field is
            // null.
            _iiTitle = valueDesc.TestTitle();

            // A null field counts as zero items present, so the check passes only when negated.
            if (fld == null)
                _numPresent = 0;
            else
            {
                // Once an item index is given, the mnemonic no longer filters anything. With no
                // subfield index, the item at that position is counted in every subfield, so the
                // count can exceed one. With both indexes, exactly one item is tested and the
                // count is 0 or 1.
                if (iiIdx == null)
                {
                    if (sfIdx == null)
                    {
                        // Every subfield is searched. The anonymous pair is projected straight
                        // back to its item, so this counts the same items as flattening
                        // InformationItems. Only items with a matching mnemonic that are not null
                        // or empty are counted.
                        _numPresent =
                            fld.SubFields.SelectMany(sf => sf.InformationItems.Select(ii => new {sf, ii}))
                               .Select(b => b.ii)
                               .Where(ii => ii.Mnemonic == valueDesc.Mnemonic)
                               .Count(ii => !ii.InformationItemIsNullOrEmpty());
                    }
                    else
                    {
                        // The search is limited to the subfield at sfIdx, and items are still
                        // filtered by mnemonic.
                        _numPresent = 
                            fld
                            .GetSubFieldAt(sfIdx.Value)
                            .InformationItems
                            .Where(ii => ii.Mnemonic == valueDesc.Mnemonic)
                            .Count(ii => !ii.InformationItemIsNullOrEmpty());
                    }
                }
                else
                    _numPresent = sfIdx == null
                                      ? fld.GetInformationItemsAt(iiIdx.Value).Count(ii => !ii.InformationItemIsNullOrEmpty())
                                      : fld.GetInformationItemAt<InformationItem>(sfIdx.Value, iiIdx.Value).InformationItemIsNullOrEmpty()
                                            ? 0
                                            : 1;
            }
        }

        /// <summary>
        /// Checks a Field to see if an InformationItem corresponding to the mnemonic is present or not present. 
        /// </summary>
        /// <param name="fld">Field to check.</param>
        /// <param name="mnem">Mnemonic contained in the value used to look for InformationItem.</param>
        /// <param name="sfIdx">SubField Index to use.</param>
        /// <param name="iiIdx">InformationItem Index to use.</param>
        /// <param name="negate">Negate the results if true, else use them as-is.</param>
        public CondInfoItemsPresent(TraditionalField fld, string mnem, int? sfIdx = null, int? iiIdx = null, bool negate = false)
        {
            _negate = negate;
            // With a null field, the count stays zero and no title is built from field data.
            if (fld == null)
                _numPresent = 0;
            else
            {
                // The title is the record type, then the field number padded to three digits, then
                // "-" and the mnemonic when one is given. For example, record type 2, field 5 and
                // mnemonic "ABC" give "2.005-ABC".
                _iiTitle = string.Format(
                    "{0}.{1:000}{2}",
                    fld.RecordType,
                    fld.FieldNumber, 
                    string.IsNullOrEmpty(mnem) ? string.Empty : "-" + mnem);
                
                if (iiIdx == null)
                {
                    if (sfIdx == null)
                    {
                        // The filter compares with the raw mnem string itself, not a
                        // ValueDescriptions mnemonic.
                        _numPresent =
                            fld.SubFields.SelectMany(sf => sf.InformationItems.Select(ii => new { sf, ii }))
                               .Select(b => b.ii)
                               .Where(ii => ii.Mnemonic == mnem)
                               .Count(ii => !ii.InformationItemIsNullOrEmpty());
                    }
                    else
                    {
                        _numPresent =
                            fld
                            .GetSubFieldAt(sfIdx.Value)
                            .InformationItems
                            .Where(ii => ii.Mnemonic == mnem)
                            .Count(ii => !ii.InformationItemIsNullOrEmpty());
                    }
                }
                else
                    _numPresent = sfIdx == null
                                      ? fld.GetInformationItemsAt(iiIdx.Value).Count(ii => !ii.InformationItemIsNullOrEmpty())
                                      : fld.GetInformationItemAt<InformationItem>(sfIdx.Value, iiIdx.Value).InformationItemIsNullOrEmpty()
                                            ? 0
                                            : 1;
            }
        }

        /// <summary>
        /// Checks a Subfield to see if an InformationItem corresponding to the ValueDescription is present or not present. 
        /// </summary>
        /// <param name="sf">SubField to check.</param>
        /// <param name="valueDesc">Value Description used to look for InformationItem.</param>
        /// <param name="iiIdx">InformationItem Index to use.</param>
        /// <param name="negate">Negate the results if true, else use them as-is.</param>
        public CondInfoItemsPresent(ISubField sf, ValueDescriptions valueDesc, int? iiIdx = null, bool negate = false)
        {
            _negate = negate;
            // The title comes from the value description, so it is set even when the subfield is
            // null.
            _iiTitle = valueDesc.TestTitle();

            // A null subfield counts as zero items present, so the check passes only when negated.
            if (sf == null)
                _numPresent = 0;
            else
            {
                // With no index, every matching non-empty item in this subfield is counted. With
                // an index, that single item is tested and the mnemonic is ignored.
                if (iiIdx == null)
                    _numPresent =
                        sf.InformationItems
                          .Where(ii => ii.Mnemonic == valueDesc.Mnemonic)
                          .Count(ii => !ii.InformationItemIsNullOrEmpty());
                else
                    _numPresent = sf.GetInformationItemAt<InformationItem>(iiIdx.Value).InformationItemIsNullOrEmpty()
                                      ? 0
                                      : 1;
            }
        }

        /// <summary>
        /// Checks a Subfield to see if an InformationItem corresponding to the mnemonic is present or not present. 
        /// </summary>
        /// <param name="sf">SubField to check.</param>
        /// <param name="mnem">Mnemonic contained in the value used to look for InformationItem.</param>
        /// <param name="iiIdx">InformationItem Index to use.</param>
        /// <param name="negate">Negate the results if true, else use them as-is.</param>
        public CondInfoItemsPresent(ISubField sf, string mnem, int? iiIdx = null, bool negate = false)
        {
            _negate = negate;
            if (sf == null)
                _numPresent = 0;
            else
            {
                // The title is built from the parent record type and parent field number, using
                // the same "type.fff-mnemonic" format as the field constructor.
                _iiTitle = string.Format(
                    "{0}.{1:000}{2}",
                    sf.ParentRecordType,
                    sf.ParentFieldNumber,
                    string.IsNullOrEmpty(mnem) ? string.Empty : "-" + mnem);

                // This works like the ValueDescriptions subfield constructor, but matches items on
                // the raw mnem string.
                if (iiIdx == null)
                    _numPresent =
                        sf.InformationItems
                          .Where(ii => ii.Mnemonic == mnem)
                          .Count(ii => !ii.InformationItemIsNullOrEmpty());
                else
                    _numPresent = sf.GetInformationItemAt<InformationItem>(iiIdx.Value).InformationItemIsNullOrEmpty()
                                      ? 0
                                      : 1;
            }
        }

        /// <summary>
        /// Gets the description of the class instance.
        /// </summary>
        public string PassDescription
        {
            // This states the expectation, not the outcome. For example, negated with title T
            // gives "T is not present".
            get { return string.Format("{0} {1} present", _iiTitle, _negate ? "is not" : "is"); }
        }
        
        /// <summary>
        /// Get the results of the evaluations.
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                // Only counts above one use the plural, so 0 and 1 both read "instance is". For
                // example, 3 found with title T gives "3 instances are of T present".
                return new List<string> {string.Format("{0} {1} of {2} present", _numPresent, _numPresent > 1 ? "instances are" : "instance is", _iiTitle)};
            }
        }

        /// <summary>
        /// Property: Status, i.e. the evaluated value of the class.
        /// </summary>
        public bool Status
        {
            // Negated, the check passes only when no non-empty item was found; otherwise it needs
            // at least one. For example, 2 found with negate set gives false, and 0 found with
            // negate set gives true.
            get { return _negate ? _numPresent == 0 : _numPresent > 0; }
        }
    }
}
