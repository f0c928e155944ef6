/*
 * Data records for exporting elements and their geometry. An ECInstanceInfor links an element id
 * and its properties to mesh ids, block ids and combined mesh groups. Each MeshInfor carries one
 * mesh's geometry, transform strings and a MaterialInfor. Meshes are grouped in CombinedMeshes
 * under a material hash, which MaterialInfor computes from its own fields. ECInstanceUtil adds a
 * single property-category lookup.
 */
using Bentley.ECObjects.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BIMTranslator
{
    public class MaterialInfor
    {
        public string color = string.Empty;
        public string textureImage = string.Empty;
        public string textureFullPath = string.Empty;
        public double transparency;
        public double textureAngle;
        public double  textureUScale;
        public double  textureVScale;
        public double textureUVScale;

        /// <summary>
        /// Equality is the negation of the != operator, so both compare the same fields. The
        /// texture scales, angle, extra scales and matHash play no part.
        /// </summary>
        public static bool operator ==(MaterialInfor mat1, MaterialInfor mat2)
        {
            return !(mat1 != mat2);
        }

        /// <summary>
        /// Two materials count as equal when colour, texture path and image match exactly and
        /// transparency differs by at most 0.0001. For example, 0.5 and 0.50005 match.
        /// </summary>
        public static bool operator !=(MaterialInfor mat1, MaterialInfor mat2)
        {
            if(mat1.color == mat2.color
                && mat1.textureFullPath == mat2.textureFullPath
                && mat1.textureImage == mat2.textureImage
                && Math.Abs(mat1.transparency - mat2.transparency) <= 0.0001)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Divisors that ComputeFacet applies to the texture scales. The default of 1.0 leaves a
        /// scale unchanged.
        /// </summary>
        public double extraScaleU = 1.0;
        public double extraScaleV = 1.0;
        /// <summary>
        /// Holds the result of GetMD5HashString and serves as the material key when materials are
        /// collected per mesh.
        /// </summary>
        public string matHash = string.Empty;

        /// <summary>
        /// Concatenates colour, transparency and the U and V texture scales (each with three
        /// decimals), then the image and path. Returns the MD5 of those UTF-8 bytes as 32 lowercase
        /// hex digits. Because of the rounding, transparencies 0.5 and 0.5004 hash alike. The
        /// angle, combined UV scale and extra scales are not hashed.
        /// </summary>
        public string GetMD5HashString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(color);
            sb.Append(transparency.ToString("0.000"));

            sb.Append(textureUScale.ToString("0.000"));
            sb.Append(textureVScale.ToString("0.000"));
            sb.Append(textureImage);
            sb.Append(textureFullPath);

            System.Security.Cryptography.MD5 m = System.Security.Cryptography.MD5.Create();
            Encoding encoding = Encoding.UTF8;
            StringBuilder sb2 = new StringBuilder();

            byte[] result = m.ComputeHash(encoding.GetBytes(sb.ToString()));
            for (int i = 0; i < result.Length; i++)
            {
                sb2.Append(result[i].ToString("x2"));
            }
            return sb2.ToString();
        }
    }

    public class MeshInfor
    {
        public OpenCTM.Mesh mesh;
        /// <summary>
        /// Each entry is a 16-value comma-separated matrix string built by ComputeFacet, one per
        /// instance transform.
        /// </summary>
        public List<string> transforms = new List<string>();
        public double[] minPt = new double[3];
        public double[] maxPt = new double[3];
        /// <summary>
        /// Maps each transform key to the ids of the elements that use it.
        /// </summary>
        public Dictionary<int, List<long>> transform2ElementID = new Dictionary<int, List<long>>();
        public MaterialInfor material = new MaterialInfor();

        /// <summary>
        /// Indices point into vertices and normals in x,y,z triples. After a per-face split they
        /// are local to this face.
        /// </summary>
        public int[] indices;
        public double[] normals;
        public double[] vertices;
        public double[] uvVertices;         // uv
        public int[] uvIndices;
        public int faceIndex;
        public int faceCount;
        public ulong identifiedMeshId;  //单纯的mesh，会有相当数量的identified
        public ulong meshId;            //单纯的mesh，只有自己的元素得到自己，传出来的mesh列表是一一对应的
        public List<long> consumeInstancesID = new List<long>();
        public long meshIndex = -1;
    }

    public class CombinedMeshes
    {
        public string matHash = string.Empty;
        public List<MeshInfor> meshes = new List<MeshInfor>();
        public List<string> transforms = new List<string>();
        public List<long> meshIndexes = new List<long>();

        public string combinedBlockId = string.Empty;
    }

    public class InstancProperty
    {
        public string Name;
        public string Type;
        public string Value;
        public string DisplayLabel;
        public string Description;
        public string Category;
    }

    public class ECInstanceInfor
    {
        public long elementId;
        public string name = string.Empty;
        public string className = string.Empty;
        public List<InstancProperty> properties = new List<InstancProperty>();
        /// <summary>
        /// The keys are used by GetInstanceMeshBlockIds as positions in a block id list.
        /// </summary>
        public Dictionary<long, List<string>> meshIdAndTransforms = new Dictionary<long, List<string>>();
        public List<string> blockIds = new List<string>();
        public List<CombinedMeshes> combinedMeshes = new List<CombinedMeshes>();
    }
    
    class ECInstanceUtil
    {
        /// <summary>
        /// Passes the property and its class to the property pane's category lookup. It discards
        /// the category name, precedence and read-only outputs and returns the string result.
        /// </summary>
        public static string GetPropertyInformation(IECProperty property)
        {
            string dummyCategoryName;
            int dummyPrecedence;
            bool dummySuppliedReadOnly;
            return Bentley.ECObjects.UI.ECPropertyPane.GetCategoryInformation(out dummyCategoryName, out dummyPrecedence, out dummySuppliedReadOnly, property, property.ClassDefinition);
        }
    }
}
