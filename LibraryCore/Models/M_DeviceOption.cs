namespace LibraryCore.Models
{
    /// <summary>
    /// One choice of an option list: the code written in the part number and the text shown for it.
    /// </summary>
    public class M_DeviceOption
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public bool IsEnabled { get; set; }

        public M_DeviceOption() : this("", "")
        {
        }

        public M_DeviceOption(string key, string value)
        {
            Key = key;
            Value = value;
            // An option is offered until filtering turns it off.
            IsEnabled = true;
        }

        public bool IsEqual(M_DeviceOption option)
        {
            return option != null && Key == option.Key && Value == option.Value;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Key);
        }
    }
}
