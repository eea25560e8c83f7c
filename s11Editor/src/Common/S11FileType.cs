namespace s11Editor.Common
{
    /// <summary>
    /// The kinds of file the editors tell apart by their signature.
    /// </summary>
    public enum S11FileType
    {
        NONE = 0,
        FACE
    }
}
