using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    /// <summary>
    /// Exception for the case where an unpermitted duplicates (i.e. primary description duplicate that is an invalid duplicate) is detected. 
    /// </summary>
    [Serializable]
    public class LookupCodeIsUnpermittedDuplicateException : MrtException_Abs
    {
        private LookupCode duplicate;
        private LookupCode original;

        /// <summary>
        /// Always raised as an Error; the status only shapes the message text and is not stored.
        /// </summary>
        public LookupCodeIsUnpermittedDuplicateException(LookupCode duplicate, LookupCode original, LookupCode.eCodeDuplicateStatus status)
            : base(BuildMessage(duplicate, original, status), eCategory.Error)
        {
            Duplicate = duplicate;
            Original = original;
        }

        public LookupCodeIsUnpermittedDuplicateException(LookupCode duplicate, LookupCode original, LookupCode.eCodeDuplicateStatus status, MrtException_Abs innerException)
            : base(BuildMessage(duplicate, original, status), innerException)
        {
            Duplicate = duplicate;
            Original = original;
        }

        /// <summary>
        /// Override to return back to the parent MrtDocument entities with which this error is associated.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // The duplicate comes first, then the original, so consumers see the newly found
                // entry before the one it clashes with.
                return new List<IMrtEntity>
                    {
                        Duplicate,
                        Original
                    };
            }
        }

        /// <summary>
        /// The newly instantiated code in annotating this exception.
        /// </summary>
        public LookupCode Duplicate
        {
            get { return duplicate; }
            protected set { duplicate = value; }
        }

        /// <summary>
        /// The original code which already exists in the case.
        /// </summary>
        public LookupCode Original
        {
            get { return original; }
            protected set { original = value; }
        }

        /// <summary>
        /// Builder for the MRT exception message.
        /// </summary>
        /// <param name="ele">Element being evaluated.</param>
        /// <param name="orig">The original LookupCode being duplicated.</param>
        /// <param name="status">The eCodeDuplicateStatus with which to derive the specifics of the message regarding why the duplicate is unpermitted.</param>
        /// <returns>Message.</returns>
        public static string BuildMessage(LookupCode ele, LookupCode orig, LookupCode.eCodeDuplicateStatus status)
        {
            string statusDetermination;
            // Each invalid status adds a sentence explaining why the duplicate is refused; any
            // other status gives an empty explanation, leaving the message ending in a trailing
            // space.
            switch (status)
            {
                case LookupCode.eCodeDuplicateStatus.InvalidSameDescriptionInSameCodeGroup:
                    statusDetermination = "The description values are the same for duplicate code values within the same code group.";
                    break;
                case LookupCode.eCodeDuplicateStatus.InvalidSameCodeGroupNoPrimaryDescription:
                    statusDetermination = "No primary description is set for duplicate codes in the same code group with different descriptions.";
                    break;
                case LookupCode.eCodeDuplicateStatus.InvalidPrimaryDescriptionSetOnBoth:
                    statusDetermination = "More than one primary description is set for duplicate codes in the same code table.";
                    break;
                default:
                    statusDetermination = string.Empty;
                    break;
            }
            // Both the duplicate and the original are named with their locations so the two
            // conflicting entries can be found in the code table.
            return string.Format("{0} is an unpermitted duplicate of {1} in the same code table. {2}", MrtExceptionUtils.NameAndLocation((MrtElement_Abs)ele), MrtExceptionUtils.NameAndLocation((MrtElement_Abs)orig), statusDetermination);
        }
    }
}
