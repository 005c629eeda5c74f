// Stand-in for the outside web-control framework: namespaces that the project's files import
// although nothing they use lives there; each holds one marker type so the imports resolve.
namespace DevExpress.Utils.Design { internal static class NamespaceMarker { } }
