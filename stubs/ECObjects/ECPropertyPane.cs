// Stand-in for the host's property pane (ECInstanceUtil.GetPropertyInformation): reports the
// category the class definition keeps for a property.
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.UI
{
    public static class ECPropertyPane
    {
        public static string GetCategoryInformation(out string categoryName, out int precedence, out bool suppliedReadOnly, IECProperty property, ECClass classDefinition)
        {
            ECCategory category = classDefinition.Categories[property.Name];
            categoryName = category.Name;
            precedence = category.Precedence;
            suppliedReadOnly = category.ReadOnly;
            return category.Information;
        }
    }
}
