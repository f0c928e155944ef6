using System.Collections.Generic;

namespace BIMTranslator
{
    public class InstanceTypeCatInfor
    {
        public string _strCategoryName = string.Empty;
        public string _strCategoryId = string.Empty;
        public string _strTypeId = string.Empty;
        public string _strTypeName = string.Empty;
    }

    class BIMUtil
    {
        /// <summary>
        /// Finds the item with this id in the tree under root and returns its model file path,
        /// giving its second id through secondId; an id not in the tree gives an empty path.
        /// </summary>
        public static string GetModelPathFromModelId(string modelId, ModelItem root, ref string secondId)
        {
            if (root.id == modelId)
            {
                secondId = root.secondId;
                return root.filePath;
            }
            foreach (ModelItem child in root.children)
            {
                string path = GetModelPathFromModelId(modelId, child, ref secondId);
                if (path != string.Empty)
                    return path;
            }
            return string.Empty;
        }

        /// <summary>
        /// The element's type is the type2Ids key whose list holds it, its category the cat2Types
        /// key whose list holds that type. Both keys are "name_id", split at the last '_' (e.g.
        /// "OST_Walls_-2000011"). An element of no type gets empty strings.
        /// </summary>
        public static InstanceTypeCatInfor GetInstanceTypeCategoryInfor(Dictionary<string, List<string>> cat2Types, Dictionary<string, List<long>> type2Ids, long elementId)
        {
            InstanceTypeCatInfor infor = new InstanceTypeCatInfor();
            foreach (var type in type2Ids.Keys)
            {
                if (!type2Ids[type].Contains(elementId))
                    continue;

                SplitNameId(type, out infor._strTypeName, out infor._strTypeId);
                foreach (var category in cat2Types.Keys)
                {
                    if (cat2Types[category].Contains(type))
                        SplitNameId(category, out infor._strCategoryName, out infor._strCategoryId);
                }
                break;
            }
            return infor;
        }

        public static void SplitNameId(string key, out string name, out string id)
        {
            int index = key.LastIndexOf('_');
            name = (index < 0 ? key : key.Substring(0, index));
            id = key.Substring(index + 1);
        }
    }
}
