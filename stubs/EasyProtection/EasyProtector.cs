// Stand-in for the maker's protection module, which can't be had here. It keeps the
// registration data it is given and never treats the program as registered; there is no
// advert service, so ShowAdvert shows nothing.
namespace EasyProtection
{
    public static class EasyProtector
    {
        public static string WWW;

        static string programName, name, email, code;

        public static void SetData(string _programName, string _name, string _email, string _code)
        {
            programName = _programName;
            name = _name;
            email = _email;
            code = _code;
        }

        public static void ShowAdvert()
        {
        }
    }
}
