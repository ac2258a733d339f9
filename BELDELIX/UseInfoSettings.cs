/*
 * Holds one profile's saved user information as a serializable object built on clsSettings: its
 * name, a favourite flag, its creation time and its last play time. Each property reads and writes
 * its backing field directly, with no checks. A new instance starts from the DEFAULT_ constants
 * and the minimum DateTime.
 */
using System;

namespace BELDELIX
{
    /// <summary>
    /// ユーザー情報保存・読込クラス
    /// </summary>
    [Serializable]
    public class UseInfoSettings : clsSettings
    {
        /// <summary>
        /// Defaults applied by the constructor; because they are const, callers that read them get
        /// the values compiled in.
        /// </summary>
        public const string DEFAULT_PROFILENAME = "";
        public const bool DEFAULT_FAVORITE = false;

        private string _profileName;                // プロファイル名
        private bool _favorite;                     // お気に入り情報
        private DateTime _createDate;               // 作成日
        private DateTime _lastPlay;                 // 最終プレイ日

        /// <summary>
        /// プロファイル名
        /// </summary>
        public string ProfileName
        {
            get
            {
                return _profileName;
            }
            set
            {
                _profileName = value;
            }
        }

        /// <summary>
        /// お気に入り情報
        /// </summary>
        public bool Favorite
        {
            get
            {
                return _favorite;
            }
            set
            {
                _favorite = value;
            }
        }

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                _createDate = value;
            }
        }

        /// <summary>
        /// 最終プレイ日時
        /// </summary>
        public DateTime LastPlay
        {
            get
            {
                return _lastPlay;
            }
            set
            {
                _lastPlay = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UseInfoSettings()
        {
            _profileName = DEFAULT_PROFILENAME;
            _favorite = DEFAULT_FAVORITE;
            // new DateTime(DateTime.MinValue.Ticks) equals DateTime.MinValue (tick 0, Kind
            // Unspecified). Comparing against that value therefore tells a filled-in date from the
            // default one.
            _createDate = new DateTime(DateTime.MinValue.Ticks);
            _lastPlay = new DateTime(DateTime.MinValue.Ticks);
        }

        /// <summary>
        /// 保存・読込をおこなうファイル名
        /// </summary>
        static public String Filename = "UseInfo";
    }
}
