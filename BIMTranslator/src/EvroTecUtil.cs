using System.Collections.Generic;
using System.Linq;

namespace BIMTranslator
{
    class EvroTecUtil
    {
        /// <summary>
        /// Same transforms in the same order.
        /// </summary>
        public static bool IsSameTransforms(List<string> transforms1, List<string> transforms2)
        {
            return transforms1.SequenceEqual(transforms2);
        }

        /// <summary>
        /// Fills treeItem for modelItem (and adds it to parentTreeItem, null at the root): its
        /// categories, their types and the elements that have blocks (those with element rows),
        /// then one child item for each child model. Empty categories and types are left out, and a
        /// model without instances or category and type maps gets none.
        /// </summary>
        public static void SaveFile2TreeView(Dictionary<string, Dictionary<long, ECInstanceInfor>> allECInstanceInfor, Dictionary<string, Dictionary<string, List<string>>> category2types, Dictionary<string, Dictionary<string, List<long>>> type2Ids, ModelItem rootItem, ModelItem modelItem, TreeHelper.ProjectTreeJson treeItem, TreeHelper.ProjectTreeJson parentTreeItem)
        {
            if (parentTreeItem != null)
                parentTreeItem.children.Add(treeItem);

            string secondId = string.Empty;
            string modelFilePath = BIMUtil.GetModelPathFromModelId(modelItem.id, rootItem, ref secondId);
            if (allECInstanceInfor.ContainsKey(modelItem.id) && category2types.ContainsKey(modelFilePath) && type2Ids.ContainsKey(modelFilePath))
            {
                Dictionary<long, ECInstanceInfor> instances = allECInstanceInfor[modelItem.id];
                foreach (var category in category2types[modelFilePath].Keys)
                {
                    TreeHelper.ProjectTreeJson categoryItem = new TreeHelper.ProjectTreeJson();
                    BIMUtil.SplitNameId(category, out categoryItem.Name, out categoryItem.Id);
                    foreach (var type in category2types[modelFilePath][category])
                    {
                        TreeHelper.ProjectTreeJson typeItem = new TreeHelper.ProjectTreeJson();
                        BIMUtil.SplitNameId(type, out typeItem.Name, out typeItem.Id);
                        foreach (var eleId in type2Ids[modelFilePath][type])
                        {
                            if (instances.ContainsKey(eleId) && instances[eleId].blockIds.Count > 0)
                            {
                                TreeHelper.ProjectTreeJson elementItem = new TreeHelper.ProjectTreeJson();
                                elementItem.Name = instances[eleId].name;
                                elementItem.Id = modelItem.id + "_" + eleId;
                                typeItem.children.Add(elementItem);
                            }
                        }
                        if (typeItem.children.Count > 0)
                            categoryItem.children.Add(typeItem);
                    }
                    if (categoryItem.children.Count > 0)
                        treeItem.children.Add(categoryItem);
                }
            }

            foreach (ModelItem child in modelItem.children)
            {
                TreeHelper.ProjectTreeJson childItem = new TreeHelper.ProjectTreeJson();
                childItem.Name = child.name;
                SaveFile2TreeView(allECInstanceInfor, category2types, type2Ids, rootItem, child, childItem, treeItem);
            }
        }
    }
}
