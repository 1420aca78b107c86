// Stand-in for Unity's UnityEngine.Assertions namespace, which three game files import and none
// calls into; it holds only the class that names the namespace.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
