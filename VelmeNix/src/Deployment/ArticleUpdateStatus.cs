/*
 * States of an article data update; MainForm checks for UpdateReady and Updated.
 */
namespace VelmeNix.Deployment
{
    public enum ArticleUpdateStatus
    {
        Idle,
        Checking,
        Outdated,
        Downloading,
        UpdateReady,
        Updating,
        Updated,
        Error
    }
}
