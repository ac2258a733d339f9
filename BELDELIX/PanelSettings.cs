/*
 * Describes one on-screen panel: its label, colours, transparency, position and size, what it
 * outputs when triggered (a key, joystick action, panel-set change or stop), and which input kind
 * triggers it. Every setting is a private field behind a public read/write property. The
 * constructor fills each field from a DEFAULT_ constant, except the name, which comes from the
 * localized resources. clsSettings' XML serializer reads and writes the public properties, so
 * property names are the element names in saved files, and the constructor values are what missing
 * elements fall back to. Clone, inherited from clsSettings, copies a panel field by field.
 */
using System;

namespace BELDELIX
{    
    public class PanelSettings : clsSettings
    {
        #region プロパティ

        #region パネル情報

        // パネル名称
        private String _panelName;
        private Boolean _panelNameEdit;
        // フォントサイズ
        private int _fontSize;
        // フォントカラー
        private String _fontColor;
        // 背景色：通常 入力
        private String _panelColorInput;
        // 背景色：通常 出力
        private String _panelColorOutput;
        // 背景色：通常 通常
        private String _panelColorBack;
        // 背景色：切替不可
        private String _panelColorLock;//Orange
        // 透明度
        private int _panelTransparency;
        // 座標 X,Y
        private int _panelPosX;
        private int _panelPosY;
        // サイズ X,Y
        private int _panelWidth;
        private int _panelHeight;

        #endregion
        #region 出力情報

        // 出力の種類
        // キーボード
        // ゲームパッド
        // パネルの切替
        // 何もしない
        private int _outputType;

        #region OUTPUTTYPE.Key
            // キー出力の種類
            // 押している間出す
            // 押したら離す
            // キーを固定する
            private int _outputKeyType;

            // 離す時間
            private Double _outputKeyReleaseTime;

            // トグルキーの解除
            // 解除しない
            // 5秒
            // 10秒
            // キーを押し直すまで
            private int _outputKeyToggleRelease;

            // 出力１
            #region _outputKeyOut1
            // 文字コード
            // アルファベットキーボード
            // FEP未使用
            // FEP使用
            // FEP制御
            // テンキー

            // 拡張キーボード

            // 文字コード表
            private int _outputKeyOut1;
            #endregion
            // 出力２
            #region _outputKeyOut2
            // 入力方式
            // アルファベット
            // ひらがな
            // 日本語変換（アルファベット使用時はなにも起こりません），
            // カタカナ（半角/全角もこれで切り替えられます），
            // 全角英数（全角アルファベットで入力したい時に使って下さい）
            // 半角英数（こちらでもアルファベットは入力できます）
            // ハングル（韓国語の入力です）
            private int _outputKeyOut2;
            #endregion
        
            // キーリピートをしない
            private Boolean _outputKeyRepeat;
        #endregion
        #region OUTPUTTYPE.Joystick
            // ジョイスティック出力の種類
            // ジョイスティック動作
            // ジョイキー
            private int _outputJoystickType;
            #region ジョイスティック動作
            // ジョイスティック動作方向
                // おさない
                // 前
                // 前右
                // 右
                // 右後
                // 前
                // 15°横
                // 30°横
                // 45°横
                // 右後
                // 後
                // 15°横
                // 30°横
                // 45°横
                // 前左
                // 左
                // 左後
                // 後 			
            private int _outputJoystickDirection;
            // 動作速度
                // 速い
                // 普通
                // おそい
            private int _outputJoystickSpeed;
            // 初速度上昇
                //　しない
                // あり
            private int _outputJoystickSpeedUp;
            // 途中で、動作速度ふつう（Harf）に変更
                // しない
                // する（Harf値設定
                // パネル動作状態→０．５秒→Harfで動作 入力値が低い状態が続いても動作速度は変わらない
                
                // parent outputJoystickSpeed 
                // 低→高→低→０．５秒はパネル動作
                // この場合 動作速度ふつうになる
                // 低→高→低
                // 動作速度変わらず

            private Boolean _outputJoystickSpeedHarf;
                // 加速度
                // 最大速度
                // 50%
                // 150%
                // 200%
                // 300% 
            private int _outputJoystickAcceleration;
            #endregion
                // 動作にかからない入力値
            private int _outputJoystickInvalid;
            #region ジョイキー
                // キー出力の種類
                // 押している間出す
                // 押したら離す
                // キーを固定する
            private int _outputJoyKeyType;
                // 離す時間
            private Double _outputJoystickReleaseTime;
            #endregion
        #endregion
        #region OUTPUTTYPE.Change
            // 出力 パネルセット変更
            private int _outputChangePanelset;
        #endregion 

            // 出力 PC停止状態にする
        private Boolean _outputStopHome;

        #endregion
        #region FCEAの機能

        #region FCEA入力

        // 出力の種類
        // 注視開始
        // 注視維持
        // 押下
        // 瞬き検出 
        // ひとクリック
        // 出来れば
        // 右クリック
        // スクロールバーを掴む
        // ダブルクリック
        // ドラッグ
        // ロングタッチ
        // Touch装置で拡張
        private int _inputType;

        // 注視検出時間
        // 0.3～2.0秒
        private Double _inputWatching;

        // 認証を必要とするキー
        // 必要としない
        // Space
        // Enter
        // Tab
        // Back Space
        // 左矢Ⅰ
        // 右矢Ⅰ
        // 上矢Ⅰ
        // 下矢Ⅰ
        // 左矢Ⅱ
        // 右矢Ⅱ
        // 上矢Ⅱ
        // 下矢Ⅱ
        // Shift
        // Insert
        // Delete
        // Home
        // PageUp
        // PageDown
        // End
        // PrintScreen			
        
        private int _inputActivationkey;

        // キーを離すで解除
        private int _inputActivationUnlock;

        // キー者押されている間は維持
        private Boolean _inputActivationLockKeep;



        // 押す方式で解除
        // 一次待避
        // 一次強制停止
        // FEP未使用 状態
        // FEP未使用 強制
        // 
        // FEP使用開放
        // 日本語変換開放
        private int _inputBlinkingUnlock;

        // 瞬きで解除は維持
        private Boolean _inputBlinkingLockKeep;

        #endregion

        #region プロファイル名称
        // システムパネル
        private Boolean _systemPanel;
        #endregion
        #endregion




        #endregion

        // デフォルト
        #region default
        public const Boolean DEFAULT_PANELNAMEEDIT = false;
        /// <summary>
        /// A new panel uses 18-point text in black (#000000).
        /// </summary>
        public const int DEFAULT_FONTSIZE = 18;
        public const String DEFAULT_FONTCOLOR = "#000000";
        /// <summary>
        /// Colours are kept as HTML hex strings so they serialize as plain text. By default, input
        /// is #ADFF2F (GreenYellow), output is #0000FF (Blue), the normal background is #EEEEEE
        /// (light grey) and the locked state is #FFA500 (Orange).
        /// </summary>
        public const String DEFAULT_PANELCOLORINPUT = "#ADFF2F";
        public const String DEFAULT_PANELCOLOROUTPUT = "#0000FF";
        public const String DEFAULT_PANELCOLORBACK = "#EEEEEE";
        public const String DEFAULT_PANELCOLORLOCK = "#FFA500";
        /// <summary>
        /// Transparency is stored as an int, 50 by default; clsBELDELIX.PanelStyle keeps it as a
        /// double.
        /// </summary>
        public const int DEFAULT_PANELTRANSPARENCY = 50; // 50
        /// <summary>
        /// By default a new panel is 200 by 100 and placed at (300, 200). All four values are
        /// stored separately and can be set independently.
        /// </summary>
        public const int DEFAULT_PANELPOSX = 300;
        public const int DEFAULT_PANELPOSY = 200;
        public const int DEFAULT_PANELPOSWIDTH = 200;
        public const int DEFAULT_PANELPOSHEIGHT = 100;


        /// <summary>
        /// Output values are stored as plain ints, so their meaning depends on declaration order.
        /// Output type 0 matches clsBELDELIX.OUTPUTTYPE.Key, and key type 0 matches
        /// OUTPUTKEYTYPE.Hold.
        /// </summary>
        public const int DEFAULT_OUTPUTTYPE = 0;
        public const int DEFAULT_OUTPUTKEYTYPE = 0;
        /// <summary>
        /// The key release time and the joy-key release time are separate fields, each with its own
        /// 0.2 default. Changing one of these constants leaves the other unchanged.
        /// </summary>
        public const Double DEFAULT_OUTPUTKEYRELEASETIME = 0.2;
        public const int DEFAULT_OUTPUTKEYTOGGLERELEASE = 0;
        public const int DEFAULT_OUTPUTKEYOUT1 = 0; // space
        public const int DEFAULT_OUTPUTKEYOUT2 = 0;// 
        public const Boolean DEFAULT_OUTPUTKEYREPEAT = false;
        public const int DEFAULT_OUTPUTJOYSTICKTYPE = 0;
        public const int DEFAULT_OUTPUTJOYSTICKDIRECTION = 0; // ボタンor十字キー
        public const int DEFAULT_OUTPUTJOYKEYTYPE = 0;
        /// <summary>
        /// Speed and acceleration both default to 100. The acceleration field's notes list 50%,
        /// 150%, 200% and 300% as other choices.
        /// </summary>
        public const int DEFAULT_OUTPUTJOYSTICKSPEED = 100; // 100
        /// <summary>
        /// Speed-up is an int choice rather than a flag. The constructor note marks 1 as the "on"
        /// (あり) choice.
        /// </summary>
        public const int DEFAULT_OUTPUTJOYSTICKSPEEDUP = 1;
        public const Boolean DEFAULT_OUTPUTJOYSTICKSPEEDHARF = false;
        public const int DEFAULT_OUTPUTJOYSTICKACCELERATION = 100; // 100
        public const int DEFAULT_OUTPUTJOYSTICKINVALID = 25;
        public const Double DEFAULT_OUTPUTJOYSTICKRELEASETIME = 0.2; // 0.2
        public const int DEFAULT_OUTPUTCHANGEPANELSET = 0; // 
        public const Boolean DEFAULT_OUTPUTSTOPHOME = false;
        /// <summary>
        /// 0 is Null: no input kind is chosen.
        /// </summary>
        public const int DEFAULT_INPUTTYPE = 0;
        /// <summary>
        /// 1.5 lies inside the 0.3 to 2.0 second range noted on the field. The InputWatching setter
        /// does not check that range, so out-of-range values are stored as given.
        /// </summary>
        public const Double DEFAULT_INPUTWATCHING = 1.5; // 1.5
        public const int DEFAULT_INPUTACTIVATIONKEY = 0;
        public const int DEFAULT_INPUTACTIVATIONUNLOCK = 0;
        public const Boolean DEFAULT_INPUTACTIVATIONLOCKKEEP = false; // false
        public const int DEFAULT_INPUTBLINKINGUNLOCK = 0;
        public const Boolean DEFAULT_INPUTBLINKINGLOCKKEEP = false; // false
        public const Boolean DEFAULT_SYSTEMPANEL = false; // false
        #endregion

            #region パネル情報
        /// <summary>
        /// None of these setters validates or converts its value. Colour strings, sizes and
        /// positions are stored exactly as the caller passes them.
        /// </summary>
        public String PanelName
        {
            get { return _panelName; }
            set { _panelName = value; }
        }
        public Boolean PanelNameEdit
        {
            get { return _panelNameEdit; }
            set { _panelNameEdit = value; }
        }
        public int FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }
        public String FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }
        public String PanelColorInput
        {
            get { return _panelColorInput; }
            set { _panelColorInput = value; }
        }
        public String PanelColorOutput
        {
            get { return _panelColorOutput; }
            set { _panelColorOutput = value; }
        }
        public String PanelColorBack
        {
            get { return _panelColorBack; }
            set { _panelColorBack = value; }
        }
        public String PanelColorLock
        {
            get { return _panelColorLock; }
            set { _panelColorLock = value; }
        }
        public int PanelTransparency
        {
            get { return _panelTransparency; }
            set { _panelTransparency = value; }
        }
        public int PanelPosX
        {
            get { return _panelPosX; }
            set { _panelPosX = value; }
        }
        public int PanelPosY
        {
            get { return _panelPosY; }
            set { _panelPosY = value; }
        }
        public int PanelWidth
        {
            get { return _panelWidth; }
            set { _panelWidth = value; }
        }
        public int PanelHeight
        {
            get { return _panelHeight; }
            set { _panelHeight = value; }
        }
        #endregion
        #region 出力情報
        /// <summary>
        /// Chooses which output group below applies: the Key fields, the Joystick fields, or
        /// OutputChangePanelset. Every group keeps its values whatever the type, so switching the
        /// type and back restores the earlier settings.
        /// </summary>
        public int OutputType
        {
            get { return _outputType; }
            set { _outputType = value; }
        }
            #region OUTPUTTYPE.Key
            /// <summary>
            /// Holds 0 to 2, following OUTPUTKEYTYPE: Hold, PressRelease and Toggle. According to
            /// their field notes, OutputKeyReleaseTime belongs to the press-and-release kind and
            /// OutputKeyToggleRelease to the toggle kind.
            /// </summary>
            public int OutputKeyType
            {
                get { return _outputKeyType; }
                set { _outputKeyType = value; }
            }
            public Double OutputKeyReleaseTime
            {
                get { return _outputKeyReleaseTime; }
                set { _outputKeyReleaseTime = value; }
            }
            public int OutputKeyToggleRelease
            {
                get { return _outputKeyToggleRelease; }
                set { _outputKeyToggleRelease = value; }
            }
            public int OutputKeyOut1
            {
                get { return _outputKeyOut1; }
                set { _outputKeyOut1 = value; }
            }
            public int OutputKeyOut2
            {
                get { return _outputKeyOut2; }
                set { _outputKeyOut2 = value; }
            }
            public Boolean OutputKeyRepeat
            {
                get { return _outputKeyRepeat; }
                set { _outputKeyRepeat = value; }
            }
            #endregion
            #region OUTPUTTYPE.Joystick
            /// <summary>
            /// Chooses between moving the stick (0, the default) and sending joy-keys.
            /// OutputJoyKeyType and OutputJoystickReleaseTime belong to the joy-key choice.
            /// </summary>
            public int OutputJoystickType
            {
                get { return _outputJoystickType; }
                set { _outputJoystickType = value; }
            }
                #region ジョイスティック動作
                public int OutputJoystickDirection
                {
                    get { return _outputJoystickDirection; }
                    set { _outputJoystickDirection = value; }
                }
                public int OutputJoyKeyType
                {
                    get { return _outputJoyKeyType; }
                    set { _outputJoyKeyType = value; }
                }
                public int OutputJoystickSpeed
                {
                    get { return _outputJoystickSpeed; }
                    set { _outputJoystickSpeed = value; }
                }
                public int OutputJoystickSpeedUp
                {
                    get { return _outputJoystickSpeedUp; }
                    set { _outputJoystickSpeedUp = value; }
                }
                public Boolean OutputJoystickSpeedHarf
                {
                    get { return _outputJoystickSpeedHarf; }
                    set { _outputJoystickSpeedHarf = value; }
                }
                public int OutputJoystickAcceleration
                {
                    get { return _outputJoystickAcceleration; }
                    set { _outputJoystickAcceleration = value; }
                }
                #endregion
            /// <summary>
            /// Shared by both joystick output kinds; it defaults to 25.
            /// </summary>
            public int OutputJoystickInvalid
            {
                get { return _outputJoystickInvalid; }
                set { _outputJoystickInvalid = value; }
            }
                #region ジョイキー
                public Double OutputJoystickReleaseTime
                {
                    get { return _outputJoystickReleaseTime; }
                    set { _outputJoystickReleaseTime = value; }
                }
                #endregion
            #endregion
            #region OUTPUTTYPE.Change
            /// <summary>
            /// The panel set to switch to when the output type is Change. The constructor note
            /// labels its default of 0 as the first set (Set1).
            /// </summary>
            public int OutputChangePanelset
            {
                get { return _outputChangePanelset; }
                set { _outputChangePanelset = value; }
            }
            #endregion
        public Boolean OutputStopHome
        {
            get { return _outputStopHome; }
            set { _outputStopHome = value; }
        }
        #endregion
        #region FCEAの機能
        #region FCEA入力
        /// <summary>
        /// Holds the int value of clsBELDELIX.INPUTTYPE: 1 Look, 2 Long, 3 Activation, 4 Blinking.
        /// Reordering that enum would change what saved values mean.
        /// </summary>
        public int InputType
        {
            get { return _inputType; }
            set { _inputType = value; }
        }
        public Double InputWatching
        {
            get { return _inputWatching; }
            set { _inputWatching = value; }
        }
        /// <summary>
        /// An index into the key list noted on the field, where 0 means no activation key is
        /// needed. The other entries follow that list's order, so 1 is Space and 2 is Enter.
        /// </summary>
        public int InputActivationkey
        {
            get { return _inputActivationkey; }
            set { _inputActivationkey = value; }
        }
        public int InputActivationUnlock
        {
            get { return _inputActivationUnlock; }
            set { _inputActivationUnlock = value; }
        }
        public Boolean InputActivationLockKeep
        {
            get { return _inputActivationLockKeep; }
            set { _inputActivationLockKeep = value; }
        }
        /// <summary>
        /// An index into the blink-release choices noted on the field. InputBlinkingLockKeep is
        /// stored separately as a plain flag.
        /// </summary>
        public int InputBlinkingUnlock
        {
            get { return _inputBlinkingUnlock; }
            set { _inputBlinkingUnlock = value; }
        }
        public Boolean InputBlinkingLockKeep
        {
            get { return _inputBlinkingLockKeep; }
            set { _inputBlinkingLockKeep = value; }
        }
        #endregion
        #region プロファイル名称
        public Boolean SystemPanel
        {
            get { return _systemPanel; }
            set { _systemPanel = value; }
        }
        #endregion
        #endregion

        #region　コンストラクタ
        /// <summary>
        /// XmlSerializer runs this constructor before reading a file, so any element a saved panel
        /// lacks keeps the value set here. The name comes from the Default_Panelname resource, so a
        /// new panel's default name follows the UI culture.
        /// </summary>
        public PanelSettings()
        {
            this._panelName = Properties.Resources.Default_Panelname; // new パネル
            this._panelNameEdit = PanelSettings.DEFAULT_PANELNAMEEDIT; // false
            this._fontSize = PanelSettings.DEFAULT_FONTSIZE; // 18
            this._fontColor = PanelSettings.DEFAULT_FONTCOLOR; // #000000
            this._panelColorInput = PanelSettings.DEFAULT_PANELCOLORINPUT; // #ADFF2F
            this._panelColorOutput = PanelSettings.DEFAULT_PANELCOLOROUTPUT; // #0000FF
            this._panelColorBack = PanelSettings.DEFAULT_PANELCOLORBACK; // #EEEEEE
            this._panelColorLock = PanelSettings.DEFAULT_PANELCOLORLOCK; // #FFA500
            this._panelTransparency = PanelSettings.DEFAULT_PANELTRANSPARENCY; // 50
            this._panelPosX = PanelSettings.DEFAULT_PANELPOSX; // 300
            this._panelPosY = PanelSettings.DEFAULT_PANELPOSY; // 200
            this._panelWidth = PanelSettings.DEFAULT_PANELPOSWIDTH; // 200
            this._panelHeight = PanelSettings.DEFAULT_PANELPOSHEIGHT; // 100

            // Seven of the output defaults below are 0: the output, key, toggle-release, Out1,
            // Out2, joystick and joy-key kinds. The default direction is 0 as well.
            this._outputType = PanelSettings.DEFAULT_OUTPUTTYPE;            // キー
            this._outputKeyType = PanelSettings.DEFAULT_OUTPUTKEYTYPE;          //「押している間出す」
            this._outputKeyReleaseTime = PanelSettings.DEFAULT_OUTPUTKEYRELEASETIME;   // 0.2
            this._outputKeyToggleRelease = PanelSettings.DEFAULT_OUTPUTKEYTOGGLERELEASE;   // しない
            this._outputKeyOut1 = PanelSettings.DEFAULT_OUTPUTKEYOUT1;          // スペース
            this._outputKeyOut2 = PanelSettings.DEFAULT_OUTPUTKEYOUT2;          // アルファベットキーボード
            this._outputKeyRepeat = PanelSettings.DEFAULT_OUTPUTKEYREPEAT;          // 行わない
            this._outputJoystickType = PanelSettings.DEFAULT_OUTPUTJOYSTICKTYPE;      // ジョイスティック動作
            this._outputJoystickDirection = PanelSettings.DEFAULT_OUTPUTJOYSTICKDIRECTION;  // ボタンor十字キー
            this._outputJoyKeyType = PanelSettings.DEFAULT_OUTPUTJOYKEYTYPE;       // 押している間出す
            this._outputJoystickSpeed = PanelSettings.DEFAULT_OUTPUTJOYSTICKSPEED;      // 100
            this._outputJoystickSpeedUp = PanelSettings.DEFAULT_OUTPUTJOYSTICKSPEEDUP;    // あり
            this._outputJoystickSpeedHarf = PanelSettings.DEFAULT_OUTPUTJOYSTICKSPEEDHARF; // しない
            this._outputJoystickAcceleration = PanelSettings.DEFAULT_OUTPUTJOYSTICKACCELERATION;    // 100
            this._outputJoystickInvalid = PanelSettings.DEFAULT_OUTPUTJOYSTICKINVALID;   // 25
		    this._outputJoystickReleaseTime = PanelSettings.DEFAULT_OUTPUTJOYSTICKRELEASETIME;     // 0.2
            this._outputChangePanelset = PanelSettings.DEFAULT_OUTPUTCHANGEPANELSET;       // Set1
            this._outputStopHome = PanelSettings.DEFAULT_OUTPUTSTOPHOME;

            this._inputType = PanelSettings.DEFAULT_INPUTTYPE;                  // 注視開始
            this._inputWatching = PanelSettings.DEFAULT_INPUTWATCHING;             // 1.5
            this._inputActivationkey = PanelSettings.DEFAULT_INPUTACTIVATIONKEY;         // なし
            this._inputActivationUnlock = PanelSettings.DEFAULT_INPUTACTIVATIONUNLOCK; // キーを離すで解除
            this._inputActivationLockKeep = PanelSettings.DEFAULT_INPUTACTIVATIONLOCKKEEP;  // なし
            this._inputBlinkingUnlock = PanelSettings.DEFAULT_INPUTBLINKINGUNLOCK;    // 一時待避
            this._inputBlinkingLockKeep = PanelSettings.DEFAULT_INPUTBLINKINGLOCKKEEP;   // なし
            this._systemPanel = PanelSettings.DEFAULT_SYSTEMPANEL; // なし
        }
        #endregion
    }
}
