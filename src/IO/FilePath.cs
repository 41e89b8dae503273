/*
 * Joins a file name to the process's current working directory as read at call time; Path.Combine
 * returns FileName unchanged when it is already an absolute path.
 */
namespace ObreRen.IO
{
    // ---------------------------------------
    //	概要:	パス処理共通クラス群 メソッド
    //	備考:	パス処理はメソッドとして実装
    // ---------------------------------------
    public class FilePath
    {
        // <-----------------------------------
        // カレントディレクトリ付き
        // <-----------------------------------
        public static string CurrentDirCombine(string FileName)
        {
            string currentDir = System.IO.Directory.GetCurrentDirectory();
            return System.IO.Path.Combine(currentDir, FileName);
        }
    }
}
