/*
 * Finds the first exception, in an exception or its chain of inner exceptions, whose runtime type
 * is one of the given types. The two getters wrap the Try form and return null when none matches.
 */
using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions
{
    public static class Exception_Ext
    {
        public static Exception GetExceptionOfType(this Exception ex, params Type[] types)
        {
            Exception outEx;
            ex.TryGetExceptionOfType(out outEx, types);
            return outEx;
        }

        public static Exception GetExceptionType(this Exception ex, Type t)
        {
            Exception outEx;
            ex.TryGetExceptionOfType(out outEx, t);
            return outEx;
        }

        /// <summary>
        ///     Tries to get the exception of a specified type from a top level exception.
        /// </summary>
        public static bool TryGetExceptionOfType(this Exception ex, out Exception outEx, params Type[] types)
        {
            outEx = null;

            // Types must match exactly, so a derived exception type does not match its base type.
            // An empty types array never matches.
            if (types.ToList().Any(t => ex.GetType() == t))
            {
                outEx = ex;
                return true;
            }

            var tempE = ex;
            // Only the single InnerException chain is followed, outermost first.
            while (tempE.InnerException != null)
            {
                tempE = tempE.InnerException;
                if (types.ToList().Any(t => tempE.GetType() == t) == false)
                    continue;

                outEx = tempE;
                return true;
            }
            return false;
        }
    }
}
