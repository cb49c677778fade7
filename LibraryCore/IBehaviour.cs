namespace LibraryCore
{
    /// <summary>
    /// What a host asks of a family's content: read a part number, reset it and re-enable its options.
    /// </summary>
    public interface IBehaviour
    {
        void Parse(string partnumber);
        void Clear();
        void Refresh();
    }
}
