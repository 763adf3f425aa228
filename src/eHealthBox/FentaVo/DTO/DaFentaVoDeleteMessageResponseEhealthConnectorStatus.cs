/*
 * COM-visible status of a delete call on the eHealth connector, holding the code, the messages and
 * a success flag; InvalidResponseException copies these fields into its exception data.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using FentaVo.eHealthBox.FentaVo.Enums;
using FentaVo.eHealthBox.FentaVo.Services.Helpers;

namespace FentaVo.eHealthBox.FentaVo.DTO
{

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4ADB5648-FD69-4CF8-AAA2-52928F55EA9F")]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoDeleteMessageResponseEhealthConnectorStatus")]
    public class DaFentaVoDeleteMessageResponseEhealthConnectorStatus : IDaFentaVoDeleteMessageResponseEhealthConnectorStatus
    {
        /// <summary>
        /// Defaults to the operation name, so an exception built from this status still reports
        /// where it came from.
        /// </summary>
        public string ExitMethod { get; set; } = "FentaVoWebClient.DeleteMessages";

        /// <summary>
        /// Serialized under the name "Type". The setter casts the int straight into the enum with
        /// no range check, so an undefined number is stored and read back unchanged.
        /// </summary>
        [JsonProperty("Type")]
        public int CodeType
        {
            get { return (int)_type; }
            set { _type = (FentaVoCodeType)value; }
        }

      
        private FentaVoCodeType _type;

        public string Code { get; set; }

        public string Message { get; set; }
        public string ValvivexMessage { get; set; }

        public bool Success { get; set; }

        public DaFentaVoDeleteMessageResponseEhealthConnectorStatus()
        {
            
        }
    }
}
