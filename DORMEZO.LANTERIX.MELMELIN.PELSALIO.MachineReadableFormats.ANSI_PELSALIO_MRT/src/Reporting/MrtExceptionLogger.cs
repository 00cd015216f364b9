using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting
{
    /// <summary>
    /// This is a utility class for keeping track of
    /// a collection of error messages.  Besides collecting
    /// error messages in a single collection, it also generates
    /// statistics for the errors and has the ability to segregate
    /// errors by error type and an entity name.
    /// </summary>
    [Serializable]
    public class MrtExceptionLogger
    {
        /// <summary>
        /// This is the internal list for tracking error messages.
        /// </summary>
        private List<MrtException_Abs> _errorList;
        /// <summary>
        /// This internal variable tracks the total number of error
        /// messages.
        /// </summary>
        private uint _totalMrtExceptions;

        /// <summary>
        /// This is the default constructor for the MrtExceptionLogger
        /// class.  In this constructor all the member variables
        /// are instantiated and the ErrorList object is initialized
        /// as an empty List.
        /// </summary>
        public MrtExceptionLogger()
        {
            // The counter starts at zero to match the empty list created next; AddError keeps the
            // two in step afterwards.
            TotalMrtExceptions = 0;
            // Every query and count assumes ErrorList is never null, so the list must be created
            // here before anything else uses it.
            ErrorList = new List<MrtException_Abs>();
        }

        /// <summary>
        /// This is the property accessor for the internal error
        /// list on the FormatLogger.
        /// </summary>
        public List<MrtException_Abs> ErrorList
        {
            get { return _errorList; }
            // The setter is protected so that only this class and classes derived from it can
            // replace the whole list; callers outside can still change its contents through the
            // getter.
            protected set { _errorList = value; }
        }

        /// <summary>
        /// This is the uint accessor method for retrieving the
        /// total number errors contained in the internal ErrorList
        /// </summary>
        public uint TotalMrtExceptions
        {
            get { return _totalMrtExceptions; }
            // The setter is protected so that the counter can be changed only by this class or
            // classes derived from it, which are then responsible for keeping it consistent with
            // ErrorList.
            protected set { _totalMrtExceptions = value; }
        }

        /// <summary>
        /// This is the Error accessor method for adding a single
        /// error item to the ErrorList.
        /// </summary>
        /// <param name="e">This is the error to be added to the
        /// internal ErrorList.  If the error is not null it is 
        /// added and the internal total number of errors is incremented
        /// by one.</param>
        public void AddError(MrtException_Abs e)
        {
            // Null errors are ignored silently, so that TotalMrtExceptions keeps pace with the
            // entries actually added to ErrorList.
            if (e == null) return;

            ErrorList.Add(e);
            // This counter is raised only here. Items placed straight into the public ErrorList
            // bypass it, so percentages computed from it would use a different total.
            TotalMrtExceptions += 1;
        }

        /// <summary>
        /// This is the Error accessor method for adding a list of
        /// ansi pelsalio errors to the internal ErrorList.
        /// </summary>
        /// <param name="errorList">This is the list of ansi-pelsalio
        /// errors to be added to the internal ErrorList.</param>
        public void AddErrors(List<MrtException_Abs> errorList)
        {
            // A null list is treated as having nothing to add.
            if (errorList == null) return;

            foreach (MrtException_Abs abs in errorList)
            {
                // Each item goes through AddError so that null entries are skipped and the counter
                // is kept in step with the list.
                AddError(abs);
            }
        }

        /// <summary>
        /// This is the Error accessor method for adding the errors
        /// from another FormatLogger.
        /// </summary>
        /// <param name="logger">This is a different format logger whose
        /// errors are to be added to the current format logger.</param>
        public void AddErrors(MrtExceptionLogger logger)
        {
            // The other logger's errors are added by reference, in their current order, and its
            // own list and counter are left as they are.
            AddErrors(logger.ErrorList);
        }

        /// <summary>
        /// This is a utility method used for retreiving a list
        /// of errors from the internal ErrorList whose main
        /// exception class is marked with the name of
        /// the entity (CaseNumber, ImagePosition, Etc.). This is
        /// to be used by a user interface to obtain only
        /// those errors for the entity type selected.
        /// </summary>
        /// <param name="entityName">This is the name of the
        /// entity whose errors are required. An empty list
        /// is returned if an entity name on the exception
        /// class matching this name is not found.</param>
        /// <param name="recursive">This parameter is used to
        /// specify if entity type errors are to be gatherered
        /// from within other exception types that fall within
        /// other exceptions. The default is true.</param>
        /// <returns>This method returns a list of errors whose
        /// exception classes are marked with the specified entity
        /// name. An empty list will be returned if nothing that
        /// matches the entity type specified is found.</returns>
        public List<MrtException_Abs> GetExceptionsByEntity(string entityName, bool recursive = true)
        {
            // With recursive set, every exception returned by GetAllExceptions(true) on an error
            // is checked, and the outer error from ErrorList is what gets returned, never the
            // nested exception that matched. Matching on ExpectedName is an exact, case-sensitive
            // string comparison.
            return recursive
                ? (from error in ErrorList
                   select new { error, allErrors = error.GetAllExceptions(true) }
                   into t
                   where t.allErrors.Any(e => e.MrtEntities.Any(entity => entity.ExpectedName == entityName))
                   select t.error).ToList()
                : (from error in ErrorList
                   select new { error, entities = error.MrtEntities }
                   into t
                   from entity in t.entities
                   select new { t, entity }
                   into t
                   where t.entity.ExpectedName == entityName
                   select t.t.error).ToList();
        }

        /// <summary>
        /// This is a utility method used for retreiving a list
        /// of errors from the internal ErrorList whose inner most
        /// exception class is marked with the name of
        /// the entity (CaseNumber, ImagePosition, Etc.). This is
        /// to be used by a user interface to obtain only
        /// those errors for the entity type selected.
        /// </summary>
        /// <param name="entityName">This is the name of the
        /// entity whose errors are required. An empty list
        /// is returned if an entity name on the exception
        /// class matching this name is not found.</param>
        /// <returns>This method returns a list of errors whose
        /// inner most exception classes are marked with the specified entity
        /// name. An empty list will be returned if nothing that
        /// matches the entity type specified is found.</returns>
        public List<MrtException_Abs> GetExceptionsByEntityInnerMostOnly(string entityName)
        {
            // Only the entities of GetInnerMostException() are checked, but the outer error is
            // returned. As in the non-recursive entity search, one error is listed once per
            // matching entity, so duplicates are possible.
            return (from error in ErrorList
                    select new { error, entities = error.GetInnerMostException().MrtEntities }
                        into t
                        from entity in t.entities
                        select new { t, entity }
                        into t
                        where t.entity.ExpectedName == entityName
                        select t.t.error).ToList();
        }

        /// <summary>
        /// This is a utility method used for retreiving a list
        /// of errors from the internal ErrorList whose main
        /// exception class is marked with types of entities
        /// (CaseNumber, ImagePosition, Etc.). This is
        /// to be used by a user interface to obtain only
        /// those errors for the entity type selected.
        /// </summary>
        /// <param name="entityType">This is the entity
        /// type whose errors are needed. This is typically
        /// called using the typeof() function on the class.
        /// An empty list is returned if an entity that has
        /// this type is not found.</param>
        /// <param name="recursive">This parameter is used to
        /// specify if entity type errors are to be gatherered
        /// from within other exception types that fall within
        /// other exceptions. The default is true.</param>
        /// <param name="allowSubTypes">This parameter is used
        /// to specify if sub-types of the specified type are
        /// to be matched as well as the specified type.
        /// Inherited classes are considered to be sub-types.
        /// The default is true.</param>
        /// <returns>This method returns a list of errors whose
        /// exception classes are marked with the specified entity
        /// type. An empty list will be returned if nothing that
        /// matches the entity type specified is found.</returns>
        public List<MrtException_Abs> GetExceptionsByEntityType(Type entityType, bool recursive = true, bool allowSubTypes = true)
        {
            // A match is the exact runtime type, or, when allowSubTypes is true, any class
            // deriving from entityType. IsSubclassOf is false for the type itself, which is why
            // the equality test is kept beside it.
            return recursive
                ? (from error in ErrorList
                   select new { error, allErrors = error.GetAllExceptions(true) }
                   into t
                   where t.allErrors.Any(e => e.MrtEntities
                       .Any(entity => entity.GetType() == entityType || (allowSubTypes && entity.GetType().IsSubclassOf(entityType))))
                   select t.error).ToList()
                : (from error in ErrorList
                   select new { error, entities = error.MrtEntities }
                   into t
                   from entity in t.entities
                   select new { t, entity }
                   into t
                   where t.entity.GetType() == entityType ||
                         (allowSubTypes && t.entity.GetType().IsSubclassOf(entityType))
                   select t.t.error).ToList();
        }

        /// <summary>
        /// This is a utility method used for retreiving a list
        /// of errors from the internal ErrorList whose inner most
        /// exception class is marked with types of entities
        /// (CaseNumber, ImagePosition, Etc.). This is
        /// to be used by a user interface to obtain only
        /// those errors for the entity type selected.
        /// </summary>
        /// <param name="entityType">This is the entity
        /// type whose errors are needed. This is typically
        /// called using the typeof() function on the class.
        /// An empty list is returned if an entity that has
        /// this type is not found.</param>
        /// <param name="allowSubTypes">This parameter is used
        /// to specify if sub-types of the specified type are
        /// to be matched as well as the specified type.
        /// Inherited classes are considered to be sub-types.
        /// The default is true.</param>
        /// <returns>This method returns a list of errors whose
        /// exception classes are marked with the specified entity
        /// type. An empty list will be returned if nothing that
        /// matches the entity type specified is found.</returns>
        public List<MrtException_Abs> GetExceptionsByEntityTypeInnerMostOnly(Type entityType, bool allowSubTypes = true)
        {
            // Only the inner-most exception's entities are considered, and the outer error is
            // returned once for each entity that matches.
            return (from error in ErrorList
                    select new { error, entities = error.GetInnerMostException().MrtEntities }
                        into t
                        from entity in t.entities
                        select new { t, entity }
                        into t
                        where t.entity.GetType() == entityType ||
                              (allowSubTypes && t.entity.GetType().IsSubclassOf(entityType))
                        select t.t.error).ToList();
        }

        /// <summary>
        /// This is a utility method used for retreiving a list
        /// of errors from the internal ErrorList whose main
        /// exception class is of the specified error type. This
        /// is to be used by a user interface to obtain only
        /// those errors for the specific exception.
        /// </summary>
        /// <param name="errorType">This is the exception
        /// type whose errors are needed. This is typically
        /// called using the typeof() function on the class.
        /// An empty list is returned if an exception that has
        /// this type is not found.</param>
        /// <param name="recursive">This parameter is used to
        /// specify if error types are to be gatherered
        /// from within other exception types that fall within
        /// other exceptions. The default is true.</param>
        /// <param name="allowSubTypes">This parameter is used
        /// to specify if sub-types of the specified type are
        /// to be matched as well as the specified type.
        /// Inherited classes are considered to be sub-types.
        /// The default is true.</param>
        /// <returns>This method returns a list of errors whose
        /// exception classes are of the specified exception
        /// type. An empty list will be returned if nothing that
        /// matches the exception type specified is found.</returns>
        public List<MrtException_Abs> GetExceptionsByErrorType(Type errorType, bool recursive = true, bool allowSubTypes = true)
        {
            // The recursive branch returns an error when it, or anything GetAllExceptions(true)
            // yields for it, has the requested type. The non-recursive branch looks only at the
            // error's own runtime type, and each error appears at most once in either branch.
            return recursive
                ? (from error in ErrorList
                   select new { error, allErrors = error.GetAllExceptions(true) }
                   into t
                   where t.allErrors.Any(e => e.GetType() == errorType || 
                       (allowSubTypes && e.GetType().IsSubclassOf(errorType)))
                   select t.error).ToList()
                : (from error in ErrorList
                   where error.GetType() == errorType ||
                        (allowSubTypes && error.GetType().IsSubclassOf(errorType))
                   select error).ToList();
        }

        /// <summary>
        /// This is a utility method used for retreiving a list
        /// of errors from the internal ErrorList whose inner most
        /// exception class is of the specified error type. This
        /// is to be used by a user interface to obtain only
        /// those errors for the specific exception.
        /// </summary>
        /// <param name="errorType">This is the exception
        /// type whose errors are needed. This is typically
        /// called using the typeof() function on the class.
        /// An empty list is returned if an exception that has
        /// this type is not found.</param>
        /// <param name="allowSubTypes">This parameter is used
        /// to specify if sub-types of the specified type are
        /// to be matched as well as the specified type.
        /// Inherited classes are considered to be sub-types.
        /// The default is true.</param>
        /// <returns>This method returns a list of errors whose
        /// inner most exception classes are of the specified exception
        /// type. An empty list will be returned if nothing that
        /// matches the exception type specified is found.</returns>
        public List<MrtException_Abs> GetExceptionsByErrorTypeInnerMostOnly(Type errorType, bool allowSubTypes = true)
        {
            // The returned item is the outer error whose inner-most exception matched, not the
            // inner exception itself.
            return (from error in ErrorList
                    select new { error, innerError = error.GetInnerMostException() }
                    into t
                    where t.innerError.GetType() == errorType ||
                        (allowSubTypes && t.innerError.GetType().IsSubclassOf(errorType))
                    select t.error).ToList();
        }

        /// <summary>
        /// This is a utility method for use in UIs
        /// that allows the tracking of how many errors
        /// have a specific number associated with them.
        /// </summary>
        /// <param name="num">This is the number of errors
        /// for which a percentage is needed.</param>
        /// <param name="precision">This is the precision
        /// used for the percentage to be returned.</param>
        /// <returns>A percentage value is returned based
        /// on the number of errors the total number and
        /// the precision of the returned value.</returns>
        public string PercentOfErrors(int num, uint precision = 2)
        {
            // The denominator is TotalMrtExceptions, the running count kept by AddError, not
            // ErrorList.Count. For example, 5 errors out of a total of 20 with precision 2 is a
            // quarter of all errors.
            return Percent.GetFormattedPercent(num, TotalMrtExceptions, precision);
        }

        /// <summary>
        /// This is a utility method for use in UIs
        /// that allows the tracking of how many errors
        /// have a specific number associated with them.
        /// </summary>
        /// <param name="num">This is the number of errors
        /// for which a percentage is needed.</param>
        /// <param name="category">This is the error category
        /// to be used to divide the errors into percentages
        /// based on the number of errors in the category specified.</param>
        /// <param name="precision">This is the precision
        /// used for the percentage to be returned.</param>
        /// <returns>A percentage value is returned based
        /// on the number of errors the total number and
        /// the precision of the returned value.</returns>
        public string PercentOfErrors(int num, MrtException_Abs.eCategory category, uint precision = 2)
        {
            // The denominator here is only the number of errors in the given category, so num
            // should be a count drawn from that same category. For example, 3 out of 12 errors in
            // a category is a quarter of that category.
            return Percent.GetFormattedPercent(num, TotalByCategory(category), precision);
        }

        /// <summary>
        /// This is a utility function used for getting the
        /// total number of errors in the log based
        /// on a specific error category.
        /// </summary>
        /// <param name="category">This is the category of
        /// exception needed for the count.</param>
        /// <returns>The total number of errors with the
        /// specified category are returned.</returns>
        public uint TotalByCategory(MrtException_Abs.eCategory category)
        {
            // The count is computed fresh from ErrorList on every call and is not cached. The cast
            // to uint is safe because List.Count is never negative.
            return (uint)ErrorList.Count(e => e.Category == category);
        }

        /// <summary>
        /// This is a utility function used for getting the
        /// total number of errors in the log except
        /// those of the specified error category.
        /// </summary>
        /// <param name="category">This is the category of
        /// exceptions not to include in the count.</param>
        /// <returns>The total number of errors except
        /// for those of the specified category are returned.</returns>
        public uint TotalByCategoryExcept(MrtException_Abs.eCategory category)
        {
            // Together with TotalByCategory, the two counts always add up to ErrorList.Count for
            // the same category.
            return (uint)ErrorList.Count(e => e.Category != category);
        }

        /// <summary>
        /// This is a utility function used for getting the
        /// total number of errors in the log based on
        /// a specific error type.
        /// </summary>
        /// <param name="errorType">This is the error type to be
        /// found in the logger. This is typically passed as a type.</param>
        /// <param name="recursive">This parameter is used to specify
        /// if the identified exception is to searched for recursively
        /// within other exceptions as well. The default is true.</param>
        /// <returns>The total number of identified errors are
        /// returned.</returns>
        public uint TotalByErrorType(Type errorType, bool recursive = true)
        {
            // Unlike GetExceptionsByErrorType, this count matches the exact runtime type only, so
            // derived exception types are never counted. Each error in ErrorList is counted at
            // most once, however many nested matches it holds.
            return (uint) (recursive
                               ? ErrorList.Count(
                                   e => e.GetAllExceptions(true).Any(ex => ex.GetType() == errorType))
                               : ErrorList.Count(e => e.GetType() == errorType));
        }

        /// <summary>
        /// This is a utility function used for getting the
        /// total number of errors in the log based on
        /// a specific error type.
        /// </summary>
        /// <param name="errorType">This is the error type to be
        /// found in the logger. This is typically passed as a type.</param>
        /// <returns>The total number of identified errors are
        /// returned.</returns>
        public uint TotalByErrorTypeInnerMostOnly(Type errorType)
        {
            // Exact type match only, with no allowance for sub-types; each error in ErrorList
            // counts once at most.
            return (uint)ErrorList.Count(e => e.GetInnerMostException().GetType() == errorType);
        }
    }
}
