/*
 * Turns meshes from the native file reader into MeshInfor records for export, and writes meshes to
 * CTM, text and STL files. ComputeFacet reads a clr_Mesh and, under the shared settings,
 * optionally scales and re-centres its coordinates. It then encodes each instance transform as a
 * string and either emits the mesh whole or splits it into one compactly indexed MeshInfor per
 * face. SaveToCTM builds an OpenCTM mesh and hands it to WriteFacet, while the text and STL
 * writers dump vertex and index arrays directly. ComputeFacet reads the static settings on every
 * call, so they must be set before meshes are converted.
 */
using BIMFileReader;
using Bentley.GeometryNET;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;

namespace BIMTranslator
{
    /// <summary>
    /// Scale only takes effect while bDoBasePtOffset is set. ComputeFacet then multiplies
    /// coordinates and bounds by it and divides the transform rotation terms by it.
    /// </summary>
    public class ExportSettings
    {
        public int Scale = 1000;    // 默认放大1000倍
        public bool bDoBasePtOffset;  // 是否启用原点化
        public bool bOnlyExportVisibleEmentsInView;  //只输出视图中可见图元
    }

    static class ExportMeshUtil
    {
        /// <summary>
        /// Shared by every ComputeFacet call, so a change between calls alters how later meshes are
        /// scaled.
        /// </summary>
        public static ExportSettings settings = new ExportSettings();
        const double dTollerance = 0.000001;

        /// <summary>
        /// Returns false with an empty list when the mesh has no indices and identifiedMeshId is 0.
        /// Otherwise it fills meshInforInstances with one record per face, or one for the whole
        /// mesh, and returns true. The origin is the base point subtracted after scaling.
        /// </summary>
        public static bool ComputeFacet(clr_Mesh clrMesh, out OpenCTM.Mesh mesh, out List<MeshInfor> meshInforInstances, double[] origin, double dTol)
        {
            mesh = null;
            meshInforInstances = new List<MeshInfor>();

            string strTransform = string.Empty;

            // Coordinates are flat x,y,z triples, and the scaling and offset below work on this
            // array.
            double[] tempVertexes = clrMesh.coordinates;

            // Scaling comes first, so the origin subtracted later is scaled too. For example,
            // Scale 1000 turns x 2.5 into 2500.
            if(settings.bDoBasePtOffset)
            {
                for (int i = 0; i < clrMesh.coordinates.Length; i++)
                {
                    tempVertexes[i] = tempVertexes[i] * settings.Scale;
                }
            }

            int faceCount = clrMesh.faceCount;

            int[] faceIndexAll = clrMesh.faceIndexAll;
            int[] indexAll = clrMesh.indexAll;
            double[] uvCoordinates = clrMesh.uvCoordinates;
            int[] uvIndexAll = clrMesh.uvIndexAll;
            if (uvCoordinates.Count() <= 0 && clrMesh.identifiedMeshId == 0)
            {
                Console.WriteLine("is this right?");
            }

            // Builds one normal per vertex by walking every corner, since normalIndexAll and
            // indexAll are parallel per-corner arrays. When several corners share a vertex, the
            // last one processed wins. A normal index out of range writes (0,0,1), and a vertex
            // index out of range is skipped, leaving zeros.
            double[] normalsPerVertex = new double[tempVertexes.Length];
            double[] normals = clrMesh.normals;
            int[] normalIndexAll = clrMesh.normalIndexAll;
            for (int iterIndex = 0; iterIndex < normalIndexAll.Length; iterIndex++)
            {
                int normalIndex = normalIndexAll[iterIndex];
                int vertexIndex = indexAll[iterIndex];

                if(normalIndex * 3 + 2 < normals.Count() && vertexIndex * 3 + 2 < normalsPerVertex.Length)
                {
                    normalsPerVertex[vertexIndex * 3] = normals[normalIndex * 3];
                    normalsPerVertex[vertexIndex * 3 + 1] = normals[normalIndex * 3 + 1];
                    normalsPerVertex[vertexIndex * 3 + 2] = normals[normalIndex * 3 + 2];
                }
                else if (vertexIndex * 3 + 2 < normalsPerVertex.Length)
                {
                    normalsPerVertex[vertexIndex * 3] = 0;
                    normalsPerVertex[vertexIndex * 3 + 1] = 0;
                    normalsPerVertex[vertexIndex * 3 + 2] = 1;
                }
            }

            float[] uv = new float[tempVertexes.Count()];

            cliext.vector<cliext.vector<double>> transforms = clrMesh.transforms;
            if (clrMesh.indexAll.Length <= 0 && clrMesh.identifiedMeshId == 0)
                return false;

            // The bounds get the same scale and shift as the vertices so they stay consistent with
            // them.
            if (settings.bDoBasePtOffset)
            {
                for (int i = 0; i < 3; i++)
                {
                    clrMesh.minPt[i] = clrMesh.minPt[i] * settings.Scale;
                    clrMesh.maxPt[i] = clrMesh.maxPt[i] * settings.Scale;
                }
            }

            // The scaled origin is subtracted from the bounds and vertices. For example, origin x
            // 3 with Scale 1000 moves a vertex at 5000 to 2000.
            double x = 0.0, y = 0.0, z = 0.0;
            if (settings.bDoBasePtOffset)
            {
                x = origin[0] * settings.Scale;
                y = origin[1] * settings.Scale;
                z = origin[2] * settings.Scale;

                clrMesh.minPt[0] = clrMesh.minPt[0] - x;
                clrMesh.minPt[1] = clrMesh.minPt[1] - y;
                clrMesh.minPt[2] = clrMesh.minPt[2] - z;
                clrMesh.maxPt[0] = clrMesh.maxPt[0] - x;
                clrMesh.maxPt[1] = clrMesh.maxPt[1] - y;
                clrMesh.maxPt[2] = clrMesh.maxPt[2] - z;

                for (int i = 0; i < tempVertexes.Length / 3; i++)
                {
                    tempVertexes[i * 3] = tempVertexes[i * 3] - x;
                    tempVertexes[i * 3 + 1] = tempVertexes[i * 3 + 1] - y;
                    tempVertexes[i * 3 + 2] = tempVertexes[i * 3 + 2] - z;
                }
            }

            // Each transform is read as a 3x4 matrix stored row by row, with translations at
            // positions 3, 7 and 11.
            List<string> allTransforms = new List<string>();
            Dictionary<int, List<long>> transform2ElementID = new Dictionary<int, List<long>>();
            int transformIndex = 0;
            foreach (double[] transform in transforms)
            {
                strTransform = string.Empty;

                if(settings.bDoBasePtOffset)
                {
                    // Adds the offset back in unscaled units, turned by the transform's rotation,
                    // and divides the rotation terms by Scale, so the transform maps exported
                    // coordinates back to model units; e.g. x 2500 with no rotation adds 2.5.
                    transform[3] = transform[3] + (transform[0] * x + transform[1] * y + transform[2] * z) / settings.Scale;
                    transform[7] = transform[7] + (transform[4] * x + transform[5] * y + transform[6] * z) / settings.Scale;
                    transform[11] = transform[11] + (transform[8] * x + transform[9] * y + transform[10] * z) / settings.Scale;
                    for (int i = 0; i < 11; i++)
                    {
                        if (i % 4 != 3)
                            transform[i] = transform[i] / settings.Scale;
                    }
                }

                // Writes the twelve values with six decimals in the invariant culture and appends
                // the fixed bottom row, giving a 16-value 4x4 matrix string. The identity ends in
                // 1.000000,0, 0, 0, 1.
                for (int i = 0; i < 12; i++)
                {
                    strTransform = strTransform + String.Format(CultureInfo.InvariantCulture, "{0:F6}", transform[i]) + ",";
                }
                strTransform = strTransform + "0, 0, 0, 1";
                allTransforms.Add(strTransform);
                // The whole transformToElementsID map is copied on every pass, with element ids
                // widened to long, so the final contents do not depend on which transform is
                // current.
                foreach (int key in clrMesh.transformToElementsID.Keys)
                {
                    List<long> meshInstances = new List<long>();
                    foreach (Int32 elementId in clrMesh.transformToElementsID[key])
                    {
                        meshInstances.Add(elementId);
                    }
                    transform2ElementID[key] = meshInstances;
                }
                transformIndex++;
            }

            string colorHexString = string.Empty;
            int[] color = clrMesh.color;
            // Colour becomes six lowercase hex digits from its first three entries. For example,
            // 255, 128, 0 gives ff8000.
            colorHexString = string.Format("{0:x2}{1:x2}{2:x2}", color[0], color[1], color[2]);

            //第一个参数是名字，第二个参数是uv的名字，第三个是精度，第四个是值
            OpenCTM.AttributeData[] uvAttributes = new OpenCTM.AttributeData[1];
            uvAttributes[0] = new OpenCTM.AttributeData("uv", "test", OpenCTM.AttributeData.STANDARD_UV_PRECISION, uv);

            float[] newVertx = new float[tempVertexes.Length];
            for(int iterVertex = 0; iterVertex < tempVertexes.Length;iterVertex++)
            {
                newVertx[iterVertex] = (float)tempVertexes[iterVertex];
            }

            // A mesh with one face or none is exported whole. More faces split it into one
            // MeshInfor per face.
            bool bIdentifiedMesh = true;
            if (faceCount <= 1)
            {
                bIdentifiedMesh = false;
            }

            if (bIdentifiedMesh)
            {
                // Corners are grouped by their entry in faceIndexAll. Each face id from 0 to
                // faceCount-1 rescans every corner, so the work grows with faces times corners.
                // Face ids with no corners get no entry.
                Dictionary<int, List<int>> indexForEveryFaceIndex = new Dictionary<int, List<int>>();
                Dictionary<int, List<int>> normalIndexesForEachFace = new Dictionary<int, List<int>>();
                Dictionary<int, List<int>> uvIndexesForEachFace = new Dictionary<int, List<int>>();

                for (int faceIndex = 0; faceIndex < faceCount; faceIndex++)
                {
                    for (int indexIndex = 0; indexIndex < faceIndexAll.Count(); indexIndex++)
                    {
                        if (faceIndex == faceIndexAll[indexIndex])
                        {
                            if (!indexForEveryFaceIndex.Keys.Contains(faceIndex))
                            {
                                indexForEveryFaceIndex[faceIndex] = new List<int>();
                                normalIndexesForEachFace[faceIndex] = new List<int>();
                                uvIndexesForEachFace[faceIndex] = new List<int>();
                            }
                            indexForEveryFaceIndex[faceIndex].Add(indexAll[indexIndex]);

                            int normalIndex = normalIndexAll[indexIndex];
                            normalIndexesForEachFace[faceIndex].Add(normalIndex);

                            // A mesh without UV data has no UV indices either.
                            if (indexIndex < uvIndexAll.Length)
                                uvIndexesForEachFace[faceIndex].Add(uvIndexAll[indexIndex]);
                        }
                    }
                }

                //for index for every face indexes
                Dictionary<int, List<double>> verticesForEveryFaceIndex = new Dictionary<int, List<double>>();
                Dictionary<int, List<double>> normalsForEveryFaceIndex = new Dictionary<int, List<double>>();
                Dictionary<int, List<double>> uvForEveryFaceIndex = new Dictionary<int, List<double>>();
                Dictionary<int, List<double>> uvIndexForEveryFaceIndex = new Dictionary<int, List<double>>();

                double tempMinX = 0.0, tempMaxX = 0.0, tempMinY = 0.0, tempMaxY = 0.0, tempMinZ = 0.0, tempMaxZ = 0.0;
                bool haveSet = false;
                // Remaps each face's global vertex indices to a local numbering in first-seen
                // order, copying each vertex once. For example, corners using vertices 7, 3, 7
                // become indices 0, 1, 0, and the face's vertex list holds vertex 7 then vertex 3.
                foreach (int faceIndex in indexForEveryFaceIndex.Keys)
                {
                    haveSet = false;
                    if (!verticesForEveryFaceIndex.Keys.Contains(faceIndex))
                    {
                        verticesForEveryFaceIndex[faceIndex] = new List<double>();
                        normalsForEveryFaceIndex[faceIndex] = new List<double>();
                        uvForEveryFaceIndex[faceIndex] = new List<double>();
                    }

                    List<int> indexList = indexForEveryFaceIndex[faceIndex];
                    List<int> normalIndexList = normalIndexesForEachFace[faceIndex];
                    List<int> uvIndexList = uvIndexesForEachFace[faceIndex];

                    Dictionary<int, int> hasSetForIndex = new Dictionary<int, int>();
                    List<int> newIndexList = new List<int>();

                    List<int> usefulNormalIndexList = new List<int>();
                    for (int i = 0; i < indexList.Count(); i++)
                    {
                        int realIndex = indexList[i];
                        // A vertex already copied for this face reuses its local index, which
                        // keeps normals and UVs aligned with the local vertex list.
                        if (hasSetForIndex.Keys.Contains(realIndex))
                        {
                            newIndexList.Add(hasSetForIndex[realIndex]);
                            continue;
                        }
                        double x1 = tempVertexes[realIndex * 3], y1 = tempVertexes[realIndex * 3 + 1], z1 = tempVertexes[realIndex * 3 + 2];

                        if (!haveSet)
                        {
                            tempMaxX = tempMinX = x1;
                            tempMaxY = tempMinY = y1;
                            tempMaxZ = tempMinZ = z1;
                            haveSet = true;
                        }
                        else
                        {
                            if (tempMinX - x1 > dTollerance)
                                tempMinX = x1;
                            if (x1 - tempMaxX > dTollerance)
                                tempMaxX = x1;
                            if (tempMinY - y1 > dTollerance)
                                tempMinY = y1;
                            if (y1 - tempMaxY > dTollerance)
                                tempMaxY = y1;
                            if (tempMinZ - z1 > dTollerance)
                                tempMinZ = z1;
                            if (z1 - tempMaxZ > dTollerance)
                                tempMaxZ = z1;
                        }

                        int index = verticesForEveryFaceIndex[faceIndex].Count / 3;
                        verticesForEveryFaceIndex[faceIndex].Add(x1);
                        verticesForEveryFaceIndex[faceIndex].Add(y1);
                        verticesForEveryFaceIndex[faceIndex].Add(z1);
                        newIndexList.Add(index);
                        hasSetForIndex[realIndex] = index;

                        // The normal and UV are taken from the first corner that uses the vertex;
                        // later corners with different normals or UVs are dropped. Without UV data
                        // the face gets no UVs, as a single-face mesh does.
                        int normalIndex = normalIndexList[i];
                        normalsForEveryFaceIndex[faceIndex].Add(normals[normalIndex * 3]);
                        normalsForEveryFaceIndex[faceIndex].Add(normals[normalIndex * 3 + 1]);
                        normalsForEveryFaceIndex[faceIndex].Add(normals[normalIndex * 3 + 2]);

                        if (i < uvIndexList.Count)
                        {
                            int uvIndex = uvIndexList[i];
                            uvForEveryFaceIndex[faceIndex].Add(uvCoordinates[uvIndex * 2]);
                            uvForEveryFaceIndex[faceIndex].Add(uvCoordinates[uvIndex * 2 + 1]);
                        }
                    }
                    // The face's index list is replaced in place so the next loop reads local
                    // indices.
                    indexForEveryFaceIndex[faceIndex].Clear();
                    indexForEveryFaceIndex[faceIndex].AddRange(newIndexList);
                }

                // Every face record gets the same allTransforms list and transform2ElementID map
                // objects, so changing either one affects all faces of this mesh.
                foreach (int faceIndex in indexForEveryFaceIndex.Keys)
                {
                    MeshInfor meshInfor = new MeshInfor();
                    meshInfor.faceIndex = faceIndex;
                    meshInfor.indices = indexForEveryFaceIndex[faceIndex].ToArray();
                    meshInfor.vertices = verticesForEveryFaceIndex[faceIndex].ToArray();
                    meshInfor.normals = normalsForEveryFaceIndex[faceIndex].ToArray();
                    meshInfor.uvVertices = uvForEveryFaceIndex[faceIndex].ToArray();

                    meshInfor.transforms = allTransforms;
                    meshInfor.minPt = clrMesh.minPt;
                    meshInfor.maxPt = clrMesh.maxPt;
                    meshInfor.transform2ElementID = transform2ElementID;
                    meshInfor.material.color = colorHexString;
                    meshInfor.material.transparency = clrMesh.transparency;
                    meshInfor.material.textureAngle = clrMesh.textureAngle;
                    meshInfor.material.textureUVScale = clrMesh.textureUVScale;
                    // Texture scales are divided by the bounding-box width and depth, e.g. 2.0
                    // over a 4-unit-wide box gives 0.5; a zero width or depth keeps the scale 1.
                    meshInfor.material.extraScaleU = (meshInfor.maxPt[0] - meshInfor.minPt[0]) == 0 ? 1.0 : (meshInfor.maxPt[0] - meshInfor.minPt[0]);
                    meshInfor.material.extraScaleV = (meshInfor.maxPt[1] - meshInfor.minPt[1]) == 0 ? 1.0 : (meshInfor.maxPt[1] - meshInfor.minPt[1]);
                    meshInfor.material.textureUScale = clrMesh.textureUScale / meshInfor.material.extraScaleU;
                    meshInfor.material.textureVScale = clrMesh.textureVScale / meshInfor.material.extraScaleV;
                    meshInfor.material.textureFullPath = clrMesh.textureFilePath;
                    // The hash is taken after the texture scales are divided, so the same texture
                    // on boxes of different sizes can yield different material keys.
                    meshInfor.material.matHash = meshInfor.material.GetMD5HashString();
                    meshInfor.meshId = clrMesh.meshId;
                    meshInfor.identifiedMeshId = clrMesh.identifiedMeshId;
                    meshInforInstances.Add(meshInfor);
                }
            }
            else
            {
                // The whole mesh keeps its global indices, the per-vertex normals built above, and
                // its own UV coordinate and index arrays. Only this branch fills faceCount and
                // uvIndices.
                MeshInfor meshInfor = new MeshInfor();
                meshInfor.faceCount = faceCount;
                meshInfor.faceIndex = 0;
                meshInfor.indices = indexAll;
                meshInfor.vertices = tempVertexes;
                meshInfor.normals = normalsPerVertex;
                meshInfor.uvVertices = uvCoordinates;
                meshInfor.uvIndices = uvIndexAll;

                meshInfor.transforms = allTransforms;
                meshInfor.minPt = clrMesh.minPt;
                meshInfor.maxPt = clrMesh.maxPt;
                meshInfor.transform2ElementID = transform2ElementID;
                meshInfor.material.color = colorHexString;
                meshInfor.material.transparency = clrMesh.transparency;
                meshInfor.material.textureAngle = clrMesh.textureAngle;
                meshInfor.material.textureUVScale = clrMesh.textureUVScale;
                meshInfor.material.extraScaleU = (meshInfor.maxPt[0] - meshInfor.minPt[0]) == 0 ? 1.0 : (meshInfor.maxPt[0] - meshInfor.minPt[0]);
                meshInfor.material.extraScaleV = (meshInfor.maxPt[1] - meshInfor.minPt[1]) == 0 ? 1.0 : (meshInfor.maxPt[1] - meshInfor.minPt[1]);
                meshInfor.material.textureUScale = clrMesh.textureUScale / meshInfor.material.extraScaleU;
                meshInfor.material.textureVScale = clrMesh.textureVScale / meshInfor.material.extraScaleV;
                meshInfor.material.textureFullPath = clrMesh.textureFilePath;
                meshInfor.material.matHash = meshInfor.material.GetMD5HashString();
                meshInfor.meshId = clrMesh.meshId;
                meshInfor.identifiedMeshId = clrMesh.identifiedMeshId;
                meshInforInstances.Add(meshInfor);
            }
            return true;
        }

        /// <summary>
        /// Writes the mesh as raw-encoded CTM, replacing any existing file. Returns false on any
        /// exception; the stream is closed either way.
        /// </summary>
        public static bool WriteFacet(OpenCTM.Mesh mesh, string strTargetFilePath)
        {
            try
            {
                using (FileStream outStream = new FileStream(strTargetFilePath, FileMode.Create))
                {
                    OpenCTM.CtmFileWriter wtr = new OpenCTM.CtmFileWriter(outStream, new OpenCTM.RawEncoder());
                    wtr.encode(mesh, null);
                }
            }
            catch (Exception ec)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the vertex, normal and index lists as model/mesh.ctm under the target folder,
        /// after creating the model, projectDiscription, textures and view subfolders. Throws
        /// IOException when WriteFacet reports failure.
        /// </summary>
        public static void SaveToCTM(string strTargetFolder, List<float> vertex, List<float> normals, List<int> indicates)
        {
            // Trailing forward slashes are trimmed first, then trailing backslashes, so "out/" and
            // "out\" both become "out" before subfolder paths are appended.
            strTargetFolder = strTargetFolder.TrimEnd(new char[] { '/' });
            strTargetFolder = strTargetFolder.TrimEnd(new char[] { '\\' });
            string targetDirctory = strTargetFolder + "/model/";
            //建立需要的文件夹
            Directory.CreateDirectory(targetDirctory);
            Directory.CreateDirectory(strTargetFolder + "/projectDiscription/");
            Directory.CreateDirectory(strTargetFolder + "/textures/");
            Directory.CreateDirectory(strTargetFolder + "/view/");

            // The UV attribute holds zeros, one float per vertex coordinate.
            float[] uv = new float[vertex.Count()];
            OpenCTM.AttributeData[] uvAttributes = new OpenCTM.AttributeData[1];
            uvAttributes[0] = new OpenCTM.AttributeData("uv", "test", OpenCTM.AttributeData.STANDARD_UV_PRECISION, uv);
            OpenCTM.Mesh mesh = new OpenCTM.Mesh(vertex.ToArray(), normals.ToArray(), indicates.ToArray(), uvAttributes, new OpenCTM.AttributeData[0]);
            if (mesh != null)
            {
                string strTargetFilePath = targetDirctory + "mesh.ctm";
                if (!WriteFacet(mesh, strTargetFilePath))
                    throw new IOException("Cannot write " + strTargetFilePath);
            }
        }

        /// <summary>
        /// Builds the whole dump in memory. It holds a "Vertice = n" header with one "x,y,z," line
        /// per vertex, then "Triangles = n" with one index triple per triangle, then "Normals = n,"
        /// with one normal per vertex. Numbers use the current culture, and any existing file is
        /// overwritten.
        /// </summary>
        public static void SaveMeshToTxt(OpenCTM.Mesh mesh, string strFilePath)
        {
            float[] vertixes = mesh.vertices;
            string strContent = string.Empty;

            strContent += "Vertice = ";
            strContent += mesh.getVertexCount().ToString();
            strContent += "\n";
            for (int i = 0; i < mesh.getVertexCount(); i++)
            {
                string pt = vertixes[i * 3].ToString() + "," + vertixes[i * 3 + 1].ToString() + "," + vertixes[i * 3 + 2].ToString();
                strContent += pt;
                strContent += ",\n";
            }

            strContent += "Triangles = ";
            strContent += mesh.getTriangleCount().ToString();
            strContent += "\n";
            int[] indexes = mesh.indices;
            for (int i = 0; i < mesh.getTriangleCount(); i++)
            {
                string pt = indexes[i * 3].ToString() + "," + indexes[i * 3 + 1].ToString() + "," + indexes[i * 3 + 2].ToString();
                strContent += pt;
                strContent += ",\n";
            }

            strContent += "Normals = ";
            strContent += mesh.getVertexCount().ToString();
            strContent += ",\n";
            float[] vnormal = mesh.normals;
            for (int i = 0; i < mesh.getVertexCount(); i++)
            {
                string pt = vnormal[i * 3].ToString() + "," + vnormal[i * 3 + 1].ToString() + "," + vnormal[i * 3 + 2].ToString();
                strContent += pt;
                strContent += ",\n";
            }

            StreamWriter strFile = new StreamWriter(new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite));
            strFile.Write(strContent);
            strFile.Close();
        }

        /// <summary>
        /// Reads two fixed text files: each line of the first gives one vertex from its first three
        /// comma-separated fields, and each line of the second gives one triangle. A malformed
        /// number throws from Parse.
        /// </summary>
        private static void ReadInTriangleData(double[] tempVertexes, double[] tempNormals, int[] indice)
        {
            List<double> vertixes = new List<double>();
            List<int> triangles = new List<int>();
            StreamReader file = new StreamReader(@"C:\F\MicroStation\Source\TestData\模型变形(mesh导出原始数据)\meshVetex.txt");
            StreamReader file2 = new StreamReader(@"C:\F\MicroStation\Source\TestData\模型变形(mesh导出原始数据)\meshIndice.txt");
            string strContent = file.ReadLine();
            while (strContent != null)
            {
                string[] splitStrs = strContent.Split(new char[] { ',' });
                vertixes.Add(double.Parse(splitStrs[0]));
                vertixes.Add(double.Parse(splitStrs[1]));
                vertixes.Add(double.Parse(splitStrs[2]));
                strContent = file.ReadLine();
            }

            strContent = file2.ReadLine();
            while (strContent != null)
            {
                string[] splitStrs = strContent.Split(new char[] { ',' });
                triangles.Add(int.Parse(splitStrs[0]));
                triangles.Add(int.Parse(splitStrs[1]));
                triangles.Add(int.Parse(splitStrs[2]));
                strContent = file2.ReadLine();
            }
            file.Close();
            file2.Close();

            tempVertexes = vertixes.ToArray();
            indice = triangles.ToArray();
            tempNormals = new double[tempVertexes.Length];
            for (int i = 0; i < tempNormals.Length; i++)
            {
                tempNormals[i] = 0;
            }
        }

        /// <summary>
        /// Shifts the vertices and the bounds by the old minimum, then multiplies them by scale.
        /// </summary>
        private static void DoPointOffset(double[] tempVertexes, clr_Mesh clrMesh, int scale = 100)
        {
            // For example, minPt (10, 0, 0), scale 100 and a vertex at (12, 1, 0) give a vertex at
            // (200, 100, 0), with minPt moved to the origin.
            double x = clrMesh.minPt[0];
            double y = clrMesh.minPt[1];
            double z = clrMesh.minPt[2];
            clrMesh.minPt[0] = 0.0;
            clrMesh.minPt[1] = 0.0;
            clrMesh.minPt[2] = 0.0;
            clrMesh.maxPt[0] = (clrMesh.maxPt[0] - x) * scale;
            clrMesh.maxPt[1] = (clrMesh.maxPt[1] - y) * scale;
            clrMesh.maxPt[2] = (clrMesh.maxPt[2] - z) * scale;

            for (int i = 0; i < tempVertexes.Length / 3; i++)
            {
                tempVertexes[i * 3] = (tempVertexes[i * 3] - x) * scale;
                tempVertexes[i * 3 + 1] = (tempVertexes[i * 3 + 1] - y) * scale;
                tempVertexes[i * 3 + 2] = (tempVertexes[i * 3 + 2] - z) * scale;
            }
        }

        /// <summary>
        /// Writes the vertices, then the index triples, one tab-separated line each with a trailing
        /// tab, to a fixed path.
        /// </summary>
        private static void DumpTriangleInformation(double[] tempVertexes, int[] indice)
        {
            StreamWriter file = new StreamWriter(@"C:\F\MicroStation\Source\TestData\模型变形(mesh导出原始数据)\ak.txt");
            for (int i = 0; i < tempVertexes.Length / 3; i++)
            {
                file.WriteLine(tempVertexes[i * 3].ToString() + "\t" + tempVertexes[i * 3 + 1].ToString() + "\t" + tempVertexes[i * 3 + 2].ToString() + "\t");
            }

            for (int i = 0; i < indice.Length / 3; i++)
            {
                file.WriteLine(indice[i * 3].ToString() + "\t" + indice[i * 3 + 1].ToString() + "\t" + indice[i * 3 + 2].ToString() + "\t");
            }
            file.Close();
        }

        /// <summary>
        /// Writes an ASCII STL file with one facet per index triple, each with its computed unit
        /// normal.
        /// </summary>
        public static void SaveMeshToSTL(double[] tempVertexes, double[] tempNormals, int[] indice, string fileName)
        {
            StreamWriter file = new StreamWriter(fileName);
            file.WriteLine("solid STL");
            // Only whole index triples are written, so one or two leftover indices are ignored.
            for (int i = 0; i < indice.Length / 3; i++)
            {
                double v1_1 = tempVertexes[indice[i * 3] * 3], v1_2 = tempVertexes[indice[i * 3] * 3 + 1], v1_3 = tempVertexes[indice[i * 3] * 3 + 2];
                double v2_1 = tempVertexes[indice[i * 3 + 1] * 3], v2_2 = tempVertexes[indice[i * 3 + 1] * 3 + 1], v2_3 = tempVertexes[indice[i * 3 + 1] * 3 + 2];
                double v3_1 = tempVertexes[indice[i * 3 + 2] * 3], v3_2 = tempVertexes[indice[i * 3 + 2] * 3 + 1], v3_3 = tempVertexes[indice[i * 3 + 2] * 3 + 2];
                DPoint3d pt1 = new DPoint3d(v1_1, v1_2, v1_3);
                DPoint3d pt2 = new DPoint3d(v2_1, v2_2, v2_3);
                DPoint3d pt3 = new DPoint3d(v3_1, v3_2, v3_3);
                // The facet normal is the normalised cross product of edges p1→p2 and p1→p3.
                // Counter-clockwise points (0,0,0), (1,0,0), (0,1,0) give (0,0,1).
                DVector3d vec12 = new DVector3d(pt1, pt2);
                DVector3d vec13 = new DVector3d(pt1, pt3);
                DVector3d cross = vec12.CrossProduct(vec13);
                DVector3d normal;
                double t = 0.0;
                cross.TryNormalize(out normal, out t);
                double n1 = normal.X, n2 = normal.Y, n3 = normal.Z;

                file.WriteLine("  facet normal " + string.Format("{0:F8}", n1) + " " + string.Format("{0:F8}", n2) + " " + string.Format("{0:F8}", n3));
                file.WriteLine("    outer loop");
                file.WriteLine("      vertex " + string.Format("{0:F8}", v1_1) + " " + string.Format("{0:F8}", v1_2) + " " + string.Format("{0:F8}", v1_3));
                file.WriteLine("      vertex " + string.Format("{0:F8}", v2_1) + " " + string.Format("{0:F8}", v2_2) + " " + string.Format("{0:F8}", v2_3));
                file.WriteLine("      vertex " + string.Format("{0:F8}", v3_1) + " " + string.Format("{0:F8}", v3_2) + " " + string.Format("{0:F8}", v3_3));
                file.WriteLine("    endloop");
                file.WriteLine("  endfacet");
            }
            file.WriteLine("endsolid STL");
            file.Close();
        }

        /// <summary>
        /// Float-vertex overload of the method above, with the same output format.
        /// </summary>
        private static void SaveMeshToSTL(float[] tempVertexes, double[] tempNormals, int[] indice, string fileName)
        {
            StreamWriter file = new StreamWriter(fileName);
            file.WriteLine("solid STL");
            for (int i = 0; i < indice.Length / 3; i++)
            {
                float v1_1 = tempVertexes[indice[i * 3] * 3], v1_2 = tempVertexes[indice[i * 3] * 3 + 1], v1_3 = tempVertexes[indice[i * 3] * 3 + 2];
                float v2_1 = tempVertexes[indice[i * 3 + 1] * 3], v2_2 = tempVertexes[indice[i * 3 + 1] * 3 + 1], v2_3 = tempVertexes[indice[i * 3 + 1] * 3 + 2];
                float v3_1 = tempVertexes[indice[i * 3 + 2] * 3], v3_2 = tempVertexes[indice[i * 3 + 2] * 3 + 1], v3_3 = tempVertexes[indice[i * 3 + 2] * 3 + 2];
                // The float coordinates are widened to double only for the normal. The vertex
                // lines print the float values themselves.
                DPoint3d pt1 = new DPoint3d((double)v1_1, (double)v1_2, (double)v1_3);
                DPoint3d pt2 = new DPoint3d((double)v2_1, (double)v2_2, (double)v2_3);
                DPoint3d pt3 = new DPoint3d((double)v3_1, (double)v3_2, (double)v3_3);
                DVector3d vec12 = new DVector3d(pt1, pt2);
                DVector3d vec13 = new DVector3d(pt1, pt3);
                DVector3d cross = vec12.CrossProduct(vec13);
                DVector3d normal;
                double t = 0.0;
                cross.TryNormalize(out normal, out t);
                double n1 = normal.X, n2 = normal.Y, n3 = normal.Z;

                file.WriteLine("  facet normal " + string.Format("{0:F8}", n1) + " " + string.Format("{0:F8}", n2) + " " + string.Format("{0:F8}", n3));
                file.WriteLine("    outer loop");
                file.WriteLine("      vertex " + string.Format("{0:F8}", v1_1) + " " + string.Format("{0:F8}", v1_2) + " " + string.Format("{0:F8}", v1_3));
                file.WriteLine("      vertex " + string.Format("{0:F8}", v2_1) + " " + string.Format("{0:F8}", v2_2) + " " + string.Format("{0:F8}", v2_3));
                file.WriteLine("      vertex " + string.Format("{0:F8}", v3_1) + " " + string.Format("{0:F8}", v3_2) + " " + string.Format("{0:F8}", v3_3));
                file.WriteLine("    endloop");
                file.WriteLine("  endfacet");
            }
            file.WriteLine("endsolid STL");
            file.Close();
        }
    }
}
