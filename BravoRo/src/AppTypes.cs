namespace BravoRo
{
    /// <summary>
    /// The editions of the program, as appSettings ApplicationType names them.
    /// </summary>
    public enum eAppTypes
    {
        eZimmer = 1,
        eZCredit = 2,
        eEldanex = 3
    }

    public enum AppType
    {
        Zimmerist = 1
    }
}
