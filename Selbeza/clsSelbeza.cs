/*
 * Holds the application's name, version, path and run-state fields in one object, and starts the
 * runtime through a static constructor that calls rptRuntime.Startup once, before the class is
 * first used. A separate CodeTables class offers static string-to-integer lookup tables that any
 * code in the assembly can read or replace.
 */
using System.Drawing;
using System.Collections.Generic;

namespace Selbeza
{
    //應用程式核心物件類別
    internal class clsSelbeza
    {
        /// <summary>
        /// As a const, this value is copied into calling code when it is built, whereas SysAppVer
        /// below is a separate field that can be changed at run time.
        /// </summary>
        public const string _SysAppVer = "5.3.9";

        /// <summary>
        /// Readonly fields like these can be set only in an initializer or instance constructor,
        /// and stay fixed for the object's life after that.
        /// </summary>
        public readonly string AppName;                   //應用程式名稱(標題顯示用)
        public readonly string AppExtName;                //應用程式名稱(顯示用)
        public readonly string AppVer;                    //應用程式版本號(顯示用)
        public readonly string AppExe;                    //應用程式檔名(unicode)

        public string SysAppVer;                          //RPA系統核心版本號(顯示用)
        public readonly string DbVer;                     //RPA系統快取檔版本

        public readonly string iniFile;                   //RPA設定檔所在目錄(含檔名)(unicode)
        public readonly string SelbezaUserPath;               //局本安裝版本的使用者目錄
        public readonly string CertFile;                  //驗證憑證 
        public readonly string AgentUser;                 //代理人列表檔(辨識是否由遠端呼叫)


        /// <summary>
        /// Unlike the readonly fields, both flags are public and writable, so any code holding the
        /// object can switch agent or running state.
        /// </summary>
        public bool isAgent;                              //相關作業是否由遠端呼叫(是否為代理作業) true:代理作業(不反應在前端)
        public bool isRun;                                //RPA是否正在執行流程



        /// <summary>
        /// Nothing here creates or disposes these images, so whoever assigns them owns their
        /// lifetime.
        /// </summary>
        public Icon appIcon;                              //標題欄Icon
        public Icon appTipIcon;                           //托盤Icon
        public Image appLogo;                             //核心Logo

        string LdReg = "";

        //------------------RPA對外介面功能區----------------
        static clsSelbeza()
        {
            //處理啟動
            rptRuntime.Startup();
        }
    }
}




//操作指令屬性
internal class CodeTables
{
    //對外介面參數代碼對應表
    internal static Dictionary<string, int> InterfaceParamCodes;

    //香表輸出格式代碼
    internal static Dictionary<string, int> ReportFormatCodes;

    //作業監控點代碼
    internal static Dictionary<string, int> MonitorPointCodes;

    //作業監控狀態代碼
    internal static Dictionary<string, int> MonitorStatusCodes;

    //作業流程控制結果代碼
    internal static Dictionary<string, int> FlowResultCodes;

    //寄發mail設定參數代碼
    internal static Dictionary<string, int> MailSettingCodes;

    //對外執行模組類型代碼
    internal static Dictionary<string, int> ModuleTypeCodes;

    //對外執行模組回傳代碼
    internal static Dictionary<string, int> ModuleReturnCodes;

    //作業監控內容代碼
    internal static Dictionary<string, int> MonitorContentCodes;

    //流程執行紀錄內容代碼
    internal static Dictionary<string, int> FlowLogCodes;
}
