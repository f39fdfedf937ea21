// Stand-in for the CMCCommon library: only the registry root that the program's settings live under.
namespace CMCCommon
{
    public static class CMCCommonDefs
    {
        /// <summary>The current user's key that holds the Settings key, under Software.</summary>
        public static string GetStudentRegistryRoot()
        {
            return "Software\\Ripper\\Student";
        }
    }
}
