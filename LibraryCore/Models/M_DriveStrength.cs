/*
 * One DriveStrength row, as GetDriveStrengths copies its Key and Value.
 */
namespace LibraryCore.Models
{
    public class M_DriveStrength
    {
        public string Key;
        public string Value;
    }
}
