// Stand-in for the outside web-control framework: namespaces that the project's files import
// although nothing they use lives there; each holds one marker type so the imports resolve.
namespace DevExpress.Utils.Design { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Bootstrap.Design { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Bootstrap.Designer { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.PropertiesSerialization { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Design { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Resources { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Rendering { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Data { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Utils { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Web.Utils { internal static class NamespaceMarker { } }
