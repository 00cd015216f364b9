using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
    /// <summary>
    /// When retrieving values based on a comparison, this enum codifies how extra values 
    /// found when grouping values for constraining purposes (like for repeatable fields)
    /// is handled:
    ///     E.G. Iraf-7 types 11:36 and 12:37 as such that all entries for field type 1, 2 with
    ///     grouping character 'I" => I7 1 11, I7 2 36, I7 1 12, I7 2 37. So when we do the
    ///     comparison of say field type 1 where 'I' is the grouping charcter (e.g. <2-2.I) we
    ///     get back [11,12] as (Any) or [12] (All) or [11] (First). So for field 2, we either get
    ///     back [36, 37], [37] or [36]. When we count the number of entries found when  constraining
    ///     'I' types, Any returns 2, All returns 2, First returns 1. BUT when we get the field 2
    ///     count, we get 2 or 1 depending on (All or First). 
    /// 
    /// </summary>
    public enum eConditionalScope
    {

        
        /// <summary>
        /// If one matches, don't search for more
        /// </summary>
        Any = 0,    
        /// <summary>
        /// If the criteria is not met by the other fields, like a count separator
        /// </summary>
        All,       
        /// <summary>
        /// The first one in the list
        /// </summary>
        First,      
        
        /// <summary>
        /// Last keeps the final entry of a group, the counterpart of First. With the summary's
        /// example it returns [12] for field 1 and [37] for field 2, and its count is 1.
        /// </summary>
        Last,
        /// <summary>
        /// This for <#.[#] type specifiers
        /// </summary>
        Index    
    }
}
