using System.Collections.Generic;

namespace MapInXL.vo
{
    /// <summary>
    /// A module of a diagram that draws a caption, with the English name it is shown under.
    /// </summary>
    public class CaptionModule
    {
        private static Dictionary<string, string> _localEnNames = new Dictionary<string, string>();

        private string _moduleName;

        public string moduleName
        {
            get { return _moduleName; }
        }

        /// <summary>
        /// The module's English name, or its module name when it has none.
        /// </summary>
        public string localEnName
        {
            get { return _localEnNames.ContainsKey(_moduleName) ? _localEnNames[_moduleName] : _moduleName; }
        }

        public CaptionModule(string moduleName)
        {
            _moduleName = moduleName;
        }

        public static void addLocalEnName(string moduleName, string localEnName)
        {
            _localEnNames[moduleName] = localEnName;
        }
    }
}
