namespace RalmeVia
{
    /// <summary>
    /// WMTDataGrid under the name the stock manager's markup uses; it takes WMTDataGrid's style.
    /// </summary>
    public class DALNETRADataGrid : WMTDataGrid
    {
    }
}
