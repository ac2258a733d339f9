/*
 * Holds one profile: its name, version and platform, the three panel-set slots and which set is
 * the base, the stop-home option, blink timing and sound, and three screen-scaling entries. Like
 * the other settings classes, it keeps private fields behind public properties that clsSettings'
 * XML load and save read and write. Constructor defaults fill in anything a file leaves out. The
 * scaling entries are three flat Width/Height/Factor triples rather than an array, so each value
 * is saved as its own element.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    //-----------------------------------------------
    // 設定情報（プロファイル）
    //-----------------------------------------------
    [Serializable]
    public class ProfileSettings : clsSettings
    {
        // アプリバージョン
        private String _appVersion;//v0.0.1

        // プロファイル名
        private String _profileName;

        // プロファイルのバージョン
        private int _profileVersion;

        // プラットホーム
        private int _platForm;

        // パネルセット使用状態
        private String _panelSet1;
        /// <summary>
        /// The three panel-set slots are separate string properties. Each saves under its own name
        /// and starts as an empty string.
        /// </summary>
        private String _panelSet2;
        private String _panelSet3;

        // ベース（showpanel）
        private int _basePanelSet;

        // PCを停止状態にしないの動作
        // PCを停止状態にしない
        // PCを停止状態/表示状態にする
        private Boolean _chkKeyStopHome;//false

        // 入力：瞬きをしたと判定する時間
        private Double _blinkingTime;//0.5

        // 入力：瞬き/注視/認証時に音を鳴らす
        private Boolean _chkBlinkingSound;//true

        // 入力：瞬き/注視/認証時の音の音色
        private int _cmbBlinkingSoundVolume;//1

        //画面倍率対応:Width
        private int _screenScalingWidth1;
        /// <summary>
        /// Each numbered group of Width, Height and Factor forms one scaling entry, so up to three
        /// screen setups can be stored. All nine values start at 0.
        /// </summary>
        private int _screenScalingHeight1;
        private int _screenScalingFactor1;
        private int _screenScalingWidth2;
        private int _screenScalingHeight2;
        private int _screenScalingFactor2;
        private int _screenScalingWidth3;
        private int _screenScalingHeight3;
        private int _screenScalingFactor3;
        //画面倍率対応:Height
        //画面倍率対応:倍率

        #region default
        // デフォルト
        public const String DEFAULT_PROFILENAME = "";
        public const int DEFAULT_PLATFORM = 1;//1:Windowsでしか使わないので初期値にした
        public const String DEFAULT_PANELSET1 = "";
        public const String DEFAULT_PANELSET2 = "";
        public const String DEFAULT_PANELSET3 = "";
        public const int DEFAULT_BASEPANELSET = 1;
        public const Boolean DEFAULT_KEYSTOPHOME = false;
        /// <summary>
        /// Blink detection time defaults to 0.5, and the blink sound is on with choice 1.
        /// </summary>
        public const Double DEFAULT_BLINKINGTIME = 0.5;
        public const Boolean DEFAULT_BLINKINGSOUND = true;
        public const int DEFAULT_BLINKINGSOUNDVOLUME = 1;
        
        //画面倍率の設定初期値
        public const int DEFAULT_SCREENSCALING_WIDTH1 = 0;
        public const int DEFAULT_SCREENSCALING_HEIGHT1 = 0;
        public const int DEFAULT_SCREENSCALINGFACTOR1 = 0;
        public const int DEFAULT_SCREENSCALING_WIDTH2 = 0;
        public const int DEFAULT_SCREENSCALING_HEIGHT2 = 0;
        public const int DEFAULT_SCREENSCALINGFACTOR2 = 0;
        public const int DEFAULT_SCREENSCALING_WIDTH3 = 0;
        public const int DEFAULT_SCREENSCALING_HEIGHT3 = 0;
        public const int DEFAULT_SCREENSCALINGFACTOR3 = 0;

        #endregion
        #region プロパティ

        public String AppVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; }
        }

        public String ProfileName
        {
            get { return _profileName; }
            set { _profileName = value; }
        }

        /// <summary>
        /// ProfileVersion has no DEFAULT_ constant and is not set in the constructor.
        /// </summary>
        public int ProfileVersion
        {
            get { return _profileVersion; }
            set { _profileVersion = value; }
        }

        public int Platform
        {
            get { return _platForm; }
            set { _platForm = value; }
        }
        public String PanelSet1
        {
            get { return _panelSet1; }
            set { _panelSet1 = value; }
        }
        public String PanelSet2
        {
            get { return _panelSet2; }
            set { _panelSet2 = value; }
        }
        public String PanelSet3
        {
            get { return _panelSet3; }
            set { _panelSet3 = value; }
        }
        public int BasePanelSet
        {
            get { return _basePanelSet; }
            set { _basePanelSet = value; }
        }
        public Boolean KeyStopHome
        {
            get { return _chkKeyStopHome; }
            set { _chkKeyStopHome = value; }
        }
        /// <summary>
        /// A plain Double with no range check; whatever value is set is what gets saved.
        /// </summary>
        public Double BlinkingTime
        {
            get { return _blinkingTime; }
            set { _blinkingTime = value; }
        }
        public Boolean BlinkingSound
        {
            get { return _chkBlinkingSound; }
            set { _chkBlinkingSound = value; }
        }
        /// <summary>
        /// Holds the sound choice as an int index, stored exactly as given.
        /// </summary>
        public int BlinkingSoundVolume
        {
            get { return _cmbBlinkingSoundVolume; }
            set { _cmbBlinkingSoundVolume = value; }
        }
        //画面倍率対応:Width
        public int ScreenScalingWidth1
        {
            get { return _screenScalingWidth1; }
            set { _screenScalingWidth1 = value; }
        }
        public int ScreenScalingHeight1
        {
            get { return _screenScalingHeight1; }
            set { _screenScalingHeight1 = value; }
        }
        public int ScreenScalingFactor1
        {
            get { return _screenScalingFactor1; }
            set { _screenScalingFactor1 = value; }
        }
        public int ScreenScalingWidth2
        {
            get { return _screenScalingWidth2; }
            set { _screenScalingWidth2 = value; }
        }
        public int ScreenScalingHeight2
        {
            get { return _screenScalingHeight2; }
            set { _screenScalingHeight2 = value; }
        }
        public int ScreenScalingFactor2
        {
            get { return _screenScalingFactor2; }
            set { _screenScalingFactor2 = value; }
        }
        public int ScreenScalingWidth3
        {
            get { return _screenScalingWidth3; }
            set { _screenScalingWidth3 = value; }
        }
        public int ScreenScalingHeight3
        {
            get { return _screenScalingHeight3; }
            set { _screenScalingHeight3 = value; }
        }
        public int ScreenScalingFactor3
        {
            get { return _screenScalingFactor3; }
            set { _screenScalingFactor3 = value; }
        }



        #endregion
        #region　コンストラクタ
        /// <summary>
        /// XmlSerializer calls this constructor before reading a file, so a profile saved before a
        /// property existed loads with the default set here.
        /// </summary>
        public ProfileSettings()
        {
            // Set to the running build here, but replaced by the stored value when a saved profile
            // that holds one is loaded.
            this._appVersion = Application.ProductVersion;
            this._profileName = ProfileSettings.DEFAULT_PROFILENAME; // ""
            // _profileVersion is skipped here, so a new profile's version stays at the int default
            // of 0 until a file or caller sets it.
            this._platForm = ProfileSettings.DEFAULT_PLATFORM; // 1
            this._panelSet1 = ProfileSettings.DEFAULT_PANELSET1; // ""
            this._panelSet2 = ProfileSettings.DEFAULT_PANELSET2; // ""
            this._panelSet3 = ProfileSettings.DEFAULT_PANELSET3; // ""
            this._basePanelSet = ProfileSettings.DEFAULT_BASEPANELSET; // 1
            this._chkKeyStopHome = ProfileSettings.DEFAULT_KEYSTOPHOME; // false
            this._blinkingTime = ProfileSettings.DEFAULT_BLINKINGTIME; // 0.5
            this._chkBlinkingSound = ProfileSettings.DEFAULT_BLINKINGSOUND; // true
            this._cmbBlinkingSoundVolume = ProfileSettings.DEFAULT_BLINKINGSOUNDVOLUME; // 1
            //画面倍率対応:Width
            this._screenScalingWidth1 = ProfileSettings.DEFAULT_SCREENSCALING_WIDTH1;
            // Every scaling value is reset to 0, so no scaling entry is filled until one is set.
            this._screenScalingHeight1 = ProfileSettings.DEFAULT_SCREENSCALING_HEIGHT1;
            this._screenScalingFactor1 = ProfileSettings.DEFAULT_SCREENSCALINGFACTOR1;
            this._screenScalingWidth2 = ProfileSettings.DEFAULT_SCREENSCALING_WIDTH2;
            this._screenScalingHeight2 = ProfileSettings.DEFAULT_SCREENSCALING_HEIGHT2;
            this._screenScalingFactor2 = ProfileSettings.DEFAULT_SCREENSCALINGFACTOR2;
            this._screenScalingWidth3 = ProfileSettings.DEFAULT_SCREENSCALING_WIDTH3;
            this._screenScalingHeight3 = ProfileSettings.DEFAULT_SCREENSCALING_HEIGHT3;
            this._screenScalingFactor3 = ProfileSettings.DEFAULT_SCREENSCALINGFACTOR3;
            //画面倍率対応:Height
            //画面倍率対応:倍率



        }
        #endregion
    }
}
