namespace HWA
{
    /// <summary>
    /// Whether a problem set is for practice or is an assignment to be submitted.
    /// </summary>
    public enum ProgramMode
    {
        Practice,
        Assignment
    }
}
