using System.Xml.Serialization;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Root of a firmware upgrade manifest file, read by XMLHandler.GetManifestInformation after
    /// the file has been checked against the embedded FirmwareUpgrade/Manifest.xsd.
    /// </summary>
    [XmlRoot("Manifest")]
    public class Manifest
    {
    }

    /// <summary>
    /// How reading a manifest file ended.
    /// </summary>
    public enum ManifestFileOperationResult
    {
        Success,
        FileNotFound,
        ErrorInManifestFormat
    }
}
