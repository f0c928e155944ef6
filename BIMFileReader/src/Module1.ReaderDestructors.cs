/// <summary>
/// Destructors of the file reader's own native classes. Only what the module shows of them is
/// released: the file's name (a wide string at its start) and the attachment's transform; the
/// others hold nothing that needs releasing.
/// </summary>
internal unsafe partial class Module1
{
    internal static void Destruct(DGNFile* self)
    {
        TidyWideString((WideString*)self);
    }

    internal static void Destruct(DGNAttachment* self)
    {
        ReleaseAttachment(self);
    }

    internal static void Destruct(DGNModel* self)
    {
    }

    internal static void Destruct(DGNCellInstance* self)
    {
    }

    internal static void Destruct(DGNSharedCellDefinition* self)
    {
    }

    internal static void Destruct(GraphicMesh* self)
    {
    }

    internal static void Destruct(DGNFileReader* self)
    {
    }
}
