namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils
{
    using System;
    using System.Collections.Generic;
	using System.Linq;
	using System.Security.Permissions;
	using System.Xml.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;

	/// <summary>
	/// Exceptions and error handling utility methods.
	/// </summary>
	#pragma warning disable 1591
	#pragma warning disable 1587
    [Serializable()]
	public class MrtExceptionUtils
	#pragma warning restore 1591
	#pragma warning restore 1587
	{
		#region Classes and Structs

		/// <summary>
		/// Error status - escape route to shorten calling code lines that use
		/// select Error Categories from exception lists.
		/// </summary>
		public enum eErrorStatus { NoMrtExceptions, AllErrors, AllWarnings,
            ErrorsAndWarnings }

		#endregion

		#region Methods

		/// <summary>
		/// Determines what Error Categories appear in exception list and 
		/// returns that as an enumerated status report.
		/// </summary>
		/// <returns>The error status.</returns>
		/// <param name="exceptionList">Exception list.</param>
		public eErrorStatus GetErrorStatus(List<MrtException_Abs> exceptionList)
		{
			// An empty list gives NoMrtExceptions before the All checks, which would both be true
			// on an empty sequence.
			if (exceptionList.Count == 0)
				return eErrorStatus.NoMrtExceptions;

			// Any category other than Error and Warning on a mixed list also falls through to
			// ErrorsAndWarnings.
			if (exceptionList.All(e => e.Category == 
				MrtException_Abs.eCategory.Error))
				return eErrorStatus.AllErrors;

			if (exceptionList.All(e => e.Category == 
				MrtException_Abs.eCategory.Warning))
				return eErrorStatus.AllWarnings;

			return eErrorStatus.ErrorsAndWarnings;
		}

		/// <summary>
		/// Returns <c>true</c> if all are MRT exceptions (including any 
		/// inner exceptions if <c>checkInner</c> is <c>true</c>).
		/// </summary>
		/// <returns><c>true</c>, if are MRT exceptions, <c>false</c> otherwise.</returns>
		/// <param name="ex">Ex.</param>
		/// <param name="checkInner">If set to <c>true</c> check inner.</param>
		public static bool AllAreMrtExceptions(Exception ex, 
			bool checkInner = true)
		{
			// The outer exception must itself be an MRT exception, even when checkInner is false.
			MrtException_Abs mEx = ex as MrtException_Abs;
			if (mEx == null)
				return false;
            
			if (checkInner)
			{
				Exception cur = ex;
				// Walks the whole inner chain; one non-MRT link anywhere makes the result false.
				while (cur.InnerException != null)
				{
					cur = cur.InnerException;
                    mEx = cur as MrtException_Abs;
					if (mEx == null)
						return false;
				}
			}

			return true;
		}	

        /// <summary>
        /// Does the exception list contain a schema validation error? 
		/// </summary>
        /// <param name="exceptionList">Exception list.</param>
        public static bool ContainsSchemaValidationError(
            List<MrtException_Abs> exceptionList)
        {
            // Only the exception type is checked, not its category.
            return exceptionList.Any(e => e is SchemaValidationException);			
        }

        /// <summary>
        /// The reader's ShortenReportedErrorLocations flag controls how long the reported location
        /// is, here and in every NameAndLocation overload.
        /// </summary>
        public static string DocumentPath(MrtDocument_Abs doc)
        {
            return MrtMessages.DocumentPath (doc,
                ANSI_PELSALIO_MRT_Reader.ShortenReportedErrorLocations);
        }

		/// <summary>
		/// Returns <c>true</c> if the exception is an MRT Exception or contains 
		/// one through the inner exception.
		/// </summary>
		/// <returns><c>true</c>, if it is or contains an MRT exception, <c>false</c> otherwise.</returns>
		/// <param name="ex">Ex.</param>
		public static bool IsOrContainsMrtException(Exception ex)
		{
			// Unlike AllAreMrtExceptions, one MRT exception anywhere in the chain is enough, so a
			// non-MRT outer exception may still return true.
			MrtException_Abs mEx = ex as MrtException_Abs;
			if (mEx != null)
				return true;

			Exception currentEx = ex;
			// Stops at the first MRT exception found; a null ex throws here.
			while (currentEx.InnerException != null)
			{
				currentEx = currentEx.InnerException;
				mEx = currentEx as MrtException_Abs;
                if (mEx == null)
                    continue;
				return true;
			}

			return false;
		}

        public static string NameAndLocation (MrtElement_Abs ele)
        {
            return MrtMessages.NameAndLocation(ele, 
                ANSI_PELSALIO_MRT_Reader.ShortenReportedErrorLocations);
        }

        public static string NameAndLocation(XElement ele)
        {
			return MrtMessages.NameAndLocation(ele, 
				ANSI_PELSALIO_MRT_Reader.ShortenReportedErrorLocations);
		}        

        public static string NameAndLocation(MrtAttribute_Abs att)
        {
			return MrtMessages.NameAndLocation(att, 
				ANSI_PELSALIO_MRT_Reader.ShortenReportedErrorLocations);
        }

		public static string NameAndLocation(XAttribute ele)
		{
			return MrtMessages.NameAndLocation(ele, 
				ANSI_PELSALIO_MRT_Reader.ShortenReportedErrorLocations);
        }
                
		#endregion
	}
}
