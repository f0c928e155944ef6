using System.Collections.Generic;

namespace BIMTranslator
{
    /// <summary>
    /// One model of the exported file's model tree (the root is the file's own model). id is the
    /// key of SaveToDataBaseUtil.m_allECInstanceInfor; filePath is the key of m_Meshes,
    /// m_category2types and m_type2Ids.
    /// </summary>
    public class ModelItem
    {
        public string id = string.Empty;
        public string secondId = string.Empty;
        public string name = string.Empty;
        public string filePath = string.Empty;
        public List<ModelItem> children = new List<ModelItem>();
    }
}
