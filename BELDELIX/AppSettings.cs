/*
 * Holds the application-wide options and the look of the gaze marker as one object. Each setting
 * is a private field behind a public read/write property, and the constructor starts each one from
 * a DEFAULT_ constant. When this object goes through clsSettings' XML load and save, only the
 * public properties are written, so each property name becomes an element name in the saved file.
 * The constructor sets AppVersion to the running product version, and loading a file that holds a
 * version replaces it with the stored value.
 */
using System;
using System.Windows.Forms;


namespace BELDELIX
{
    //-----------------------------------------------
    // 設定情報（アプリ）
    //-----------------------------------------------
    [Serializable]
    public class AppSettings : clsSettings
    {
        // アプリバージョン
        private String _appVersion;//v0.0.1

        // アプリ操作なしで使用する
        private Boolean _chkAppNoActive;//false
        
        // トビーアイトラッカー使用
        private Boolean _chkTobii;//true
        // トビーアイトラッカーの起動確認
        private Boolean _chkTobiiActive;//false

        // マウス使用
        private Boolean _chkMouse;//false
        // キーボード使用
        private Boolean _chkKeybord;//false
        // ミニプレイフォーム使用
        private Boolean _chkNotMiniPlayForm;//false  0

        // USB接続監視
        private Boolean _chkNotUSB;//false 1

        // 接続デバイス
        private Boolean _chkNotDevice;//false 2

        //　プロファイル読込時
        private Boolean _chkProSave;//false 3

        // 透明度の変更可
        // 透明度の変更不可
        private Boolean _chkOpacity;//false

        // 注視マーカーの形
        private int _trackingType;//0
        // 注視マーカーの色
        private String _trackingColor;//#00FF00


        #region default
        // デフォルト
        public const Boolean DEFAULT_CHKAPPNOACTIVE = false;
        /// <summary>
        /// These constants are used only by the constructor below. Changing one changes what a new
        /// object starts with, and what a file lacking that element loads as. Values already saved
        /// in a file still win when it is loaded.
        /// </summary>
        public const Boolean DEFAULT_CHKTOBII = true;
        public const Boolean DEFAULT_CHKTOBIIACTIVE = false;
        public const Boolean DEFAULT_CHKMOUSE = false;
        public const Boolean DEFAULT_CHKKEYBORD = false;
        public const Boolean DEFAULT_CHKNOTMINIPLAYFORM = false;
        public const Boolean DEFAULT_CHKNOTUSB = false;
        public const Boolean DEFAULT_CHKNOTDEVICE = false;
        public const Boolean DEFAULT_CHKPROSAVE = false;
        public const Boolean DEFAULT_CHKOPACITY = false;
        public const int DEFAULT_TRACKINGTYPE = 0;
        public const String DEFAULT_TRACKINGCOLOR = "#00FF00";
        #endregion
        #region プロパティ

        public String AppVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; }
        }
        /// <summary>
        /// BELDELIXComboBox reads this on every window message, and BELDELIXColorDialog reads it
        /// when the dialog is created. While it is true, the combo box treats focus arriving as
        /// focus lost, and the dialog gets a no-activate window style.
        /// </summary>
        public Boolean AppNoActive
        {
            get { return _chkAppNoActive; }
            set { _chkAppNoActive = value; }
        }
        /// <summary>
        /// This is the only flag here whose default is true, so a freshly built settings object
        /// starts with the eye-tracker option on.
        /// </summary>
        public Boolean chkTobii
        {
            get { return _chkTobii; }
            set { _chkTobii = value; }
        }
        public Boolean chkTobiiActive
        {
            get { return _chkTobiiActive; }
            set { _chkTobiiActive = value; }
        }
        public Boolean chkMouse
        {
            get { return _chkMouse; }
            set { _chkMouse = value; }
        }
        public Boolean chkKeybord
        {
            get { return _chkKeybord; }
            set { _chkKeybord = value; }
        }
        public Boolean chkNotMiniPlayForm
        {
            get { return _chkNotMiniPlayForm; }
            set { _chkNotMiniPlayForm = value; }
        }

        public Boolean chkNotUSB
        {
            get { return _chkNotUSB; }
            set { _chkNotUSB = value; }
        }

        public Boolean chkNotDevice
        {
            get { return _chkNotDevice; }
            set { _chkNotDevice = value; }
        }

        public Boolean chkProSave
        {
            get { return _chkProSave; }
            set { _chkProSave = value; }
        }

        public Boolean chkOpacity
        {
            get { return _chkOpacity; }
            set { _chkOpacity = value; }
        }

        /// <summary>
        /// The gaze marker's shape as TrackingForm draws it: 0 thin ring, 1 thick ring, 2 dot,
        /// 3 disc.
        /// </summary>
        public int TrackingType
        {
            get { return _trackingType; }
            set { _trackingType = value; }
        }

        /// <summary>
        /// The gaze marker's colour as an HTML colour such as "#00FF00".
        /// </summary>
        public String TrackingColor
        {
            get { return _trackingColor; }
            set { _trackingColor = value; }
        }
        #endregion
        #region　コンストラクタ
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and runs it before reading any
        /// elements. Any property missing from an older file therefore keeps the default set here.
        /// </summary>
        public AppSettings()
        {
            // Application.ProductVersion reflects the running build, so a new object reports that
            // build. A deserialized object reports whatever the file stored, which can differ from
            // the running build.
            this._appVersion = Application.ProductVersion;
            this._chkAppNoActive = AppSettings.DEFAULT_CHKAPPNOACTIVE; // false
            this._chkTobii = AppSettings.DEFAULT_CHKTOBII; // true
            this._chkTobiiActive = AppSettings.DEFAULT_CHKTOBIIACTIVE; // false
            this._chkMouse = AppSettings.DEFAULT_CHKMOUSE; // false
            this._chkKeybord = AppSettings.DEFAULT_CHKKEYBORD;  // false
            this._chkNotMiniPlayForm = AppSettings.DEFAULT_CHKNOTMINIPLAYFORM;  // false
            this._chkNotUSB = AppSettings.DEFAULT_CHKNOTUSB; // false
            this._chkNotDevice = AppSettings.DEFAULT_CHKNOTDEVICE; // false
            this._chkProSave = AppSettings.DEFAULT_CHKPROSAVE; // false
            this._chkOpacity = AppSettings.DEFAULT_CHKOPACITY; // false
            this._trackingType = AppSettings.DEFAULT_TRACKINGTYPE; // 0
            this._trackingColor = AppSettings.DEFAULT_TRACKINGCOLOR; // #00FF00
              
        }
        #endregion
    }

}
