/*
 * Database upkeep: restore, structure update, clearing, data update, and restoring a single file,
 * optionally from backup.
 */
namespace VelmeNix
{
    public interface IDeploymentManager
    {
        string RestoreVelmeNixDatabase();
        void UpdateDatabaseStructure();
        void ClearDatabase();
        void UpdateDatabase();
        bool TryToRestoreFile(string originalFileName, bool fromBackup = false);
    }
}
