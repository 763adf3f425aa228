/*
 * Connector status for a full message, mapped with Newtonsoft.Json; unlike the Da classes it has a
 * GUID but no ProgId.
 */
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using FentaVo.eHealthBox.FentaVo.Enums;
using FentaVo.eHealthBox.FentaVo.Mappers.JsonConverter;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("0AB98108-0C07-46CE-96D1-5F7F812B06D9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus : IFentaVoHealthBoxFullMessageResponseEhealthConnectorStatus
    {
        private FentaVoCodeType _type;

        public string ExitMethod { get; set; }

        /// <summary>
        /// The JSON property Type binds here; the value is kept as a FentaVoCodeType and cast to
        /// and from int without a range check, so values with no named member pass through
        /// unchanged.
        /// </summary>
        [JsonProperty("Type")]
        public int CodeType
        {
            get { return (int)_type; }
            set { _type = (FentaVoCodeType)value; }
        }

        public string Code { get; set; }
        public string Message { get; set; }
        public string ValvivexMessage { get; set; }
        public bool Success { get; set; }
        public string InternalId { get; set; }
    }
}
