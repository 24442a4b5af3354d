// Stand-in for DevComponents DotNetBar (namespaces the program imports without using a type of them), written from this program's callers.
namespace DevComponents.Editors.DateTimeAdvInternal
{
    /// <summary>Documents the namespace, which the program imports.</summary>
    public static class NamespaceDoc { }
}

namespace DevComponents.Editors.NumberAdv
{
    /// <summary>Documents the namespace, which the program imports.</summary>
    public static class NamespaceDoc { }
}

namespace DevComponents.Editors.Enum
{
    /// <summary>Documents the namespace, which the program imports.</summary>
    public static class NamespaceDoc { }
}

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>Documents the namespace, which the program imports.</summary>
    public static class NamespaceDoc { }
}

namespace DevComponents.DotNetBar.Metro.Docking.Windows
{
    /// <summary>Documents the namespace, which the program imports.</summary>
    public static class NamespaceDoc { }
}
