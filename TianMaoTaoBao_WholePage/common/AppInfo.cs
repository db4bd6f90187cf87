namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// The running program, as Program keeps it.
    /// </summary>
    public class AppInfo
    {
        public static AppInfo Load()
        {
            return new AppInfo();
        }
    }
}
