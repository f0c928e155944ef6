// Stand-in for a Draco mesh encoder: nothing served here encodes Draco (and the paid library the
// export's ToMeshStr_Aspose is named after is not used). This is NOT Draco compression and a
// Draco decoder cannot read its output: it writes a plain container tagged "DRACO" that holds the
// mesh data as it is.
using System.IO;
using System.Text;

namespace Draco
{
    public static class DracoEncoder
    {
        /// <summary>
        /// Little-endian: "DRACO", the number of position, index, uv and normal values (int32
        /// each), then the positions (float32), triangle indices (int32), uvs and normals (float32).
        /// </summary>
        public static byte[] Encode(float[] positions, int[] indices, float[] uvs, float[] normals)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Encoding.ASCII.GetBytes("DRACO"));
            writer.Write(positions.Length);
            writer.Write(indices.Length);
            writer.Write(uvs.Length);
            writer.Write(normals.Length);
            foreach (float value in positions)
                writer.Write(value);
            foreach (int value in indices)
                writer.Write(value);
            foreach (float value in uvs)
                writer.Write(value);
            foreach (float value in normals)
                writer.Write(value);
            writer.Flush();
            return stream.ToArray();
        }
    }
}
