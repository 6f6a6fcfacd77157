/*
 * Keeps the program's global settings in one shared object. DataDir is built from the
 * application's startup folder, and GlobalSettings is loaded from Setting.cfg in that folder when
 * the type is first used. LoadSetting reads the file into a temporary instance through XML
 * deserialization and copies its values onto the existing object. SaveSetting writes the object
 * back.
 */
using bfbqf.Func;
using System.IO;
using System.Windows.Forms;

namespace QQGroup.AppObject
{
    public class Variable
    {
        public static string DataDir = Application.StartupPath + "\\Data\\";
        /// <summary>
        /// Static fields are initialized in text order, so DataDir must stay above this line or the
        /// path would lack the Data folder.
        /// </summary>
        public static TGlobalSettings GlobalSettings = new TGlobalSettings(DataDir + "Setting.cfg");

        public class TGlobalSettings
        {
            public string LoginUsername = "";

            public string Group_Text_Format = "";

            public string QQ_Text_Format = "";

            public bool QQ_Excel_AddHeader = true;

            public bool QQ_Excel_Include_QQ = true;

            public bool QQ_Excel_Include_Nick = true;

            public bool QQ_Excel_Include_Gender = true;

            public bool QQ_Excel_Include_Age = true;

            public bool QQ_Excel_Include_Group = true;

            public bool QQ_Excel_Include_Auth = true;

            public TGlobalSettings()
            {

            }

            public TGlobalSettings(string FileName)
                : this()
            {
                LoadSetting(FileName);
            }

            /// <summary>
            /// 加载全局设置
            /// </summary>
            public bool LoadSetting(string FileName)
            {
                // When XmlDeserialize returns null, no field is touched, so each keeps its
                // initializer default, and the method returns false.
                TGlobalSettings tempGlobalSettings = Config.XmlDeserialize<TGlobalSettings>(FileName);

                if (tempGlobalSettings != null)
                {
                    // Values are copied one field at a time onto this same instance, so any new
                    // setting field must also be copied here or it will never load.
                    this.LoginUsername = tempGlobalSettings.LoginUsername;

                    this.Group_Text_Format = tempGlobalSettings.Group_Text_Format;

                    this.QQ_Text_Format = tempGlobalSettings.QQ_Text_Format;

                    this.QQ_Excel_AddHeader = tempGlobalSettings.QQ_Excel_AddHeader;

                    this.QQ_Excel_Include_QQ = tempGlobalSettings.QQ_Excel_Include_QQ;

                    this.QQ_Excel_Include_Nick = tempGlobalSettings.QQ_Excel_Include_Nick;

                    this.QQ_Excel_Include_Gender = tempGlobalSettings.QQ_Excel_Include_Gender;

                    this.QQ_Excel_Include_Age = tempGlobalSettings.QQ_Excel_Include_Age;

                    this.QQ_Excel_Include_Group = tempGlobalSettings.QQ_Excel_Include_Group;

                    this.QQ_Excel_Include_Auth = tempGlobalSettings.QQ_Excel_Include_Auth;

                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// 保存全局设置
            /// </summary>
            public bool SaveSetting(string FileName)
            {
                try
                {
                    // Any exception from creating the folder or from serializing is caught below
                    // and turned into false.
                    if (!Directory.Exists(Path.GetDirectoryName(FileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                    }

                    return Config.XmlSerialize<TGlobalSettings>(FileName, this);
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
