namespace Alrato.Ff.App.UI
{
    /// <summary>
    /// The grid as the views name it. It is declared in the views' own namespaces so that "DataGrid" is not
    /// ambiguous with System.Windows.Forms.DataGrid.
    /// </summary>
    public class DataGrid : global::Alrato.WinForms.Data.DataGrid
    {
    }
}

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>The grid of the settings views.</summary>
    public class DataGrid : global::Alrato.Ff.App.UI.DataGrid
    {
    }
}
