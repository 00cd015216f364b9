using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes
{
    /// <summary>
    /// Several conditions judged as one. By default the group holds when any member holds; with
    /// and, when all do; with nand, when not all do; with xor, when exactly one does.
    /// </summary>
    public class ConditionGroup : IConditionalGrouping
    {
        private readonly List<IConditional> _conditions = new List<IConditional>();
        private readonly bool _and;
        private readonly bool _nand;
        private readonly bool _xor;

        public ConditionGroup()
        {
        }

        public ConditionGroup(List<IConditional> conditions, bool and = false, bool nand = false, bool xor = false)
        {
            _conditions = conditions ?? new List<IConditional>();
            _and = and;
            _nand = nand;
            _xor = xor;
        }

        [XmlIgnore]
        public List<IConditional> ConditionGroups => _conditions.Where(c => c is IConditionalGrouping).ToList();

        [XmlIgnore]
        public List<IConditional> GranularConditions => _conditions.Where(c => !(c is IConditionalGrouping)).ToList();

        public List<string> ListResults => _conditions.SelectMany(c => c.ListResults).ToList();

        public string PassDescription
        {
            get
            {
                var descriptions = _conditions.Select(c => "(" + c.PassDescription + ")").ToList();
                if (_xor)
                {
                    return "exactly one of " + string.Join(", ", descriptions);
                }
                if (_nand)
                {
                    return "not all of " + string.Join(", ", descriptions);
                }
                return string.Join(_and ? " and " : " or ", descriptions);
            }
        }

        public bool Status
        {
            get
            {
                var passing = _conditions.Count(c => c.Status);
                if (_xor)
                {
                    return passing == 1;
                }
                if (_nand)
                {
                    return passing < _conditions.Count;
                }
                return _and ? passing == _conditions.Count : passing > 0;
            }
        }
    }
}
