// Stand-in for Silverlight's System.ComponentModel.DesignerProperties, which .NET does not have.
// Only IsInDesignTool, read by ViewModelBase: false, as outside a design tool.
namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        public static bool IsInDesignTool
        {
            get { return false; }
        }
    }
}
