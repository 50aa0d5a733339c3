/*
 * Exposes the exception's HResult as a public, read-only Code value.
 */
using System;

namespace WELRONEX.MetaDraw
{
    public class CMetaDrawException : System.Exception
    {
        public int Code
        {
            get { return base.HResult; }
        }
    }
}
