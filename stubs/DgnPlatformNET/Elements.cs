// Stand-in for the CAD host's element namespace: SaveToDataBaseUtil.cs names it in a using and
// calls none of its types, so it holds only the element base type.
namespace Bentley.DgnPlatformNET.Elements
{
    public class Element
    {
    }
}
