using System.Runtime.InteropServices;

// The file reader's own native classes, with the sizes the module allocates and frees them with.
[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct DGNAttachment { }
[StructLayout(LayoutKind.Sequential, Size = 224)] internal struct DGNCellInstance { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct DGNFile { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct DGNFileReader { }
[StructLayout(LayoutKind.Sequential, Size = 144)] internal struct DGNModel { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct DGNSharedCellDefinition { }
internal struct ElementGraphicsProcessor { }
internal struct GraphicCurve { }
[StructLayout(LayoutKind.Sequential, Size = 360)] internal struct GraphicMesh { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct MeshParents { }
