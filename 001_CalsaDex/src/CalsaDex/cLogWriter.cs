using System.Data;
using System.IO;
using System.Xml.Linq;

namespace CalsaDex
{
    /// <summary>
    /// Writes the data export: one XML file at LogFilePath\LogFileName holding an item element per
    /// exported item, each with its heading and tables. The column captions are kept for callers.
    /// </summary>
    public class cLogWriter
    {
        public string LogFilePath, LogFileName, GCC_Credit_Card_Number, GCC_Credit_Card_Owner, GCC_Expiration_Date, GC_location, GC_password, GC_username,
            FS_Location, FS_Type, FS_Value, OL_AttachmentFile, OL_Folder, OL_ProfileName, OL_ReceivedDate, OL_Receiver, OL_Sender, OL_Subject, OL_Type, OL_Value,
            REG_RegistryKey, REG_Type, REG_Value, REG_ValueName;

        private string FileName => Path.Combine(LogFilePath, LogFileName);

        public bool WriteXMLHeader()
        {
            File.WriteAllText(FileName, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Export>\r\n");
            return true;
        }

        public bool WriteXMLFooter()
        {
            File.AppendAllText(FileName, "</Export>\r\n");
            return true;
        }

        public bool CreateLogXmlFile(string sHeading, DataSet dsItem, string sTitle, string sProfileCaption, string sValueCaption, string sFooter)
        {
            dsItem.DataSetName = "Tables";
            File.AppendAllText(FileName, new XElement("Item", new XAttribute("Heading", sHeading.Trim()), XElement.Parse(dsItem.GetXml())) + "\r\n");
            return true;
        }
    }
}
