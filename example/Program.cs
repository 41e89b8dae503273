/*
 * Shows the library end to end: settings are saved to an XML file in the temp folder and read back
 * into a fresh default object, a string is encrypted and decrypted with one password, and the
 * date, rounding, byte-cut and postal-code helpers print their results.
 */
using ObreRen.IO;
using ObreRen.Security;
using ObreRen.Sys;

namespace ObreRen.Example
{
    // ---------------------------------------
    //	呼出し側の設定クラス
    // ---------------------------------------
    public class AppSettings
    {
        public string ShopName = "未設定";
        public int TaxRate = 10;
    }

    // ---------------------------------------
    //	概要:	ObreRen の使い方
    // ---------------------------------------
    public class Program
    {
        public static void Main()
        {
            // 設定の保存と読込
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ObreRenExample.xml");
            EnvParameter env = new EnvParameter(file);
            env.WriteFile(new AppSettings { ShopName = "山田商店", TaxRate = 8 });
            // ReadFile takes a default instance and returns object, hence the cast; the values
            // read are the ones written just above.
            AppSettings settings = (AppSettings)env.ReadFile(new AppSettings());
            System.Console.WriteLine("設定: " + settings.ShopName + " 税率 " + settings.TaxRate + "%");

            // 暗号化と復号化
            Encryption enc = new Encryption("合言葉");
            string cipher = enc.EncryptString("顧客コード 00123");
            System.Console.WriteLine("暗号: " + cipher + " -> " + enc.DecryptString(cipher));

            // 日付、数値、文字列
            System.Console.WriteLine("30日後: " + DTime.AddDays("20241215", 30));
            // Going by MathematicsTests, mode 2 raises and 2 decimals are kept, so 1234.561 prints
            // as 1234.57.
            System.Console.WriteLine("切り上げ: " + Mathematics.Rounding(1234.561m, 2, 2));
            System.Console.WriteLine("6バイト: " + Str.LeftB("日本語テキスト", 6));
            System.Console.WriteLine("郵便番号: " + TextCheck.CheckString("123-4567", TextCheck.CharType.Post));
        }
    }
}
