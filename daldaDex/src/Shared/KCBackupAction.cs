/*
 * Backup operations coded 0 to 3; Backup is the zero default.
 */
namespace daldaDex.Shared
{
    public enum KCBackupAction 
	{  
		Backup = 0x00,
        Restore = 0x01,
        Clear = 0x02,
        Query = 0x03
    }
}
