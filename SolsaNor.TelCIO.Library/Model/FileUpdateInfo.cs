/*
 * One file entry of an update list: its name, hash text and target folder.
 */
namespace SolsaNor.TelCIO.Library.Model
{
    public class FileUpdateInfo
    {
        public string Name { get; set; }

        public string HashCode { get; set; }

        public string Folder { get; set; }
    }
}
