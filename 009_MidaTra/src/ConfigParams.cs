namespace MidaTra
{
    /// <summary>
    /// Host configuration records read through Registry.get_cfg_rec.
    /// </summary>
    public static class ConfigParams
    {
        /// <summary>
        /// The folder that the support folder tag of stored paths stands for.
        /// </summary>
        public const short VirtualFolder = 285;
    }
}
