namespace Util
{
    /// <summary>
    /// The keys under HKEY_CURRENT_USER\Software\C1\VelmeNix Euro; Base is that key itself.
    /// </summary>
    public enum RegKey
    {
        Base,
        Paths,
        License,
        DeploymentInfo,
        Persistent,
        Settings
    }
}
