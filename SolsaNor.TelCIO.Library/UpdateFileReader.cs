/*
 * Loads an update-description XML file and turns each /Update/Files/File element into a
 * FileUpdateInfo.
 */
namespace SolsaNor.TelCIO.Library
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using SolsaNor.TelCIO.Library.Model;

    public class UpdateFileReader : BaseClass
    {
        private XmlDocument document;

        public UpdateFileReader(string configPath)
        {
            document = new XmlDocument();
            // With no resolver, external resources referenced by the document are not fetched
            // during Load.
            document.XmlResolver = null;
            document.Load(configPath);
        }


        /// <summary>
        /// Each File element needs Name, HashCode and MapDirectory children; a missing one leaves a
        /// null node, and reading its InnerText throws. A root other than Update gives an empty
        /// list.
        /// </summary>
        public List<FileUpdateInfo> GetFileUpdateInfos()
        {
            var infos = new List<FileUpdateInfo>();

            var nodeList = document.DocumentElement.SelectNodes("/Update/Files/File");

            foreach (XmlNode node in nodeList)
            {
                var childNameNode = node.SelectSingleNode("Name");
                var childHashCodeNode = node.SelectSingleNode("HashCode");
                var childMapDirectoryNode = node.SelectSingleNode("MapDirectory");

                var fileInfo = new FileUpdateInfo
                {
                    HashCode = childHashCodeNode.InnerText,
                    Name = childNameNode.InnerText,
                    Folder = childMapDirectoryNode.InnerText
                };

                infos.Add(fileInfo);
            }

            return infos;

        }

    }
}
