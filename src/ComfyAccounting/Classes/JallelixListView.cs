namespace ComfyAccounting.Classes
{
    /// <summary>
    /// ListViewTools holds one of these but calls no member of it.
    /// </summary>
    class JallelixListView
    {
    }
}
