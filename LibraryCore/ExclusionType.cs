namespace LibraryCore
{
    public enum ExclusionType
    {
        Normal,
        Allowed
    }

    public class ExclusionTypeConverter
    {
        /// <summary>
        /// 1 allows exclusions; every other value is Normal.
        /// </summary>
        public static ExclusionType FromIntToExclusionType(int isAllow)
        {
            return isAllow == 1 ? ExclusionType.Allowed : ExclusionType.Normal;
        }
    }
}
