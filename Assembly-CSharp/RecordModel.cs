/// <summary>
/// Paging state: current page, total count, page size defaulting to 20, and untyped data.
/// </summary>
public class RecordModel
{
    public int Page;
    public int TotalCount;
    public int Count = 20;
    public object Data;
}
