/*
 * Holds optional header fields inherited by VmcExMod and WireExMod; their Order values 1 to 4
 * write them before each subclass's Order 5 list, and missing ones stay 0 or null.
 */
using System;
using Newtonsoft.Json;

namespace JSONPCI
{
    public class ExModBase
    {
        [JsonProperty(PropertyName = "ModNum", Required = Required.Default, Order = 1)]
        public int nmod { get; set; }

        [JsonProperty(PropertyName = "Name", Required = Required.Default, Order = 2)]
        public string name { get; set; }

        [JsonProperty(PropertyName = "Type", Required = Required.Default, Order = 3)]
        public uint type { get; set; }

        [JsonProperty(PropertyName = "Control", Required = Required.Default, Order = 4)]
        public uint control { get; set; }
    }
}
