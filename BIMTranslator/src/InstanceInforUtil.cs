/*
 * Maps an instance's mesh ids onto block ids and collects the distinct materials of a set of
 * meshes, keyed by material hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BIMTranslator
{
    public class InstanceInforUtil
    {
        /// <summary>
        /// Casts each key of meshIdAndTransforms to int and uses it as a position in allBlockIds,
        /// skipping keys at or past the list's end. For example, keys 0 and 5 with three block ids
        /// yield only the first id.
        /// </summary>
        public static List<string> GetInstanceMeshBlockIds(ECInstanceInfor instance, List<string> allBlockIds)
        {
            List<string> instanceMeshBlockIds = new List<string>();
            foreach (long key in instance.meshIdAndTransforms.Keys)
            {
                int key2 = (int)key;
                if (allBlockIds.Count > key2)
                {
                    instanceMeshBlockIds.Add(allBlockIds[key2]);
                }
            }

            return instanceMeshBlockIds;
        }

        /// <summary>
        /// Keys materials by matHash. When several meshes share a hash, the first one met keeps the
        /// entry and later ones are not compared.
        /// </summary>
        public static Dictionary<string, MaterialInfor> GetAllMeshColors(Dictionary<string, List<MeshInfor>> meshInfors)
        {
            Dictionary<string, MaterialInfor> allMaterials = new Dictionary<string, MaterialInfor>();

            foreach(string blockId in meshInfors.Keys)
            {
                foreach (MeshInfor meshInfor in meshInfors[blockId])
                {
                    if (!allMaterials.Keys.Contains(meshInfor.material.matHash))
                    {
                        allMaterials.Add(meshInfor.material.matHash, meshInfor.material);
                    }
                }
            }
            return allMaterials;
        }
    }
}
