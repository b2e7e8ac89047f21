namespace ElmeLix.Common
{
    /// <summary>
    /// Whether a details form adds a new record or edits the selected one.
    /// </summary>
    public enum FormMode
    {
        Add,
        Edit
    }
}
