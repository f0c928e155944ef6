// Replacement for the OpenCTM library's writer and RAW encoder (outside code): writes an OpenCTM
// file of format version 5, little-endian, following the format specification.
using System.IO;
using System.Text;

namespace OpenCTM
{
    public class CtmFileWriter
    {
        private readonly BinaryWriter writer;
        private readonly RawEncoder encoder;

        /// <summary>
        /// The stream stays open; the caller closes it.
        /// </summary>
        public CtmFileWriter(Stream output, RawEncoder encoder)
        {
            writer = new BinaryWriter(output, Encoding.UTF8, true);
            this.encoder = encoder;
        }

        /// <summary>
        /// Writes the file header (a null comment is written as an empty string), then the
        /// encoder's body.
        /// </summary>
        public void encode(Mesh mesh, string comment)
        {
            WriteTag(writer, "OCTM");
            writer.Write(5);
            WriteTag(writer, RawEncoder.Method);
            writer.Write(mesh.getVertexCount());
            writer.Write(mesh.getTriangleCount());
            writer.Write(mesh.texcoordinates.Length);
            writer.Write(mesh.attributes.Length);
            writer.Write(mesh.normals != null ? 1 : 0);
            WriteString(writer, comment ?? string.Empty);
            encoder.encode(mesh, writer);
            writer.Flush();
        }

        internal static void WriteTag(BinaryWriter writer, string tag)
        {
            writer.Write(Encoding.ASCII.GetBytes(tag));
        }

        /// <summary>
        /// A string is its byte length (int32) followed by its UTF-8 bytes, with no terminator.
        /// </summary>
        internal static void WriteString(BinaryWriter writer, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            writer.Write(bytes.Length);
            writer.Write(bytes);
        }
    }

    public class RawEncoder
    {
        internal const string Method = "RAW\0";

        /// <summary>
        /// The RAW body: indices, vertices, normals when present, then each UV map (name, file
        /// name, two floats per vertex) and each attribute map (name, four floats per vertex).
        /// Each map writes exactly that many values from the front of its array.
        /// </summary>
        internal void encode(Mesh mesh, BinaryWriter writer)
        {
            int vertexCount = mesh.getVertexCount();

            CtmFileWriter.WriteTag(writer, "INDX");
            WriteInts(writer, mesh.indices, mesh.getTriangleCount() * 3);
            CtmFileWriter.WriteTag(writer, "VERT");
            WriteFloats(writer, mesh.vertices, vertexCount * 3);
            if (mesh.normals != null)
            {
                CtmFileWriter.WriteTag(writer, "NORM");
                WriteFloats(writer, mesh.normals, vertexCount * 3);
            }
            foreach (AttributeData uvMap in mesh.texcoordinates)
            {
                CtmFileWriter.WriteTag(writer, "TEXC");
                CtmFileWriter.WriteString(writer, uvMap.name);
                CtmFileWriter.WriteString(writer, uvMap.materialName);
                WriteFloats(writer, uvMap.values, vertexCount * 2);
            }
            foreach (AttributeData attribute in mesh.attributes)
            {
                CtmFileWriter.WriteTag(writer, "ATTR");
                CtmFileWriter.WriteString(writer, attribute.name);
                WriteFloats(writer, attribute.values, vertexCount * 4);
            }
        }

        private static void WriteInts(BinaryWriter writer, int[] values, int count)
        {
            for (int i = 0; i < count; i++)
            {
                writer.Write(values[i]);
            }
        }

        private static void WriteFloats(BinaryWriter writer, float[] values, int count)
        {
            for (int i = 0; i < count; i++)
            {
                writer.Write(values[i]);
            }
        }
    }
}
