// Stand-in for FastReport, a report renderer that no package registry serves; only what the
// accounting program calls. The program imports the namespace FastReport.Design.StandardDesigner
// but calls nothing in it; a namespace exists in an assembly only through a type, hence this
// empty internal one.
namespace FastReport.Design.StandardDesigner
{
    internal static class NamespaceHolder
    {
    }
}
