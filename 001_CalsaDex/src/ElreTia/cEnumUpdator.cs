namespace ElreTia
{
    public class cEnumUpdator
    {
        public enum eUpdateStatus { None, ConnectionError, NewAppUpdateAvailable, NewFileUpdateAvailable, NewDefUpdateAvailable, NewModuleUpdateAvailable }

        public enum eCheckForUpdateType { Check_All_Servers, Check_Primary_Server, Check_Alternate_Server_1 }
    }
}
