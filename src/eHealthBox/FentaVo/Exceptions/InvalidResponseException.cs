/*
 * Exception for an eHealth or license response that reports failure. Most constructors take a
 * status object, use its Message as the exception message and copy its other fields into
 * Exception.Data, so handlers and loggers can read the code, the success flag and the exit method
 * without knowing the status type. The keys differ by source: some constructors store the code
 * type under "CodeType" and others under "Type", and only some add "InternalId" or "ExitMethod".
 */
#region

using System;
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Enums;

#endregion

namespace FentaVo.eHealthBox.FentaVo.Exceptions
{
    [Serializable]
    public sealed class InvalidResponseException : Exception
    {
        

        /// <summary>
        /// Enum.GetName returns null for a value that is not defined, and adding null to a string
        /// gives just "ResponseCode: ". An out-of-range code cast to the enum therefore produces
        /// that bare prefix.
        /// </summary>
        public InvalidResponseException(ResponseCode aResponseCode) :
            base("ResponseCode: " + Enum.GetName(typeof(ResponseCode), aResponseCode))
        {
        }

        public InvalidResponseException(LicenseResponseCode aLicenseResponseCode) :
            base("ResponseCode: " + Enum.GetName(typeof(LicenseResponseCode), aLicenseResponseCode))
        {
        }

        /// <summary>
        /// Only this overload stores the code under "ErrorCode" instead of "Code". A null status
        /// throws NullReferenceException while the base argument is evaluated, before the body
        /// runs; every status overload dereferences its argument in the same way.
        /// </summary>
        public InvalidResponseException(IDaFentaVoResponseStatus aStatus) 
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["ErrorCode"] = aStatus.ErrorCode;
        }

        /// <summary>
        /// Has no base call, so the message is the default Exception text. The certificate status
        /// keeps only its fields in Data, with the code type under "CodeType".
        /// </summary>
        public InvalidResponseException(DaFentaVoCertAddResponseStatus aResponseEhealthConnectorStatus)
            
        {
            Data["Success"] = aResponseEhealthConnectorStatus.Success;
            Data["Code"] = aResponseEhealthConnectorStatus.Code;
            Data["CodeType"] = aResponseEhealthConnectorStatus.CodeType;
            Data["ValvivexMessage"] = aResponseEhealthConnectorStatus.ValvivexMessage;
        }

        public InvalidResponseException(string aMessage) : base(aMessage)
        {
        }

        public InvalidResponseException(string aMessage, Exception aInnerException) : base(aMessage, aInnerException)
        {
        }

        public InvalidResponseException(DaFentaVoSetSupplierResponseStatus aStatus) 
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["CodeType"] = aStatus.CodeType;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["ExitMethod"] = aStatus.ExitMethod;
        }

        public InvalidResponseException(DaFentaVoSessionTokenAddResponseStatus aStatus) 
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["CodeType"] = aStatus.CodeType;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
        }


        public InvalidResponseException(DaFentaVoGetMessagesResponseStatus aStatus)
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["ExitMethod"] = aStatus.ExitMethod;
        }


        /// <summary>
        /// Stores the code type under "Type" rather than "CodeType", so code that reads Data must
        /// use the key that matches the status the exception was built from.
        /// </summary>
        public InvalidResponseException(FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus aStatus) 
        : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["Type"] = aStatus.CodeType;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["InternalId"] = aStatus.InternalId;
            Data["ExitMethod"] = aStatus.ExitMethod;
        }

        public InvalidResponseException(DaFentaVoGetMessagesReadStatus aStatus) 
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["Type"] = aStatus.CodeType;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["InternalId"] = aStatus.InternalId;
            Data["ExitMethod"] = aStatus.ExitMethod;
        }

        /// <summary>
        /// The delete status's CodeType is read through its enum-backed property, so Data holds an
        /// int even though the field behind it is an enum.
        /// </summary>
        public InvalidResponseException(DaFentaVoDeleteMessageResponseEhealthConnectorStatus aStatus) 
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["Type"] = aStatus.CodeType;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["ExitMethod"] = aStatus.ExitMethod;
        }

        public InvalidResponseException(DaFentaVoSetReadStatusResponseStatus aStatus) 
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["Type"] = aStatus.CodeType;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["InternalId"] = aStatus.InternalId;
            Data["ExitMethod"] = aStatus.ExitMethod;
        }

        public InvalidResponseException(DaFentaVoSendMessageResponseEhealthConnectorStatus aStatus) 
            : base(aStatus.Message)
        {
            Data["Success"] = aStatus.Success;
            Data["Code"] = aStatus.Code;
            Data["Type"] = aStatus.CodeType;
            Data["ValvivexMessage"] = aStatus.ValvivexMessage;
            Data["ExitMethod"] = aStatus.ExitMethod;
        }
        
        /// <summary>
        /// For callers that have only a numeric code and a text. Data then holds only "Code", as a
        /// boxed int.
        /// </summary>
        public InvalidResponseException(int code, string message) : base(message)
        {
            Data["Code"] = code;
        }
    }
}
