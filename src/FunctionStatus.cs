/// <summary>
/// State of a function's notice.
/// </summary>
public enum FunctionStatus
{
    Normal = 0,
    New = 1,
}
