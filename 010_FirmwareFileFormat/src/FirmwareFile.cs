using System;
using System.Xml.Serialization;
using System.IO;

namespace FirmwareFileFormat
{
    /// <summary>
    /// Файл прошивки.
    /// </summary>
    [Serializable()]
    public class BaseFWFile
    {
        // Расширение
        public const string FileFormat = ".sifw";
        
        // Версия железа
        public string VersionHW { get; set; }

        // Версия ядра
        public double VersionMCU { get; set; }

        // Формат файла
        public FileVersion FileVersion { get; set; }

        // Признак необходимости обновления ядра
        public bool NeedUpdateMCU { get; set; }

        // Прошивка ядра
        public string FirmwareMCU { get; set; }
    }

    [Serializable()]
    public class TM_version_1 : BaseFWFile
    {
        // Обновление до совместимой версии
        public bool CriticalUpdate { get; set; }
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor.
        /// </summary>
        public TM_version_1()
        {
            // FileVersion is set in the constructor, and XmlSerializer then overwrites it with
            // whatever the file contains, so the returned value may differ from the class default.
            FileVersion = FileVersion.TM_1;
        }
    }

    [Serializable()]
    public class FirmwareFile : BaseFWFile
    {
        // Версия расчётного ядра
        public double VersionFPGA { get; set; }

        // Прошивка расчётного ядра
        public string FirmwareFPGA { get; set; }

        // Признак необходимости обновления расчётного ядра
        public bool NeedUpdateFPGA { get; set; }

        /// <summary>
        /// Serialised like the other public properties; renaming it changes the XML element name
        /// and breaks existing files.
        /// </summary>
        public bool NeedCalibdateCurrent { get; set; }

        public FirmwareFile()
        {
            FileVersion = FileVersion.FirmwareFile;
        }
    }

    [Serializable()]
    public class TMC_version_2 : FirmwareFile
    {
        // Обновление до совместимой версии
        public bool CriticalUpdate { get; set; }
        public TMC_version_2()
        {
            FileVersion = FileVersion.TMC_2;
        }
    }

    /// <summary>
    /// Формат файла.
    /// </summary>
    public enum FileVersion : int
    {
        /// <summary>
        /// Numeric values are fixed; renumbering changes how existing files and callers map
        /// versions.
        /// </summary>
        FirmwareFile = 0,
        TMC_2 = 1,
        TM_1 = 2
    }

    /// <summary>
    /// Класс для десериализации файла прошивки <see cref="BaseFWFile"/>.
    /// </summary>
    public class Deserializer
    {
        /// <summary>
        /// Десериализация файла прошивки.
        /// </summary>
        /// <param name="filename">Имя файла, который будет десериализован</param>
        /// <param name="tmc_mcu_path">Путь, куда будет помещена прошивка ядра. Для файла формата <see cref="TM_version_1"/> будет игнорирован.</param>
        /// <param name="tmc_fpga_path">Путь, куда будет помещена прошивка плис. Для файла формата <see cref="TM_version_1"/> будет игнорирован.</param>
        /// <param name="tm_mcu_path">Путь, куда будет помещена прошивка ядра. Для файла формата <see cref="FirmwareFile"/> или <see cref="TMC_version_2"/> будет игнорирован.</param>
        /// <param name="createTemporaryFiles">Создавать временные файлы с прошивкой или нет</param>
        /// <returns>Объект <see cref="BaseFWFile"/> или null, если формат не распознан</returns>
        public static BaseFWFile Deserialize(string filename, string tmc_mcu_path, string tmc_fpga_path, string tm_mcu_path, bool createTemporaryFiles)
        {
            BaseFWFile bsf = null;
            System.Xml.Serialization.XmlSerializer xs;
            // Новый формат
            try
            {
                // XmlSerializer matches on the root element name, which defaults to the class
                // name, so each attempt only accepts a file whose root is FirmwareFile,
                // TMC_version_2 or TM_version_1; a mismatch throws and falls through to the next
                // layout.
                xs = new System.Xml.Serialization.XmlSerializer(new FirmwareFile().GetType());
                using (System.IO.StreamReader tr = new System.IO.StreamReader(filename))
                {
                    bsf = (FirmwareFile)xs.Deserialize(tr);
                }

                // Both writers are opened before either is written, so a bad fpga path leaves an
                // empty or truncated mcu file behind.
                if (createTemporaryFiles)
                    using (StreamWriter sw_1 = new StreamWriter(tmc_mcu_path))
                    using (StreamWriter sw_2 = new StreamWriter(tmc_fpga_path))
                    {
                        sw_1.Write(((FirmwareFile)bsf).FirmwareMCU);
                        sw_2.Write(((FirmwareFile)bsf).FirmwareFPGA);
                    }

                // Only a file this layout cannot read makes the next layout be tried; a failure
                // writing the output files of a file it has read goes to the caller.
                return (FirmwareFile)bsf;
            }
            catch (Exception) when (bsf == null) { }
            // Прошивка класса TMC версии 2
            try
            {
                xs = new System.Xml.Serialization.XmlSerializer(new TMC_version_2().GetType());
                using (System.IO.StreamReader tr = new System.IO.StreamReader(filename))
                {
                    bsf = (TMC_version_2)xs.Deserialize(tr);
                }

                if (createTemporaryFiles)
                    using (StreamWriter sw_1 = new StreamWriter(tmc_mcu_path))
                    using (StreamWriter sw_2 = new StreamWriter(tmc_fpga_path))
                    {
                        // The cast to FirmwareFile is valid because TMC_version_2 derives from it.
                        sw_1.Write(((FirmwareFile)bsf).FirmwareMCU);
                        sw_2.Write(((FirmwareFile)bsf).FirmwareFPGA);
                    }

                return (TMC_version_2)bsf;
            }
            catch (Exception) when (bsf == null) { }
            // Прошивка класса ТМ
            try
            {
                xs = new System.Xml.Serialization.XmlSerializer(new TM_version_1().GetType());
                using (System.IO.StreamReader tr = new System.IO.StreamReader(filename))
                {
                    bsf = (TM_version_1)xs.Deserialize(tr);
                }

                // Only the mcu path is used here; the TM layout carries no FPGA firmware.
                if (createTemporaryFiles)
                    using (StreamWriter sw = new StreamWriter(tm_mcu_path))
                    {
                        sw.Write(bsf.FirmwareMCU);
                    }

                return (TM_version_1)bsf;
            }
            catch (Exception) when (bsf == null) { }

            // Reached only when no layout could read the file; callers must handle null.
            return null;
        }
    }
}
