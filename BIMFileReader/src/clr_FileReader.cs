namespace BIMFileReader
{
    /// <summary>
    /// The managed face of the file reader: it owns one native DGNFileReader, made through the
    /// reader's module and deleted through it when the wrapper is collected.
    /// </summary>
    public unsafe class clr_FileReader
    {
        private DGNFileReader* nativeReader;

        public void Initialize()
        {
            if (nativeReader != null)
                return;
            nativeReader = (DGNFileReader*)Module1.Allocate(1UL, (ulong)sizeof(DGNFileReader), true);
            byte* bytes = (byte*)nativeReader;
            for (int i = 0; i < sizeof(DGNFileReader); i++)
                bytes[i] = 0;
        }

        ~clr_FileReader()
        {
            if (nativeReader != null)
                Module1.DeleteFileReader(nativeReader, 1U);
        }
    }
}
