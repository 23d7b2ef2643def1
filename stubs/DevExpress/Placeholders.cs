// Stand-in for DevExpress namespaces that the program only imports (XtraCharts, Docking2010.Customization,
// Docking2010.Views.WindowsUI, XtraGrid.Views.Card/Layout/Grid.ViewInfo, XtraVerticalGrid.Painters):
// one internal type each so the `using` directives resolve. No type of these namespaces is used.
namespace DevExpress.XtraCharts { internal static class Placeholder { } }
namespace DevExpress.XtraBars.Docking2010.Customization { internal static class Placeholder { } }
namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class Placeholder { } }
namespace DevExpress.XtraVerticalGrid.Painters { internal static class Placeholder { } }
