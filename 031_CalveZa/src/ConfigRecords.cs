namespace CalveZa
{
    /// <summary>
    /// Host configuration records (the edgecfg get_cfg_rec/put_cfg_rec ids) that the settings
    /// read. The host's own numbers for them are not in this code base; these stand in for them
    /// and must be set to the host's ids.
    /// </summary>
    public static class WMT_CFG_REC
    {
        public const short MillingTemplatePath = 601;
        public const short TurningTemplatePath = 602;
        public const short WireTemplatePath = 603;
        public const short current_theme = 604;
        public const short OBTAVEX_SUPPORT_PATH = 605;
    }

    /// <summary>
    /// Folder records resolved with get_file_cfg_rec; stand-in ids as in WMT_CFG_REC.
    /// </summary>
    public static class WMT_FILE_CFG_REC
    {
        public const short CAM_PATH = 606;
        public const short LOCEDIT = 607;
    }

    /// <summary>
    /// The records Save writes back: the same records the settings were read from.
    /// </summary>
    public enum DataType : short
    {
        COLOR_THEME = WMT_CFG_REC.current_theme,
        DEFAULT_MILL_TEMPLATE = WMT_CFG_REC.MillingTemplatePath,
        DEFAULT_TURN_TEMPLATE = WMT_CFG_REC.TurningTemplatePath,
        DEFAULT_WIRE_TEMPLATE = WMT_CFG_REC.WireTemplatePath
    }
}
