/// <summary>
/// Destructors of the file reader's own native classes. Only what the module shows of them is
/// released: the file's name (a wide string at its start) and the attachment's transform; the
/// others hold nothing that needs releasing.
/// </summary>
internal unsafe partial class Module1
{
    internal static void gfm(DGNFile* self)
    {
        TidyWideString((WideString*)self);
    }

    internal static void gaf(DGNAttachment* self)
    {
        ReleaseAttachment(self);
    }

    internal static void gfn(DGNModel* self)
    {
    }

    internal static void gar(DGNCellInstance* self)
    {
    }

    internal static void gao(DGNSharedCellDefinition* self)
    {
    }

    internal static void ggf(GraphicMesh* self)
    {
    }

    internal static void gsp(DGNFileReader* self)
    {
    }
}
