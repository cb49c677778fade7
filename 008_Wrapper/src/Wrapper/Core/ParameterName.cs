/*
 * Keys the dictionary returned by ParseWorker.ParsePartnumber. Its eighteen members have distinct
 * explicit values from 0 to 17, declared out of numeric order.
 */
namespace Wrapper.Core
{
   public enum ParameterName
   {
      Frequency = 10,
      SupplyVoltage = 8,
      FrequencyStability = 7,
      TemperatureRange = 2,
      DriveStrength = 17,
      SignallingType = 16,
      DeviceAddress = 15,
      SpreadOption = 14,
      Swing = 13,
      Packaging = 12,
      VCMO = 11,
      FeaturePin = 9,
      PackageSize = 6,
      Divider3 = 5,
      Divider2 = 4,
      Divider = 3,
      RevisionLetter = 1,
      PartFamily = 0
   }
}
