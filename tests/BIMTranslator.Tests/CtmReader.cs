// Test helper: reads an OpenCTM file written with the RAW method, following the format
// specification, so the tests can check what the writer put in it.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BIMTranslator.Tests
{
    class CtmReader
    {
        public class Map
        {
            public string Name;
            public string FileName;
            public float[] Values;
        }

        public int Version;
        public string Method;
        public int VertexCount;
        public int TriangleCount;
        public int Flags;
        public string Comment;
        public int[] Indices;
        public float[] Vertices;
        public float[] Normals;
        public List<Map> UvMaps = new List<Map>();
        public List<Map> Attributes = new List<Map>();
        public bool AtEnd;

        public CtmReader(string path)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                Expect(r, "OCTM");
                Version = r.ReadInt32();
                Method = Encoding.ASCII.GetString(r.ReadBytes(4));
                VertexCount = r.ReadInt32();
                TriangleCount = r.ReadInt32();
                int uvMapCount = r.ReadInt32();
                int attributeCount = r.ReadInt32();
                Flags = r.ReadInt32();
                Comment = ReadString(r);

                Expect(r, "INDX");
                Indices = new int[TriangleCount * 3];
                for (int i = 0; i < Indices.Length; i++)
                {
                    Indices[i] = r.ReadInt32();
                }
                Expect(r, "VERT");
                Vertices = ReadFloats(r, VertexCount * 3);
                if ((Flags & 1) != 0)
                {
                    Expect(r, "NORM");
                    Normals = ReadFloats(r, VertexCount * 3);
                }
                for (int i = 0; i < uvMapCount; i++)
                {
                    Expect(r, "TEXC");
                    UvMaps.Add(new Map { Name = ReadString(r), FileName = ReadString(r), Values = ReadFloats(r, VertexCount * 2) });
                }
                for (int i = 0; i < attributeCount; i++)
                {
                    Expect(r, "ATTR");
                    Attributes.Add(new Map { Name = ReadString(r), Values = ReadFloats(r, VertexCount * 4) });
                }
                AtEnd = r.BaseStream.Position == r.BaseStream.Length;
            }
        }

        static void Expect(BinaryReader r, string tag)
        {
            string read = Encoding.ASCII.GetString(r.ReadBytes(4));
            if (read != tag)
            {
                throw new InvalidDataException("expected " + tag + ", read " + read);
            }
        }

        static string ReadString(BinaryReader r)
        {
            return Encoding.UTF8.GetString(r.ReadBytes(r.ReadInt32()));
        }

        static float[] ReadFloats(BinaryReader r, int count)
        {
            float[] values = new float[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = r.ReadSingle();
            }
            return values;
        }
    }
}
