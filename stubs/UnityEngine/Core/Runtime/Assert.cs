// Stand-in for UnityEngine.Assertions.Assert (Unity engine): the game imports the namespace UnityEngine.Assertions
// (GoodsItem.cs) but calls nothing in it; a namespace exists for the compiler only with a type in it.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
