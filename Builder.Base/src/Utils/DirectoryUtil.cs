/*
 * Turns user-entered paths into usable ones, builds the path to the builder.ile setup file beside
 * the executable, and lists the files in a directory that match a wildcard mask as a dbList of
 * path strings.
 */
using Builder.Base.db;
using System;
using System.IO;
using System.Numerics;
using System.Windows.Forms;

namespace Builder.Base.Utils {
    public class DirectoryUtil {



        /// <summary>
        /// A leading ~ stands for the user's Documents folder. Leading tildes, then forward
        /// slashes, then backslashes are stripped, and the rest is joined to that folder, so
        /// ~/proj/a becomes Documents joined with proj/a and a bare ~ becomes the folder itself.
        /// Other paths only lose their trailing forward slashes.
        /// </summary>
        public static string rtnPath(string path) {

            string _path = path;

            if (path.StartsWith("~")) {
                string rootPath=Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                string _path1 = path;
                _path1=_path1.TrimStart('~');
                _path1 = _path1.TrimStart('/');
                _path1 = _path1.TrimStart('\\');
                if (_path1.Length > 0)
                    _path = Path.Combine(rootPath, _path1);
                else
                    _path = rootPath;
            } else
                _path = _path.TrimEnd('/');

            return _path;
        }

        /// <summary>
        /// Converts backslashes to forward slashes and drops any trailing slashes, so C:\a\b\
        /// becomes C:/a/b.
        /// </summary>
        public static string formatPath(string path) {

            string _path = path.Replace('\\', '/');
            _path = _path.TrimEnd('/');

            return _path;

        }

        /// <summary>
        /// The executable's folder goes through formatPath, so the whole result uses forward
        /// slashes.
        /// </summary>
        public static string GetBuilderIlePath() {

            string _path = formatPath(Path.GetDirectoryName(Application.ExecutablePath)) + "/Setup/Skill/builder.ile";
            return _path;
        }

        /// <summary>
        /// Each matching path, as Directory.GetFiles returns it with sDir in front, is stored in a
        /// new dbValue created on pList.lValue. If an exception is thrown, its message goes to the
        /// console and the list is returned with whatever was added before it, which is nothing
        /// when GetFiles itself failed.
        /// </summary>
        public static dbList dirSearch(string sDir,string mask) {

            dbList pList = new dbList();
            string[] files;

            try {
                 files = System.IO.Directory.GetFiles(sDir,mask);
                foreach (string file in files) {
                    dbValue pValue=dbValue.Create(pList.lValue);
                    pValue.value = file;
                    
                }

            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            return pList;
        }
    }
}
