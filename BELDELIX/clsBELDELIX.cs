/*
 * Gathers definitions shared across the program: star colours for favourites, enums for input,
 * output and key-output kinds, and two static structs for profile data and panel style. The enum
 * members take their values from declaration order. ProfileType and PStyle are global mutable
 * fields of struct type, so copying one into a variable makes a separate copy, and edits to that
 * copy only take effect once it is assigned back to the field.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace BELDELIX
{
    public class clsBELDELIX
    {
        // お気に入りの星の色
        public static readonly System.Drawing.Color FAVORITE_STAR_COLOR = System.Drawing.Color.Gold;
        public static readonly System.Drawing.Color NOT_FAVORITE_STAR_COLOR = System.Drawing.Color.Gray;

        // 入力の種類定義
        public enum INPUTTYPE
        {
            /// <summary>
            /// Look is 1, Long is 2, Activation is 3 and Blinking is 4. Inserting a member before
            /// any of them renumbers it and every member after it.
            /// </summary>
            Null = 0,
            Look,  // 注視
            Long,  // 持続
            Activation, // 押下
            Blinking,  // 瞬き
        }

        // 出力の種類定義
        public enum OUTPUTTYPE
        {
            /// <summary>
            /// Joystick is 1, Change is 2 and Stop is 3, following declaration order.
            /// </summary>
            Key = 0,
            Joystick,
            Change,  // パネルセット変更
            Stop 	 // 出力中止
        }
        #region OUTPUTTYPE.Key
        // キー出力の種類定義
        public enum OUTPUTKEYTYPE
        {
            Hold = 0,
            PressRelease,
            Toggle,
        }
        #endregion

        // プロファイル情報
        public struct PROFILETYPE
        {
            public Boolean NewFlg;
            public Boolean RenameFlg;
            public int EditFlg;
            // お気に入り
            public Boolean FavoriteFlg;
            // プロファイル名
            public string ProfileName;
            // プラットホーム
            public int Platform;
            // テンプレート
            public int SelectTemplate;
            public string TmplateDir;
        }
        public static PROFILETYPE ProfileType;

        // パネルスタイル情報
        #region PanelStyle
        public struct PanelStyle
        {
            public String Name;
            public int FontSize;
            public String FontColor;
            public String ColorInput;
            public String ColorOutput;
            public String ColorBack;
            public String ColorLock;
            public double Transparency;
            public int PosX;
            public int PosY;
            public int Width;
            public int Height;
        }
        #endregion

        public static PanelStyle PStyle;
    }
}
