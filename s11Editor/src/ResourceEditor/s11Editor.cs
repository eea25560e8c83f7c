/*
 * Declares the resource editor's progress callback type and the resource type codes, with NONE as
 * zero.
 */
namespace s11Editor.ResourceEditor
{
    public delegate void ProgressPerform(int value, int max);

    public enum ResourceType
    {
        NONE = 0,
        WFTX,
        KSEF,
        FCVD,
        NUNO,
        PAC,
        WKMD,
        TOD,
        LINK,
        KOVS,
        GCOL,
        SHEX,
        SEFF,
        K3ST,
        DIST,
        SENV,
        OBJS
    }
}
