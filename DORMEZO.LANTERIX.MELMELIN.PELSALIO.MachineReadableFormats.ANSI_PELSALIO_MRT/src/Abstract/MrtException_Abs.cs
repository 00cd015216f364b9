using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract
{
    /// <summary>
    /// This class is to be used as the base exception type for all ANSI PELSALIO MRT exceptions.
    /// Contains methods which list or find the inner exceptions: <see cref="Exception.InnerException"/>
    /// </summary>
    [Serializable]
    public abstract class MrtException_Abs : Exception
    {
        public enum eCategory
        {
            Error,
            Warning
        };

        private eCategory ec;

        protected MrtException_Abs(eCategory category = eCategory.Error)
        {
            Category = category;
        }

        protected MrtException_Abs(string message, eCategory category = eCategory.Error)
            : base(message)
        {
            Category = category;
        }

        /// <summary>
        /// A wrapping exception takes its inner exception's category, so a warning stays a warning
        /// when it is wrapped. innerException must not be null.
        /// </summary>
        protected MrtException_Abs(string message, MrtException_Abs innerException)
            : base(message, innerException)
        {
            Category = innerException.Category;
        }

        protected MrtException_Abs(string message, eCategory category, MrtException_Abs innerException)
            : base(message, innerException)
        {
            Category = category;
        }

        /// <see cref="IMrtEntity.MrtEntities"/>
        public abstract List<IMrtEntity> MrtEntities { get; }

        /// <summary>
        /// Tells whether this exception is an error or warning.
        /// <br>Default is <see cref="eCategory.Error"/></br>
        /// </summary>
        public eCategory Category
        {
            get { return ec; }
            protected set { ec = value; }
        }

        /// <summary>
        /// Lists the exception chain from the outermost one inward. The cast requires every inner
        /// exception to be an MrtException_Abs.
        /// </summary>
        public List<MrtException_Abs> GetAllExceptions(bool includeSelf = true)
        {
            var exceptions = includeSelf
                ? new List<MrtException_Abs> {this}
                : new List<MrtException_Abs>();
            MrtException_Abs thisEx = this;
            while (thisEx.InnerException != null)
            {
                var mEx = (MrtException_Abs) thisEx.InnerException;
                exceptions.Add(mEx);
                thisEx = mEx;
            }
            return exceptions;
        }

        /// <summary>
        /// Returns this exception itself when there is no inner exception.
        /// </summary>
        public MrtException_Abs GetInnerMostException()
        {
            MrtException_Abs mrt = this;
            while (mrt.InnerException != null)
            {
                mrt = (MrtException_Abs) mrt.InnerException;
            }
            return mrt;
        }

    }
}
