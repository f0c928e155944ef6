/*
 * Keeps one lazily created and initialised file reader, shared by all callers until it is cleared.
 */
using BIMFileReader;

namespace BIMTranslator
{
    public class clrWrapperMgr
    {
        static clr_FileReader fileReaderWrapper;

        /// <summary>
        /// Initialize runs only when a new reader is created. After ClrWrapperDestroy clears the
        /// reference, the next call builds and initialises a fresh one.
        /// </summary>
        public static clr_FileReader GetClrWrapper()
        {
            if (fileReaderWrapper == null)
            {
                fileReaderWrapper = new clr_FileReader();
                fileReaderWrapper.Initialize();
            }

            return fileReaderWrapper;
        }

        public static void ClrWrapperDestroy()
        {
            fileReaderWrapper = null;
        }
    }
}
