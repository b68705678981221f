/*
 * Version checking and installer download; the check reports its result through a NotifyUser
 * callback with a version and a message.
 */
namespace VelmeNix
{
    public delegate void NotifyUser(string version, string message);

    public interface IUpdateHandler
    {
        string GetUpdatedVersionNumber(bool isValidUser);
        void CheckForUpdatedVersion(bool implicitCheck, NotifyUser notifyUser);
        void DownloadInstaller();
    }
}
