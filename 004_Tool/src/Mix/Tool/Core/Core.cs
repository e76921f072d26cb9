namespace Mix.Tool.Core
{
    // The wrappers name this namespace in their usings and take no type from it.
    internal static class NamespaceHolder
    {
    }
}
