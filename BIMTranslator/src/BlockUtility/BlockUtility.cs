using System;
using System.Collections.Generic;
using System.IO;

namespace BlockUtility
{
    /// <summary>
    /// A block's mesh as the text of its Block row: the encoded mesh in Base64.
    /// </summary>
    public class BlockUtility
    {
        /// <summary>
        /// OpenCTM (RAW) with one UV map.
        /// </summary>
        public static string ToMeshStr(float[] vertices, int[] indices, float[] uvs, float[] normals)
        {
            OpenCTM.AttributeData[] uvMaps = new OpenCTM.AttributeData[] { new OpenCTM.AttributeData("uv", string.Empty, OpenCTM.AttributeData.STANDARD_UV_PRECISION, uvs) };
            OpenCTM.Mesh mesh = new OpenCTM.Mesh(vertices, normals, indices, uvMaps, new OpenCTM.AttributeData[0]);
            MemoryStream stream = new MemoryStream();
            new OpenCTM.CtmFileWriter(stream, new OpenCTM.RawEncoder()).encode(mesh, null);
            return Convert.ToBase64String(stream.ToArray());
        }

        /// <summary>
        /// Draco, through the stand-in encoder (stubs/Draco). Each dictionary holds the mesh's
        /// parts by key; the parts are joined in the order of the position keys, each part's
        /// triangles indexing its own vertices.
        /// </summary>
        public static string ToMeshStr_Aspose(Dictionary<int, float[]> positions, Dictionary<int, List<List<int>>> triangles, Dictionary<int, float[]> uvs, Dictionary<int, float[]> normals)
        {
            List<float> allPositions = new List<float>();
            List<int> allIndices = new List<int>();
            List<float> allUvs = new List<float>();
            List<float> allNormals = new List<float>();
            foreach (int key in positions.Keys)
            {
                int indexBias = allPositions.Count / 3;
                foreach (List<int> triangle in triangles[key])
                {
                    foreach (int index in triangle)
                        allIndices.Add(index + indexBias);
                }
                allPositions.AddRange(positions[key]);
                allUvs.AddRange(uvs[key]);
                allNormals.AddRange(normals[key]);
            }
            return Convert.ToBase64String(Draco.DracoEncoder.Encode(allPositions.ToArray(), allIndices.ToArray(), allUvs.ToArray(), allNormals.ToArray()));
        }
    }
}
