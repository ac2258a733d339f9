/*
 * Base class for the settings types, along with the XML persistence they share. GetSettingPath
 * builds a per-user file path under the roaming AppData folder and can create the folder.
 * LoadFromXmlFile and SaveToXmlFile use that path with XmlSerializer to read or write an instance.
 * After a successful save, setAccessCtrl gives the current user Modify rights on the file. Methods
 * report through int codes instead of throwing: 0 means success, -2 means the file was missing on
 * load, and -1 means any other failure.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BELDELIX
{
    // 設定情報をファイルに保存
    public class clsSettings
    {
        public static int LoadFromXmlFile<T>(ref T Instance, string dir, string fname)
        {
            String filePath = GetSettingPath(dir, fname);

            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(T));
                    // Instance is assigned only after Deserialize succeeds. On -1 or -2 the
                    // caller's object, such as one built with constructor defaults, is left
                    // untouched.
                    Instance = (T)xs.Deserialize(sr);
                }
            }
            catch (FileNotFoundException)
            {
                // Only FileNotFoundException maps to -2. A missing folder
                // (DirectoryNotFoundException), a null path from GetSettingPath, or malformed XML
                // reaches the general catch and returns -1.
                return -2;
            }
            catch
            {
                return -1;
            }
            return 0;
        }


        // プロフィールテンプレートの読込
        public static int LoadFromXmlTmplate<T>(ref T Instance, string fileName)
        {
         
            try
            {
                // Takes a full path rather than a settings folder and name, so templates can be
                // read from anywhere. The return codes and the rule of assigning only on success
                // match LoadFromXmlFile.
                using (StreamReader sr = new StreamReader(fileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(T));
                    Instance = (T)xs.Deserialize(sr);
                }
            }
            catch (FileNotFoundException)
            {
                return -2;
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        public static int SaveToXmlFile<T>(T Instance, string dir, string fname)
        {
            string filePath = GetSettingPath(dir, fname);

            bool bRet;
            try
            {
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(T));
                    // XmlSerializer writes only public read/write properties, so renaming a
                    // property changes its element name. A file saved before the rename then loads
                    // that value as the constructor default.
                    xs.Serialize(sw, Instance);
                }
            }
            catch
            {
                return -1;
            }
            // アクセス権限の変更（現在のユーザー）
            bRet = true;
            if (File.Exists(filePath))
            {
                // The access rule is applied only after the write succeeded and the file exists. A
                // failure here still returns -1, even though the data was written.
                bRet = setAccessCtrl(filePath);
            }
            if (bRet == false)
            {
                return -1;
            }
            return 0;
        }


        //-----------------------------------------------
        // アクセス権限設定 :: 現在のユーザー
        //-----------------------------------------------
        // filePath : ファイルのフルパスを指定
        //-----------------------------------------------
        public static bool setAccessCtrl(string filePath)
        {   
            try
            {
                // 現在のユーザーのアカウント名取得（設定はユーザー毎のフォルダにある）
                IdentityReference i = new NTAccount(Environment.UserDomainName, Environment.UserName);
                // 変更アクセス権設定
                FileSystemAccessRule newRule = new FileSystemAccessRule(i, FileSystemRights.Modify, AccessControlType.Allow);
                // ファイルの場合
                FileSecurity fSecurity;
                // Reads the file's existing ACL, adds an Allow Modify rule for the current user,
                // and writes the ACL back. Any other failure in these steps returns false.
                fSecurity = File.GetAccessControl(filePath); // 設定取得
                fSecurity.AddAccessRule(newRule);            // 変更アクセス権を追加
                File.SetAccessControl(filePath, fSecurity);  // 設定反映
            }
            catch (PlatformNotSupportedException)
            {
                // ACL のない環境（Mono）では追加する権限がない
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        // 設定ファイルの場所
        // ユーザ毎に設定可能
        public static String GetSettingPath(string dir, string fname, bool bCreate = true)
        {
            String path = null;
            // dir is appended without a separator, so it must be empty or start with a backslash.
            // For example, dir "\\Profile" with fname "p1" gives <AppData>, then a fixed
            // subfolder, then <ProductName>\Profile\p1.config. Path.Combine with one argument
            // returns that string unchanged.
            String dirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\fentato\\" + Application.ProductName + dir);

            // フォルダが存在しない時、作成する
            try
            { 
                //存在するディレクトリか確認
                if (Directory.Exists(dirPath) == false )
                {
                    if (bCreate == true)
                    {  
                        //ディレクトリを作成する
                        Directory.CreateDirectory(dirPath);
                    }
                    else
                    {
                        // Returns null when the folder is missing and bCreate is false, and also
                        // when creating the folder throws. Callers that pass the path on end in
                        // their general catch.
                        return null;
                    }
                }

            }
            catch (Exception)
            {
                return null;
            }

            path = dirPath + "\\" + fname + ".config";

            return path;
        }

        public T Clone<T>()
        {
            // MemberwiseClone copies fields one by one. The string fields these settings classes
            // hold are immutable, so the copy can be edited without affecting the source. The cast
            // throws InvalidCastException if T is not the object's actual type or one of its
            // bases.
            return (T)this.MemberwiseClone();
        }
    }
}
