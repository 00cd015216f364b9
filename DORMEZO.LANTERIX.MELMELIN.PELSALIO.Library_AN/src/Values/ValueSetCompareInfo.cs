using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
    /// <summary>
    /// Contains information about a value set and optionally about another value set. When another is given, stores comparison
    /// information about the 2 sets.
    /// Used with
    ///     AllVal:val1, Val2, val3... All Val's are valid constraints to each other.
    ///     AnyVal: val1, val2, ... At least one of the val's is a valid constraint...
    ///     AtLeastVal: val1 ... For repeatable fields, all occurances must be greater than or equal to this boundary
    ///     NoneVal: val... This value must not exist or be constrained by these values
    ///     NotAny Val:val1, val2, ... All values must not be constrained by any of the given constraint vals.
    ///     Range  Val:val-val2, ...
    ///     RangeOrVal:val1,val2-val3, ... val1 <= val2-3 or can be just val1... val2 <= val1-3
    ///     VarVal:<name>
    /// </summary>
    public class ValueSetCompareInfo
    {
        /**********************************/
        /* Properties                     */
        /**********************************/


        /// <summary>
        /// The primary value information.
        /// </summary>
        public ValueTypeParsed PrimaryValueParsed { get; protected set; }

        /// <summary>
        /// The primary values to compare with.
        /// </summary>
        public List<ValueTypeParsed> PrimaryValuesParsed { get; protected set; }

        /// <summary>
        /// The values to be constrained and compared
        /// </summary>
        public List<ValueTypeParsed> ConstraintValuesParsed { get; protected set; }

        /// <summary>
        /// True if the values are to be compared as strings.
        /// This setting occurs if either the primary values or the constraint values
        /// are interpreted as a string type.
        /// </summary>
        public bool CompareAsStrings { get; protected set; }
        /// <summary>
        /// Descriptor for the method of comparison... '"String" or "Numeric".
        /// </summary>
        public string ComparisonTypeDescriptor { get; protected set; }
        /// <summary>
        /// The overall interpreted type of the primary values.
        /// </summary>
        public eValueType PrimaryValuesType { get; protected set; }
        /// <summary>
        /// The overall interpreted type of the constraint values.
        /// </summary>
        public eValueType ConstraintValuesType { get; protected set; }
        /// <summary>
        /// Set when both sets are NotDefined, or when primary values exist and the constraint type
        /// is anything but String. A String primary with a non-String constraint still counts, so
        /// this flag does not mean the two types agree.
        /// </summary>
        public bool BothStringOrBothNumeric { get; protected set; }


        /**********************************/
        /* Constructors                   */
        /**********************************/

        public ValueSetCompareInfo(List<string> primaryValues, List<string> compareToValues, bool reportHexAsString) {


            // Used only for GetValueTypeBestFit, which reduces each list of per-value types to one
            // overall type.
            HasValueUtil utl = new HasValueUtil();
            // Numeric is the default. Only a String best fit on either side switches to text
            // comparison, and neither later block ever sets it back to false.
            CompareAsStrings = false;

            /************************************************/
            /* Get Primary Value Type(s) if any             */
            /* - The primary arg is usually the field value */
            /************************************************/
            if ((primaryValues != null) && (primaryValues.Any()) ){

                // Each value is parsed on its own with the same hex flag, so the best fit below
                // sees one type per element, in input order.
                PrimaryValuesParsed = primaryValues.Select(v => new ValueTypeParsed(v, reportHexAsString)).ToList();

                // Get the value types
                List<eValueType> primaryValueTypes = PrimaryValuesParsed.Select(p => p.ValueType).ToList();
                // Get the overall field data type as a string or numeric type
                PrimaryValuesType = utl.GetValueTypeBestFit(primaryValueTypes, reportHexAsString);

                // Save the first defined value information as the overall value in case this one doesn't 
                // matter, so that there's always at least one primaryValue type
                PrimaryValueParsed = PrimaryValuesParsed[0];
                
                // If the primary field is a string force a string comparison.
                if (PrimaryValuesType == eValueType.String) {
                    // A single textual primary set is enough to force text comparison, whatever
                    // type the constraint values have.
                    CompareAsStrings = true;
                }
            }

            /*****************************************/
            /* Now Get Comparison Value(s) Type      */
            /*****************************************/
            if ((compareToValues != null) && (compareToValues.Any())){

                // When compareToValues is null or empty, ConstraintValuesParsed stays null and
                // ConstraintValuesType keeps its default, so callers must allow for both.
                ConstraintValuesParsed = compareToValues.Select(v => new ValueTypeParsed(v, reportHexAsString)).ToList();

                // Get the value types
                List<eValueType> constraintValueTypes = ConstraintValuesParsed.Select(p => p.ValueType).ToList();
                // Get the overall field constraint value 
                ConstraintValuesType = utl.GetValueTypeBestFit(constraintValueTypes, reportHexAsString);
  
                // If the compare to field is a string force the primary field to be treated as
                // a string to cause a string comparison.
                if (ConstraintValuesType == eValueType.String) {
                    // Either side being String forces text. For example, a primary of "5","7"
                    // compared with a constraint of "abc" is compared as strings.
                    CompareAsStrings = true;
                }
                
            }
            ////----------------------------------------
            // Both undefined, or a defined primary
            // with a non-string constraint
            ////----------------------------------------
            BothStringOrBothNumeric = ((PrimaryValuesType == eValueType.String) &&
                                      (ConstraintValuesType == eValueType.String)) ||
                                      ((PrimaryValuesType != eValueType.String) &&
                                       (ConstraintValuesType != eValueType.String));

            // The descriptor only mirrors CompareAsStrings, so it is "Numeric" whenever neither
            // side best-fits to String, including when both lists are empty.
            ComparisonTypeDescriptor = (CompareAsStrings) ? "String" : "Numeric";
        }

        
    }
}
