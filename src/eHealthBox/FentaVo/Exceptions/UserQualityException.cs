/*
 * Raised for an unknown user quality; it keeps the given Riziv value and appends it to the
 * message.
 */
using System;

namespace FentaVo.eHealthBox.FentaVo.Exceptions
{
    public class UserQualityException : Exception
    {
        public string Riziv { get; }
        
        public UserQualityException(string aRiziv) : base("Unknown user quality:" + aRiziv)
        {
            Riziv = aRiziv;
        }

    }
}
