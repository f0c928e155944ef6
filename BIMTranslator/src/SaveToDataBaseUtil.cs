/*
 * Exports translated model data into a SQLite project database plus side files, then packs the
 * project folder. SaveToPBC stores the caller's instances, meshes, category and type maps and
 * camera manager in static fields, creates the project folder and database, and runs the table
 * writers in a fixed order on one open connection. InsertBlockDB fills each instance's
 * combinedMeshes and blockIds and the mesh-to-block reuse map. The element, element-block,
 * view-element and property writers read those lists and skip instances without blocks.
 * InsertMaterialDB fills the colour-to-material map that InsertElementDB reads. Because all state
 * is static, exports must run one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.IO;
using System.Globalization;
using Bentley.DgnPlatformNET.Elements;
using Bentley.DgnPlatformNET;
using Bentley.GeometryNET;
using Newtonsoft.Json;

namespace BIMTranslator
{
    /// <summary>
    /// Every member is static, so a second call to SaveToPBC replaces the state of the first;
    /// nothing here supports two exports at once.
    /// </summary>
    class SaveToDataBaseUtil
    {
        /// <summary>
        /// Picks the block mesh encoding: eOpenCTM leads to ToMeshStr and the "CTM" tag in the
        /// model info row, eDraco to the dictionary-based encoder and the "Draco" tag.
        /// </summary>
        public enum eMeshStructType
        {
            eOpenCTM = 0,
            eDraco = 1,
        }

        /// <summary>
        /// Outer key is the model id string, inner key the element id. Row ids are built as model
        /// id + "_" + element id, so model "12" and element 340 give "12_340".
        /// </summary>
        public static Dictionary<string, Dictionary<long, ECInstanceInfor>> m_allECInstanceInfor = new Dictionary<string, Dictionary<long, ECInstanceInfor>>();
        /// <summary>
        /// Keyed by model file path, resolved from a model id, not by the model id itself; maps
        /// each category to its type names and is searched together with m_type2Ids.
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<string>>> m_category2types = new Dictionary<string, Dictionary<string, List<string>>>();
        /// <summary>
        /// Keyed by model file path; maps each type to the element ids of that type, which is how
        /// an element's type and category are found.
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<long>>> m_type2Ids = new Dictionary<string, Dictionary<string, List<long>>>();
        /// <summary>
        /// Keyed by model file path. A list position is a mesh id: instances store these positions
        /// as keys of meshIdAndTransforms, and InsertBlockDB reads meshes back by position.
        /// </summary>
        public static Dictionary<string, List<MeshInfor>> m_Meshes = new Dictionary<string, List<MeshInfor>>();
        //<Model Path, <mesh id, block id>>
        public static Dictionary<string, Dictionary<ulong, string>> m_mesh2BlockIds = new Dictionary<string, Dictionary<ulong, string>>();
        public static List<string> m_ElementIds = new List<string>();
        /// <summary>
        /// Material per colour key, built from the meshes; its key order sets the material
        /// numbering, and InsertElementDB looks its keys up by each group's matHash.
        /// </summary>
        public static Dictionary<string, MaterialInfor> m_Colors = new Dictionary<string, MaterialInfor>();
        /// <summary>
        /// Colour key to material row id such as "2500_0", written by InsertMaterialDB and read by
        /// InsertElementDB. SaveToPBC does not clear it, so entries from an earlier export stay
        /// unless overwritten.
        /// </summary>
        public static Dictionary<string, string> m_color2MateraialID = new Dictionary<string, string>();
        /// <summary>
        /// Model-wide box, reset in SaveToPBC and widened by ComputeRangeBox; with no meshes it
        /// keeps double.MaxValue for the minimum and double.MinValue for the maximum.
        /// </summary>
        public static double[] m_MinPt = new double[3];
        public static double[] m_MaxPt = new double[3];

        /// <summary>
        /// Source path; its name without extension is used for the project folder, database, link
        /// row, tree root and package.
        /// </summary>
        public static string m_filePath = String.Empty;
        public static string m_fileName = String.Empty;
        public static string m_targetPBCFolder = String.Empty;
        /// <summary>
        /// Read by ImageMove but not assigned in this class, so it must hold the thumbnail path
        /// before SaveToPBC runs.
        /// </summary>
        public static string m_thumbnailFilePath = String.Empty;
        /// <summary>
        /// Used for model-path resolution and the tree export, and not assigned in this class, so
        /// the caller sets it before SaveToPBC.
        /// </summary>
        public static ModelItem m_rootItem = null;
        /// <summary>
        /// Source of camera data for view rows; SaveToPBC stores it before InsertViewDB reads it.
        /// </summary>
        public static ViewCameraMgr m_cameraMgr = null;
        /// <summary>
        /// Factor for turning texture angles from degrees into radians in InsertMaterialDB.
        /// </summary>
        public static double pi = 3.1415926;

        public static eMeshStructType m_meshStructTyep = eMeshStructType.eOpenCTM;

        /// <summary>
        /// Evaluated once when the class is initialized, from the initial value of
        /// m_meshStructTyep; assigning that field later does not change this flag.
        /// </summary>
        public static bool m_SaveAsDraco = (m_meshStructTyep == eMeshStructType.eDraco);
        /// <summary>
        /// When true, each new block's geometry is also written to an STL file under a fixed local
        /// folder before encoding.
        /// </summary>
        private static bool dumpToSTL = false;
        /// <summary>
        /// The call order matters. ComputeRangeBox must run before the level row and the
        /// description. InsertBlockDB must run before the element-block, view-element, element and
        /// property writers, because it fills the block ids they check. InsertMaterialDB must run
        /// before InsertElementDB. The connection is closed before the JSON side files are written,
        /// and the package is built last from strTargetFolder and the file name.
        /// </summary>
        public static void SaveToPBC(string strTargetFolder, string strFilePath, Dictionary<string, Dictionary<long, ECInstanceInfor>> allECInstanceInfor, Dictionary<string, List<MeshInfor>> meshInfors, Dictionary<string, Dictionary<string, List<string>>> category2types, Dictionary<string, Dictionary<string, List<long>>> type2Ids, ViewCameraMgr cameraMgr)
        {
            // The caller's collections then become the shared state by reference, and
            // InsertBlockDB adds combinedMeshes and blockIds to the caller's ECInstanceInfor
            // objects.
            m_allECInstanceInfor.Clear();
            m_category2types.Clear();
            m_type2Ids.Clear();
            m_Colors.Clear();
            m_Meshes.Clear();
            m_targetPBCFolder = strTargetFolder;
            m_allECInstanceInfor = allECInstanceInfor;
            m_Meshes = meshInfors;
            m_category2types = category2types;
            m_type2Ids = type2Ids;

            //for render
            m_cameraMgr = cameraMgr;
            // The reuse map and box are reset on every export, so blocks and ranges from an
            // earlier run cannot leak into this one.
            m_mesh2BlockIds.Clear();
            m_ElementIds.Clear();
            // Starting the minimum at MaxValue and the maximum at MinValue lets the first mesh
            // compared set every axis.
            m_MinPt[0] = double.MaxValue;
            m_MinPt[1] = double.MaxValue;
            m_MinPt[2] = double.MaxValue;
            m_MaxPt[0] = double.MinValue;
            m_MaxPt[1] = double.MinValue;
            m_MaxPt[2] = double.MinValue;
          
            m_filePath = strFilePath;
            // The name without its extension is used as the project, database and package name.
            m_fileName = System.IO.Path.GetFileNameWithoutExtension(strFilePath);

            string sPrjNameWithoutExt = m_fileName;
            // The folder and then the database must exist before the connection opens. Every
            // Insert method below writes through this single connection of the SQLHelper
            // singleton.
            UtilityHelper.Utilitys.CreateProjectDirectory(sPrjNameWithoutExt);
            DBHelper.SQLHelper.Instance.CreateDatabase(sPrjNameWithoutExt);
            DBHelper.SQLHelper.Instance.OpenDataBase(sPrjNameWithoutExt);
            //insert version database
            string strSoftwareVersion = "2016";
            DBHelper.SQLHelper.Instance.InsertDBVersion("4.0", "Microstation", strSoftwareVersion);
            //insert database
            string strNameValue = "组织名称:EvroTec|建筑名称:School";
            // The format tag comes from the same flag that picks the block encoder, so the model
            // info row matches how the blocks are stored.
            string strMeshInforType = (m_SaveAsDraco ? "Draco" : "CTM");
            DBHelper.SQLHelper.Instance.InsertModelInfo("Microstation", strSoftwareVersion, strNameValue, sPrjNameWithoutExt, "Project", strMeshInforType, "");

            // Runs before the level row and project description, which both write the box.
            ComputeRangeBox();
            //color to material id
            m_Colors = InstanceInforUtil.GetAllMeshColors(m_Meshes);

            // Each writer opens and ends its own transaction. Only InsertBlockDB rethrows a
            // failure; the others roll back their own table and let the export continue.
            InsertLevelDB();
            InsertBlockDB();
            InsertElementBlockDB();
            InsertMaterialDB();
            InsertViewDB();
            InsertViewElementDB();
            InsertElementDB();
            InsertElementProperty();
            InsertLinkDB();
            DBHelper.SQLHelper.Instance.CloseCnnection();

            // From here on only files are written beside the database: thumbnail, description,
            // view tree, batch list and textures. The package is built after all of them.
            ImageMove(sPrjNameWithoutExt);
            SaveProjectDescription(sPrjNameWithoutExt);
            SaveViewTree(sPrjNameWithoutExt);

            //保存分批策略
            SaveBatch(sPrjNameWithoutExt);

            //保存贴图
            SaveMaterialTexture(sPrjNameWithoutExt);

            //最后保存到pbc
            UtilityHelper.Utilitys.ToPBC(strTargetFolder + "\\" + m_fileName);
        }

        /// <summary>
        /// Writes a single batch named "b1" holding only the OST_Walls category; the batch list
        /// does not depend on the exported elements.
        /// </summary>
        static void SaveBatch(string sPrjNameWithoutExt)
        {
            Batch.BatchItem first = new Batch.BatchItem();
            first.name = "b1";
            first.cats = new List<string>();
            first.cats.Add("OST_Walls");
            Batch.BatchJson json = new Batch.BatchJson();
            json.batch = new List<Batch.BatchItem>();
            json.batch.Add(first);
            UtilityHelper.Utilitys.SaveBatch(sPrjNameWithoutExt, json);
        }

        /// <summary>
        /// Compares each mesh's own min and max corners per axis. Example: meshes spanning x from 0
        /// to 5 and from -2 to 3 leave the x range at -2 to 5.
        /// </summary>
        private static void ComputeRangeBox()
        {
            //计算整个模型的范围
            foreach (var modelPath in m_Meshes.Keys)
            {
                var meshInfors = m_Meshes[modelPath];
                for (int meshIndex = 0; meshIndex < meshInfors.Count; meshIndex++)
                {
                    var mesh = meshInfors[meshIndex];
                    if (m_MaxPt[0] < mesh.maxPt[0])
                        m_MaxPt[0] = (mesh.maxPt[0]);
                    if (m_MaxPt[1] < mesh.maxPt[1])
                        m_MaxPt[1] = (mesh.maxPt[1]);
                    if (m_MaxPt[2] < mesh.maxPt[2])
                        m_MaxPt[2] = (mesh.maxPt[2]);
                    if (m_MinPt[0] > mesh.minPt[0])
                        m_MinPt[0] = (mesh.minPt[0]);
                    if (m_MinPt[1] > mesh.minPt[1])
                        m_MinPt[1] = (mesh.minPt[1]);
                    if (m_MinPt[2] > mesh.minPt[2])
                        m_MinPt[2] = (mesh.minPt[2]);
                }
            }
        }

        private static void InsertLevelDB()
        {
            // One level row is written, covering the whole model range. A failure rolls back the
            // level table and is swallowed, so the export goes on.
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                //生成默认的标高，用外部框体信息
                var levelCNT = 1;
                for (int k = 0; k < levelCNT; k++)
                {
                    string levelId = "355";
                    string levelName = "标高 1";
                    string locationCurveId = "";
                    string extendInfor = "";
                    // Invariant culture keeps "." as the decimal mark, so commas only separate
                    // values. Min (0, -2.5, 0) and max (10, 5, 3) give "0,-2.5,0,10,5,3".
                    string boundingBox = m_MinPt[0].ToString(CultureInfo.InvariantCulture) + "," + m_MinPt[1].ToString(CultureInfo.InvariantCulture) + "," + m_MinPt[2].ToString(CultureInfo.InvariantCulture) + "," + m_MaxPt[0].ToString(CultureInfo.InvariantCulture) + "," + m_MaxPt[1].ToString(CultureInfo.InvariantCulture) + "," + m_MaxPt[2].ToString(CultureInfo.InvariantCulture);
                    var strBoundingBox = boundingBox;

                    string category = "Level";
                    List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateLevelDBParameters(levelId, levelName, strBoundingBox, category, locationCurveId, extendInfor);
                    DBHelper.SQLHelper.Instance.InsertLevelDB(parameters);
                }
                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }

        /// <summary>
        /// All block rows are written in one transaction. Any exception rolls the whole table back,
        /// closes the connection and is rethrown, so the export stops. Instances whose model id
        /// does not resolve to a path in m_Meshes get no blocks.
        /// </summary>
        private static void InsertBlockDB()
        {
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                //把mesh组合相加，如果法线差不多的话，就进行拼接,这样可以大大减少数据量
                //对于一样材质的，可以拼一起
                //定位于墙的模型四个墙非常卡（1152个墙单元3700个构件：首屏加载91.95秒，模型加载44.9秒），加载后的文件是17m，承重墙放入一个块，非承重墙也放入一个块

                foreach (var modelPath in m_Meshes.Keys)
                {
                    // Every model path gets an empty reuse map first, so the lookup by path below
                    // cannot miss for models that have meshes.
                    m_mesh2BlockIds[modelPath] = new Dictionary<ulong, string>();
                }

                // One counter for all models keeps block ids unique across the export;
                // WriteMeshesToBlock advances it by reference.
                int blockIndex = 0;
                //实例模型数据：实例id及其网格能批量组合的id列表。再是单独能拆开组合的mesh合并mesh数据，并生成block，block的id放入该实例数据中
                foreach (var strModelId in m_allECInstanceInfor.Keys)
                {
                    Dictionary<long, ECInstanceInfor> instanceInforMap = m_allECInstanceInfor[strModelId];

                    string strModelSecondID = string.Empty;
                    // Instances are keyed by model id but meshes by file path, so the id is
                    // resolved through m_rootItem. A model whose path has no mesh list gets no
                    // blocks.
                    string modelFilePath = BIMUtil.GetModelPathFromModelId(strModelId, m_rootItem, ref strModelSecondID);

                    if (m_Meshes.Keys.Contains(modelFilePath))
                    {
                        List<MeshInfor> meshInfors = m_Meshes[modelFilePath];

                        Dictionary<ulong, string> curMesh2BlockIds = m_mesh2BlockIds[modelFilePath];
                        foreach (var eleId in instanceInforMap.Keys)
                        {
                            var instance = instanceInforMap[eleId];
                            // These keys are positions in this model's mesh list and are read back
                            // with an int cast.
                            List<long> meshIds = instance.meshIdAndTransforms.Keys.ToList();
                            if (meshIds.Count > 0)
                            {
                                Dictionary<string, List<MeshInfor>> matKey2MeshsSingleMat = new Dictionary<string, List<MeshInfor>>();

                                for (int j = 0; j < meshIds.Count; j++)
                                {
                                    // First pass: meshes used by at most one instance are grouped
                                    // by material hash, as candidates for merging into one block.
                                    // meshIndex records the mesh id the group will report.
                                    MeshInfor firstMesh = meshInfors[(int)meshIds[j]];
                                    firstMesh.meshIndex = meshIds[j];
                                    // consumeInstancesID holds the instances that use this mesh.
                                    // One or none means the geometry belongs only to this
                                    // instance.
                                    if (firstMesh.consumeInstancesID.Count <= 1)
                                    {
                                        //collect single material meshes
                                        var matHash = firstMesh.material.matHash;
                                        if (!matKey2MeshsSingleMat.Keys.Contains(matHash))
                                        {
                                            matKey2MeshsSingleMat[matHash] = new List<MeshInfor>(){firstMesh};
                                        }
                                        else
                                        {
                                            matKey2MeshsSingleMat[matHash].Add(firstMesh);
                                        }
                                    }
                                }

                                List<CombinedMeshes> combinedMeshesinOrder = new List<CombinedMeshes>();
                                List<MeshInfor> combined = new List<MeshInfor>();
                                //collect instance combined meshes
                                for (int j = 0; j < meshIds.Count; j++)
                                {
                                    // Second pass: a mesh shared by several instances always gets
                                    // a group of its own, carrying this instance's transforms for
                                    // it. Its block can then be found again through the reuse map
                                    // when other instances reach the same mesh.
                                    MeshInfor firstMesh = meshInfors[(int)meshIds[j]];
                                    if (firstMesh.consumeInstancesID.Count > 1)
                                    {
                                        CombinedMeshes combined1 = new CombinedMeshes();
                                        combined1.matHash = firstMesh.material.matHash;
                                        combined1.meshes.Add(firstMesh);
                                        combined1.meshIndexes.Add(meshIds[j]);

                                        var meshId = (int)meshIds[j];
                                        combined1.transforms = instance.meshIdAndTransforms[meshIds[j]];
                                        combinedMeshesinOrder.Add(combined1);
                                        combined.Add(firstMesh);
                                    }
                                }

                                //optimize meshes same materials
                                foreach (var matKey in matKey2MeshsSingleMat.Keys)
                                {
                                    // A material group is merged only when every mesh has the same
                                    // transforms as the first one, judged by the transform
                                    // comparison helper. Otherwise each mesh becomes its own
                                    // group. Three meshes with one material and equal transforms
                                    // form one group; a different transform on the third splits
                                    // all three.
                                    var sameMatMeshes = matKey2MeshsSingleMat[matKey];
                                    if (sameMatMeshes.Count == 0)
                                        continue;
                                    var firstTrans = sameMatMeshes[0].transforms;
                                    int meshIndex = 0;
                                    bool sameTransAll = true;
                                    foreach (var mesh in sameMatMeshes)
                                    {
                                        // The counter skips the first mesh, which is the reference
                                        // the others are compared with.
                                        meshIndex++;
                                        if (1 == meshIndex)
                                            continue;
                                        var trans = mesh.transforms;
                                        if (!EvroTecUtil.IsSameTransforms(firstTrans, trans))
                                        {
                                            sameTransAll = false;
                                            break;
                                        }
                                    }

                                    if (sameTransAll)
                                    {
                                        CombinedMeshes combined2 = new CombinedMeshes();
                                        combined2.matHash = matKey;
                                        foreach (var mesh in sameMatMeshes)
                                        {
                                            // A mesh already placed in a shared group is not added
                                            // a second time.
                                            if (!combined.Contains(mesh))
                                            {
                                                var trans = mesh.transforms;
                                                var transCount = trans.Count;
                                                combined2.meshes.Add(mesh);
                                                combined2.meshIndexes.Add(mesh.meshIndex);
                                            }
                                        }

                                        if (combined2.meshes.Count > 0)
                                        {
                                            // The merged group uses the instance transforms of its
                                            // first mesh. They are found by that mesh's position
                                            // in the model list, which is also its key in
                                            // meshIdAndTransforms.
                                            var index = meshInfors.IndexOf(combined2.meshes[0]);
                                            combined2.transforms = instance.meshIdAndTransforms[index];
                                            combinedMeshesinOrder.Add(combined2);
                                        }

                                    }
                                    else
                                    {
                                        foreach (var mesh in sameMatMeshes)
                                        {
                                            if (!combined.Contains(mesh))
                                            {
                                                CombinedMeshes combined2 = new CombinedMeshes();
                                                combined2.matHash = matKey;
                                                combined2.meshes.Add(mesh);
                                                combined2.meshIndexes.Add(mesh.meshIndex);
                                                // A single-mesh group takes the transforms stored
                                                // for that mesh's own position.
                                                var index = meshInfors.IndexOf(mesh);
                                                combined2.transforms = instance.meshIdAndTransforms[index];
                                                combinedMeshesinOrder.Add(combined2);
                                            }
                                        }
                                    }
                                }

                                // Groups are ordered with shared meshes first, then material
                                // groups. InsertElementDB walks this same list to pair each
                                // group's block with its material and transforms.
                                instance.combinedMeshes = combinedMeshesinOrder;

                                //remove too small mesh
                                for (int i = instance.combinedMeshes.Count - 1; i >= 0; i--)
                                {
                                    // Walking backwards keeps indexes valid while removing. A
                                    // group is dropped when its meshes hold fewer than 9 vertex
                                    // values in total, less than one triangle's three points,
                                    // unless any mesh is identified. Two meshes of 3 values each
                                    // give 6, so that group is removed.
                                    CombinedMeshes meshGroup = instance.combinedMeshes[i];
                                    long verCount = 0;
                                    bool hasIdentifiedMesh = false;
                                    foreach (var mesh in meshGroup.meshes)
                                    {
                                        verCount += mesh.vertices.Count();
                                        hasIdentifiedMesh = hasIdentifiedMesh || (mesh.identifiedMeshId != 0);
                                    }

                                    if ((verCount) < 9 && !hasIdentifiedMesh)
                                    {
                                        instance.combinedMeshes.Remove(meshGroup);
                                    }
                                }

                                // Writes or reuses one block per remaining group and appends the
                                // ids to instance.blockIds. An instance whose groups were all
                                // removed still reaches this call, with an empty list.
                                WriteMeshesToBlock(instance, instance.combinedMeshes, ref blockIndex, curMesh2BlockIds);
                            }
                        }
                    }
                }

                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
                DBHelper.SQLHelper.Instance.CloseCnnection();
                throw;
            }

            // Forces a collection once the per-block geometry buffers are no longer needed.
            GC.Collect();
        }

        /// <summary>
        /// For each group, either reuses an existing block or concatenates the group's geometry
        /// into one mesh. In the second case it encodes the mesh, inserts a block row and maps
        /// every mesh of the group to the new id. Either way the id is added to instance.blockIds
        /// and set as the group's combinedBlockId, which InsertElementDB later reads.
        /// </summary>
        private static void WriteMeshesToBlock(ECInstanceInfor instance, List<CombinedMeshes> meshes, ref int blockIndex, Dictionary<ulong, string> curMesh2BlockIds)
        {
            //transformMat string-indentity string
            string preTransMatStr = string.Empty;

            // An empty list only prints a console note; the loop below then does nothing.
            if (meshes.Count == 0)
            {
                Console.WriteLine("What? should not happen.");
            }

            //write per mesh cat
            int levelIndex = 0;
            foreach (var meshGroup in meshes)
            {
                // Numbers the groups from 1; only the STL dump file name uses it.
                levelIndex ++;
                preTransMatStr = string.Empty;
                var indexBias = 0;
                var curMeshs = meshGroup.meshes;
                var meshCount = curMeshs.Count;

                string combinedBlockId = string.Empty;
                bool useCombinedBlocks = true;
                // Reuse check: a mesh is looked up by meshId, or by identifiedMeshId when that is
                // non-zero. The first hit sets the candidate block. Any mesh missing from the map,
                // or mapped to another block, ends the check with no reuse. Meshes without
                // vertices or indices are skipped here and in the merge below.
                for (int meshIndex = 0; meshIndex < meshCount; meshIndex++)
                {
                    var curMesh = curMeshs[meshIndex];
                    if (curMesh.identifiedMeshId == 0) //regular meshes
                    {
                        if (curMesh.vertices == null || curMesh.vertices.Length == 0 || curMesh.indices == null || curMesh.indices.Length == 0)
                            continue;

                        if (curMesh2BlockIds.Keys.Contains(curMesh.meshId))
                        {
                            if (string.IsNullOrEmpty(combinedBlockId))
                            {
                                combinedBlockId = curMesh2BlockIds[curMesh.meshId];
                                continue;
                            }
                            else if (combinedBlockId.Equals(curMesh2BlockIds[curMesh.meshId]))
                            {
                                continue;
                            }
                        }

                        useCombinedBlocks = false;
                        break;
                    }
                    else //identified meshes
                    {
                        if (curMesh2BlockIds.Keys.Contains(curMesh.identifiedMeshId))
                        {
                            if (string.IsNullOrEmpty(combinedBlockId))
                            {
                                combinedBlockId = curMesh2BlockIds[curMesh.identifiedMeshId];
                                continue;
                            }
                            else if (combinedBlockId.Equals(curMesh2BlockIds[curMesh.identifiedMeshId]))
                            {
                                continue;
                            }
                        }

                        useCombinedBlocks = false;
                        break;
                    }
                }
                //check if all meshes combined into one block
                if (useCombinedBlocks)
                {
                    // Counts the distinct mesh ids mapped to the candidate block. Reuse needs that
                    // count to equal the group size, so a block built from meshes 5 and 7 is
                    // reused for a group of 5 and 7 but not for a group holding only 5.
                    List<ulong> meshIdsOfCombinedBlock = new List<ulong>();
                    foreach (var kvp in curMesh2BlockIds)
                    {
                        if (kvp.Value.Equals(combinedBlockId) && !meshIdsOfCombinedBlock.Contains(kvp.Key))
                        {
                            meshIdsOfCombinedBlock.Add(kvp.Key);
                        }
                    }
                    if (meshIdsOfCombinedBlock.Count != meshCount)
                    {
                        useCombinedBlocks = false;
                    }
                }
                if (useCombinedBlocks)
                {
                    // A reused block gets no new row, and the counter is not advanced.
                    instance.blockIds.Add(combinedBlockId);
                    meshGroup.combinedBlockId = combinedBlockId;
                    continue;
                }

                //vertices
                List<float> vertices = new List<float>();
                //normals
                List<float> normals = new List<float>();
                //indexes
                List<double> indexList = new List<double>();
                //每3个数组成一个三角，值为index/3
                List<int> verIndice = new List<int>();
                //uv
                List<float> uvList = new List<float>();
                // Concatenates the meshes into one buffer. Vertices and normals are copied value
                // by value using the vertex length, and each mesh's indices are shifted by the
                // number of vertices before it.
                for (int meshIndex = 0; meshIndex < meshCount; meshIndex++)
                {
                    var curMesh = curMeshs[meshIndex];

                    if (curMesh.vertices == null || curMesh.vertices.Length == 0 || curMesh.indices == null || curMesh.indices.Length == 0)
                        continue;

                    for (int i = 0; i < curMesh.vertices.Length; i++)
                    {
                        vertices.Add((float)curMesh.vertices[i]);
                        normals.Add((float)curMesh.normals[i]);
                    }

                    var uv_vers = curMesh.uvVertices;
                    var uv_indices = curMesh.uvIndices;

                    for (int i = 0; i < uv_vers.Length; i++)
                    {
                        uvList.Add((float)(uv_vers[i]));
                    }

                    int[] tempIndice = new int[curMesh.indices.Count()];
                    for (var i = 0; i < curMesh.indices.Count(); i++)
                    {
                        tempIndice[i] = curMesh.indices[i];
                    }
                    for (var i = 0; i < tempIndice.Count(); i++)
                    {
                        tempIndice[i] += indexBias;
                    }

                    verIndice.AddRange(tempIndice);
                    // Example: a first mesh with 12 coordinate values has 4 vertices, so the
                    // second mesh's index 0 becomes 4 and its index 2 becomes 6.
                    indexBias += (curMesh.vertices.Length / 3);

                    if (meshIndex == 0)
                    {
                        preTransMatStr = curMeshs[meshIndex].transforms[0];
                        var len1 = curMeshs[meshIndex].transforms.Count;
                    }
                    else
                    {
                        if (preTransMatStr != curMeshs[meshIndex].transforms[0])
                        {
                            var len2 = curMeshs[meshIndex].transforms.Count;
                        }
                    }
                }

                try
                {
                    //output meshes
                    if (dumpToSTL)
                    {
                        //dump meshes to file
                        foreach (var vert in vertices)
                        {
                            indexList.Add(vert);
                        }

                        string filePathName = @"C:\F\MicroStation\Source\TestData\模型变形(mesh导出原始数据)\stltest-double(instanceCombined)" + instance.elementId + "_" + levelIndex + ".stl";
                        ExportMeshUtil.SaveMeshToSTL(indexList.ToArray(), new double[10], verIndice.ToArray(), filePathName);
                    }

                    //if uv array too short,add some 0
                    if (uvList.Count() < vertices.Count() * 2 / 3)
                    {
                        // Two UV values are needed per vertex, which is two thirds of the
                        // coordinate count with integer division. With 12 coordinates, 8 UV values
                        // are needed, so 2 zeros are appended to 6 existing ones. A longer UV list
                        // is left as it is.
                        var count = vertices.Count() * 2 / 3 - uvList.Count();
                        for (int k = 0; k < count; k++)
                            uvList.Add(0f);
                    }

                    string blockStr = string.Empty;

                    {
                        // Each attribute is passed as a single entry under key 0. Indices are
                        // regrouped into triples, so one or two indices past the last whole
                        // triangle are dropped.
                        if (m_SaveAsDraco)
                        {
                            Dictionary<int, float[]> _PosCodeVertexArray = new Dictionary<int, float[]>();
                            _PosCodeVertexArray[0] = vertices.ToArray();
                            Dictionary<int, List<List<int>>> _PosCodeIndexToVerticesIndices = new Dictionary<int, List<List<int>>>(); //each element contains 3 indexes
                            List<List<int>> disIndexes = new List<List<int>>();
                            for (int vi = 0; vi < verIndice.Count / 3; vi++)
                            {
                                List<int> temp = new List<int>();
                                temp.Add(verIndice[vi * 3]);
                                temp.Add(verIndice[vi * 3 + 1]);
                                temp.Add(verIndice[vi * 3 + 2]);
                                disIndexes.Add(temp);
                            }
                            _PosCodeIndexToVerticesIndices[0] = disIndexes;

                            Dictionary<int, float[]> _UVCoordVertexArray = new Dictionary<int, float[]>();
                            _UVCoordVertexArray[0] = uvList.ToArray();
                            Dictionary<int, float[]> _NormalCoordVertexArray = new Dictionary<int, float[]>();
                            _NormalCoordVertexArray[0] = normals.ToArray();
                            blockStr = BlockUtility.BlockUtility.ToMeshStr_Aspose(_PosCodeVertexArray, _PosCodeIndexToVerticesIndices, _UVCoordVertexArray, _NormalCoordVertexArray);
                        }
                        else
                        {
                            // Flat arrays are passed in the order positions, indices, UVs,
                            // normals.
                            blockStr = BlockUtility.BlockUtility.ToMeshStr(vertices.ToArray(), verIndice.ToArray(), uvList.ToArray(), normals.ToArray());
                        }
                    }

                    // Block ids are the fixed prefix plus the running counter, so counter 0 gives
                    // " - 2000011_0". The counter rises only after a successful insert.
                    string strBlockID = " - 2000011" + "_" + blockIndex;
                    if (instance.blockIds.Contains(strBlockID))
                        Console.WriteLine("this should not happen");

                    // The row joins the transaction opened by InsertBlockDB and is committed or
                    // rolled back with all other blocks.
                    var parametersForBlock = DBHelper.SQLHelper.Instance.CreateBlockDBParameters(strBlockID, blockStr);
                    DBHelper.SQLHelper.Instance.InsertBlockDB(parametersForBlock);
                    instance.blockIds.Add(strBlockID);
                    meshGroup.combinedBlockId = strBlockID;

                    //update curMesh2BlockIds
                    for (var meshIndex = 0; meshIndex < meshCount; meshIndex++)
                    {
                        // Every mesh of the group is mapped to the new block, using the same key
                        // rule as the reuse check, including meshes skipped for missing geometry.
                        // A later instance with the same meshes then reuses the block.
                        var curMesh = curMeshs[meshIndex];
                        curMesh2BlockIds[curMesh.identifiedMeshId == 0 ? curMesh.meshId : curMesh.identifiedMeshId] = strBlockID;
                    }

                    blockIndex++;
                }
                catch (Exception ex)
                {
                    // A failure while encoding or inserting only prints a note. No block id is
                    // recorded for this group, and the next group is processed.
                    Console.Write("failed to write mesh to block");
                }
            }
        }

        private static void InsertElementBlockDB()
        {
            // Uses the block ids collected by InsertBlockDB, so it must run after that step.
            // Elements without blocks get no rows.
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                //生成explodeBlock
                foreach (var strModelId in m_allECInstanceInfor.Keys)
                {
                    Dictionary<long, ECInstanceInfor> instanceInforMap = m_allECInstanceInfor[strModelId];
                    foreach (var eleId in instanceInforMap.Keys)
                    {
                        string elementId = strModelId + "_" + eleId;
                        var blockIds = instanceInforMap[eleId].blockIds;
                        if (blockIds.Count == 0)
                            continue;

                        foreach (var blockId in blockIds)
                        {
                            // A failed row is ignored so the remaining rows still commit; a
                            // failure outside this inner try rolls back the whole table.
                            try
                            {
                                List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateElementBlockDB(elementId, blockId, "", "", "");
                                DBHelper.SQLHelper.Instance.InsertElementBlockDB(parameters);
                            }
                            catch (System.Exception ex)
                            {
                            }  
                        }
                    }
                }
                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }

        private static void InsertMaterialDB()
        {
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                // Material ids follow the key order of m_Colors: the colour at position n gets
                // "2500_n".
                var colors = m_Colors.Keys.ToList();
                for (int colorIndex = 0; colorIndex < colors.Count; colorIndex++)
                {
                    var color = colors[colorIndex];
                    MaterialInfor mat = m_Colors[color];

                    var matID = "2500" + "_" + colorIndex;

                    MaterialHelper.mat cachematerial = new MaterialHelper.mat();
                    cachematerial.ID = matID;
                    cachematerial.Color = mat.color;
                    cachematerial.ApperanceColor = "505050";
                    cachematerial.CommonTintToggle = false;
                    cachematerial.CommonTintColor = "505050";
                    // One minus the source value: a transparency of 0.25 is stored as 0.75.
                    cachematerial.Transparency = (1.0 - mat.transparency);
                    cachematerial.MaterialCategory = "Generic";
                    cachematerial.UseRenderAppearanceForShading = false;
                    // Only the cleaned file name is stored as the texture image, while the full
                    // path stays for copying the file later.
                    var fileNameExt = Path.GetFileName(mat.textureFullPath);
                    fileNameExt = UtilityHelper.Utilitys.RemoveSpecialCharacter(fileNameExt);
                    cachematerial.TextureImage = fileNameExt;
                    cachematerial.TextureFullPath = mat.textureFullPath;
                    cachematerial.UOffset = (0);
                    cachematerial.VOffset = (0);
                    cachematerial.UScale = (mat.textureUScale);//完整贴图
                    cachematerial.VScale = (mat.textureVScale);
                    cachematerial.UVScale = (mat.textureUVScale);
                    // Converts degrees with the pi field, so 90 becomes 90 / 180 × 3.1415926 =
                    // 1.5707963.
                    cachematerial.WAngle = (mat.textureAngle / 180.0 * pi);
                    cachematerial.IsMetal = false;
                    cachematerial.Shininess = 64;
                    cachematerial.TextureType = "General";
                    cachematerial.IsRPC = false;
                    cachematerial.RPCCategory = null;
                    cachematerial.RPCLocalizedUID = null;
                    cachematerial.RPCHeight = (0);
                    cachematerial.RPCCastReflections = false;
                    cachematerial.RPCCastShadowds = false;
                    var textures = new List<MaterialHelper.TextureJson>();
                    cachematerial.Textures = textures;

                    // Recorded before the insert, so the mapping exists even if the insert then
                    // throws; a throw still rolls back every material row.
                    m_color2MateraialID[color] = matID;
                    List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateMaterialDB(matID, cachematerial);
                    DBHelper.SQLHelper.Instance.InsertMaterialDB(parameters);
                }

                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }

        private static void InsertViewDB()
        {
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                // Every view that has camera information becomes a row, but all rows share the
                // same fixed view id and name.
                var allViewNames = m_cameraMgr.GetAllViewNames();
                for (int i = 0; i < allViewNames.Count; i++)
                {
                    CameraInfor cameraInfor = m_cameraMgr.GetCameraInfor(allViewNames[i]); //view direction must be correct
                    if (cameraInfor != null)
                    {
                        var viewId = "69323";
                        var name = "{三维}" + "_" + viewId;
                        var is3DView = true;
                        DPoint3d eyePosition = cameraInfor.Position;
                        DPoint3d targetPosition = cameraInfor.Target;
                        // Only the eye position, the focal length and the eye-to-target distance
                        // come from the camera. The offsets, directions, crop box and section box
                        // are fixed values.
                        ViewHelper.CameraJson camera = new ViewHelper.CameraJson(new double[] { eyePosition.X, eyePosition.Y, eyePosition.Z });
                        camera.DisplayStyle = "ShadeWithEdges";
                        camera.IsPerspective = false;
                        camera.FarDistance = cameraInfor.FocalLength;
                        camera.NearDistance = cameraInfor.Limit;
                        camera.TargetDistance = targetPosition.Distance(eyePosition);
                        //剖切相关暂没有
                        camera.RightOffset = (-1.6703310010839123);
                        camera.UpOffset = (1.4465490946123396);
                        // This replaces the NearDistance taken from cameraInfor.Limit above, so
                        // the stored near distance is this fixed value.
                        camera.NearDistance = (-3.608267998882979);
                        camera.VerticalExtent = (5.8247708844135495);
                        camera.ViewDirection = new double[] { 0.0, 0.0, 1.0 };
                        camera.ViewUpDirection = new double[] { 0.0, 1.0, 0.0 };
                        camera.ViewRightDirection = new double[] { 1.0, 0.0, 0.0 };
                        camera.ViewScale = 100;
                        camera.CropBoxActive = false;
                        camera.CropBoxVisible = false;
                        camera.CropBoxMin = new double[] { -30.48, -30.48, -30.48 };
                        camera.CropBoxMax = new double[] { -30.48, -30.48, -0.030480000000000004 };
                        camera.SectionActive = false;
                        camera.SectionBoxMin = new double[] { -7.700000000000004, -0.11000000000002491, -4.400000000000001 };
                        camera.SectionBoxMax = new double[] { 7.700000000000004, 0.11000000000002491, 4.400000000000001 };
                        camera.SectionBoxOrg = new double[] { -1.0828671292983927E-15, 0.0, 4.0 };
                        camera.SectionBoxXDirection = new double[] { 0.3048, 0.0, 0.0 };
                        camera.SectionBoxYDirection = new double[] { 0.0, 0.3048, 0.0 };
                        camera.SectionBoxZDirection = new double[] { 0.0, 0.0, 0.3048 };
                        var strCamera = JsonConvert.SerializeObject(camera);
                        List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateViewDB(viewId, name, camera, is3DView);
                        DBHelper.SQLHelper.Instance.InsertViewDB(parameters);
                    }
                }

                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }

        private static void InsertViewElementDB()
        {
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                {
                    // Rows use the same view id as InsertViewDB. Models missing from either the
                    // category map or the type map get no rows, and elements without blocks are
                    // skipped.
                    var viewId = "69323";
                    foreach (var strModelId in m_allECInstanceInfor.Keys)
                    {
                        Dictionary<long, ECInstanceInfor> instanceInforMap = m_allECInstanceInfor[strModelId];

                        string strModelSecondID = string.Empty;
                        string modelFilePath = BIMUtil.GetModelPathFromModelId(strModelId, m_rootItem, ref strModelSecondID);
                        if (m_category2types.ContainsKey(modelFilePath) && m_type2Ids.ContainsKey(modelFilePath))
                        {
                            Dictionary<string, List<string>> cat2Types = m_category2types[modelFilePath];
                            Dictionary<string, List<long>> type2Ids = m_type2Ids[modelFilePath];

                            foreach (var eleId in instanceInforMap.Keys)
                            {
                                // Finds the element's type and category by searching the
                                // type-to-id lists of its model.
                                InstanceTypeCatInfor instanceInfor = BIMUtil.GetInstanceTypeCategoryInfor(cat2Types, type2Ids, eleId);

                                string elementId = strModelId + "_" + eleId;

                                if (instanceInforMap[eleId].blockIds.Count == 0)
                                    continue;

                                var viewIdT = "69323";
                                var categoryId = instanceInfor._strCategoryName;
                                string position = "355";
                                string order = "355";

                                ViewHelper.ElementOverrideJson overrides = null;
                                List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateViewElementDB(viewId, elementId, order, position, categoryId, overrides);
                                DBHelper.SQLHelper.Instance.InsertViewElementDB(parameters);
                            }
                        }
                    }
                }

                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }

        private static void InsertElementDB()
        {
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                {

                    int added = 0;
                    foreach (var strModelId in m_allECInstanceInfor.Keys)
                    {
                        Dictionary<long, ECInstanceInfor> instanceInforMap = m_allECInstanceInfor[strModelId];

                        string strModelSecondID = string.Empty;
                        string modelFilePath = BIMUtil.GetModelPathFromModelId(strModelId, m_rootItem, ref strModelSecondID);
                        // Only the mesh map is checked here. The category and type maps are
                        // indexed directly, so a path absent from them throws, and the outer catch
                        // rolls back every element row.
                        if (m_Meshes.Keys.Contains(modelFilePath))
                        {
                            Dictionary<string, List<string>> cat2Types = m_category2types[modelFilePath];
                            Dictionary<string, List<long>> type2Ids = m_type2Ids[modelFilePath];

                            foreach (var eleId in instanceInforMap.Keys)
                            {
                                InstanceTypeCatInfor instanceInfor = BIMUtil.GetInstanceTypeCategoryInfor(cat2Types, type2Ids, eleId);

                                string elementId = strModelId + "_" + eleId;
                                string name = instanceInforMap[eleId].name;
                                string typeId = instanceInfor._strTypeId;
                                string typeName = instanceInfor._strTypeName;
                                // Category value, level, position and order are fixed. The level
                                // value matches the link row id.
                                string categoryValue = "基本墙";
                                string categoryId = instanceInfor._strCategoryId;
                                string categoryName = instanceInfor._strCategoryName;//"OST_Walls";
                                string level = "29819";
                                string position = "355";
                                string order = "355";
                                var containsDrawing = false;
                                List<BlockHelper.BlockMappingItem> blockMappingItems = new List<BlockHelper.BlockMappingItem>();
                                if (instanceInforMap[eleId].blockIds.Count > 0)
                                {
                                    int componentInstanceIndex = 0;
                                    // Each group adds one mapping per transform, all pointing at
                                    // the group's block and material. A group with three
                                    // transforms yields three entries with the same block id.
                                    foreach (CombinedMeshes combinedMeshes in instanceInforMap[eleId].combinedMeshes)
                                    {
                                        var matHashValue = combinedMeshes.matHash;
                                        // A matHash missing from m_color2MateraialID throws
                                        // outside the inner try and ends the whole element table.
                                        var materialId = m_color2MateraialID[matHashValue];
                                        var transMats = combinedMeshes.transforms;
                                        // A failure while reading transforms skips the rest of
                                        // that group; entries already added from it stay in the
                                        // list.
                                        try
                                        {
                                            foreach (var transMat in transMats)
                                            {
                                                BlockHelper.BlockMappingItem blockMapping = new BlockHelper.BlockMappingItem(combinedMeshes.combinedBlockId, materialId, transMat, containsDrawing);
                                                blockMappingItems.Add(blockMapping);
                                            }
                                        }
                                        catch (System.Exception ex)
                                        {
                                            continue;
                                        }

                                        componentInstanceIndex++;
                                    }

                                    if (blockMappingItems.Count > 0)
                                    {
                                        // The mapping list is stored as JSON in the element row.
                                        // An element whose list ends up empty gets no row.
                                        var blockMaps = JsonConvert.SerializeObject(new BlockHelper.BlockMapping(blockMappingItems));
                                        var totalContentMd5 = "E850C77B33BA9CAD0DC095542F45F9AC";

                                        try
                                        {
                                            // A failed row is swallowed, so the other elements
                                            // still commit; added counts only the rows inserted.
                                            List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateElementDB(elementId, name, typeId, typeName, typeId, categoryValue, categoryId, categoryName, level, position, order, blockMaps, totalContentMd5);
                                            DBHelper.SQLHelper.Instance.InsertElementDB(parameters);
                                            added++;
                                        }
                                        catch (System.Exception ex)
                                        {

                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }

        private static void InsertElementProperty()
        {
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                foreach (var strModelId in m_allECInstanceInfor.Keys)
                {
                    Dictionary<long, ECInstanceInfor> instanceInforMap = m_allECInstanceInfor[strModelId];

                    foreach (var eleId in instanceInforMap.Keys)
                    {
                        var ecInstance = instanceInforMap[eleId];
                        string name = ecInstance.name;

                        string elementId = strModelId + "_" + eleId;

                        // Properties are written only for elements that received blocks, matching
                        // the element rows.
                        if (ecInstance.blockIds.Count == 0)
                            continue;

                        {
                            foreach (var property in ecInstance.properties)
                            {
                                // One row per property copies its label, type, category and value;
                                // the remaining fields are fixed or empty.
                                Property.ParameterEvroTec ppb = new Property.ParameterEvroTec();
                                ppb.ParameterName = property.DisplayLabel;
                                ppb.ParaGuid = "";
                                ppb.ParaDisplayUnitType = "";
                                ppb.ParaStorageType = property.Type;
                                ppb.ParaUnitType = "";
                                ppb.BuiltInGroup = property.Category;
                                ppb.ParaValue = property.Value;
                                ppb.TrueValue = "0";

                                List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateElementPropertyDB(elementId, ppb);
                                DBHelper.SQLHelper.Instance.InsertElementPropertyDB(parameters);
                            }
                        }
                    }
                }

                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }
        private static void InsertLinkDB()
        {
            DBHelper.SQLHelper.Instance.BeginDBTransaction();
            try
            {
                {
                    // One main link row for the source file, named from m_fileName plus ".dgn".
                    // Its id matches the level value in element rows and the link id in the
                    // project description.
                    var id = "29819";
                    var name = m_fileName + ".dgn";
                    bool isMain = true;
                    List<SQLiteParameter> parameters = DBHelper.SQLHelper.Instance.CreateLinkDB(id, name, isMain);
                    DBHelper.SQLHelper.Instance.InsertLinkDB(parameters);
                }

                DBHelper.SQLHelper.Instance.CommitTransaction();
            }
            catch (Exception ex)
            {
                DBHelper.SQLHelper.Instance.RollbackTransaction();
            }
        }

        private static void ImageMove(string sPrjNameWithoutExt)
        {
            //截图
            string sFileName = m_thumbnailFilePath;
            // The thumbnail is copied into the project only when UtilityHelper reports an exported
            // image.
            if (UtilityHelper.Utilitys.HasExportImage())
                UtilityHelper.Utilitys.ImageMove(sFileName, sPrjNameWithoutExt);
        }

        private static void SaveProjectDescription(string sPrjNameWithoutExt)
        {
            string sourceName = m_fileName + ".dgn";

            // The description repeats ids written to the tables: link "29819", level "355" and the
            // main view name built from view id "69323". These must stay in step with the values
            // above.
            ProjectDescriptionHelper.ProjectDescriptionJson projectDescription = new ProjectDescriptionHelper.ProjectDescriptionJson("29819", sourceName);
            projectDescription.ElementCnt = 1;
            projectDescription.IsExportSpace = false;
            projectDescription.IsExport2D = false;
            projectDescription.mainViewName = "{三维}_69323";
            // A 4×4 identity matrix given as 16 values.
            projectDescription.ExportBasePoint = new double[] { 1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 1.0 };
            List<string> modelNames = new List<string>();
            modelNames.Add("-2000011");
            projectDescription.modelNames = modelNames;
            projectDescription.PrjInfo = new Dictionary<string, string>();
            projectDescription.Version = "3.0";
            var strRange = m_MinPt[0].ToString() + "," + m_MinPt[1].ToString() + "," + m_MinPt[2].ToString() + "," + m_MaxPt[0].ToString() + "," + m_MaxPt[1].ToString() + "," + m_MaxPt[2].ToString();
            List<LevelHelper.LevelInfo> levelsInfo = new List<LevelHelper.LevelInfo>();
            // The level and link boxes receive the same range arrays that the level row was built
            // from.
            levelsInfo.Add(new LevelHelper.LevelInfo("355", "标高 1", new LevelHelper.boundingBoxJson(m_MinPt, m_MaxPt)));
            List<LevelHelper.LinkInfo> links = new List<LevelHelper.LinkInfo>();
            LevelHelper.LinkInfo link = new LevelHelper.LinkInfo("355", "标高 1", new LevelHelper.boundingBoxJson(m_MinPt, m_MaxPt), "29819");
            link.Levels = levelsInfo;
            links.Add(link);
            projectDescription.Links = links;
            UtilityHelper.Utilitys.SaveProjectDescriptionJson(projectDescription, sPrjNameWithoutExt);

            // The text description uses a fixed source name rather than m_fileName.
            ProjectDescriptionHelper.ProjectDescriptionTxt projectDesTxt = new ProjectDescriptionHelper.ProjectDescriptionTxt("项目1.dgn", "Microstation", "Project");
            UtilityHelper.Utilitys.SaveProjectDescription(projectDesTxt, sPrjNameWithoutExt);
        }

        private static void SaveMaterialTexture(string sPrjNameWithoutExt)
        {
            //material texture
            UtilityHelper.Utilitys.CreateTexture(sPrjNameWithoutExt);
            // Several colours may share one texture file, so copied paths are kept in a list and
            // each file is copied once. Materials without a texture path are skipped.
            var colors = m_Colors.Keys.ToList();
            //cant use dict, have duplicated keys
            List<String> filePaths = new List<string>();
            for (int colorIndex = 0; colorIndex < colors.Count; colorIndex++)
            {
                var color = colors[colorIndex];
                MaterialInfor mat = m_Colors[color];
                var texturePath = mat.textureFullPath;
                if (!string.IsNullOrEmpty(texturePath) && !filePaths.Contains(texturePath))
                {
                    UtilityHelper.Utilitys.SaveMaterialTexture(sPrjNameWithoutExt, texturePath);
                    filePaths.Add(texturePath);
                }
            }
        }

        private static void SaveViewTree(string sPrjNameWithoutExt)
        {
            UtilityHelper.Utilitys.CreateModelStructure(sPrjNameWithoutExt);
            {
                // The tree is saved under the same view id as the view rows. m_rootItem is passed
                // both as the root and as the item where the walk starts.
                string viewId = "69323";
                TreeHelper.ProjectTreeJson treeItem = new TreeHelper.ProjectTreeJson();
                treeItem.Name = m_fileName;
                EvroTecUtil.SaveFile2TreeView(m_allECInstanceInfor, m_category2types, m_type2Ids, m_rootItem, m_rootItem, treeItem, null);
                String viewNextJson = JsonConvert.SerializeObject(treeItem);
                UtilityHelper.Utilitys.SaveViewTree(viewNextJson, sPrjNameWithoutExt, viewId);
            }
        }
    }
}
