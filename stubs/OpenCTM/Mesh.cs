// Replacement for the OpenCTM library (outside code; no registry serves one for .NET): the mesh
// the add-in hands to the CTM writer, and the UV and attribute maps it carries.
namespace OpenCTM
{
    public class Mesh
    {
        public float[] vertices;
        public float[] normals;
        public int[] indices;
        public AttributeData[] texcoordinates;
        public AttributeData[] attributes;

        /// <summary>
        /// Three floats per vertex and per normal, three indices per triangle; null normals means
        /// the mesh has none.
        /// </summary>
        public Mesh(float[] vertices, float[] normals, int[] indices, AttributeData[] texcoordinates, AttributeData[] attributes)
        {
            this.vertices = vertices;
            this.normals = normals;
            this.indices = indices;
            this.texcoordinates = texcoordinates;
            this.attributes = attributes;
        }

        public int getVertexCount()
        {
            return vertices.Length / 3;
        }

        public int getTriangleCount()
        {
            return indices.Length / 3;
        }
    }

    public class AttributeData
    {
        /// <summary>
        /// The format's default UV precision (1/4096); only the MG2 method stores it, RAW does not.
        /// </summary>
        public const float STANDARD_UV_PRECISION = 1.0f / 4096.0f;

        public string name;
        public string materialName;
        public float precision;
        public float[] values;

        public AttributeData(string name, string materialName, float precision, float[] values)
        {
            this.name = name;
            this.materialName = materialName;
            this.precision = precision;
            this.values = values;
        }
    }
}
