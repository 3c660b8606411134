/*
 * A lazily created single instance holding one edit flag. The subscription tab's handlers set it
 * true, and the tray's configuration menu resets it to false.
 */
namespace SolsaNor.TelCIO.Config
{
    public class GlobalLock
    {
        private static GlobalLock instance;

        private bool IsLock;

        private GlobalLock()
        {
        }

        public static GlobalLock GetInstance()
        {
            if (instance == null)
            {
                instance = new GlobalLock();
            }
            return instance;
        }

        public static void SetLock(bool isLock)
        {
            GetInstance().IsLock = isLock;
        }

        public static bool GetLock()
        {
            return GetInstance().IsLock;
        }
    }

}
