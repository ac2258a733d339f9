/*
 * Turns a text macro into a list of units and plays those units as timed controller output.
 * MacroParsing splits the text into MACROKEY entries (text plus repeat count). It accepts
 * FOR(n){...} and >{...} blocks and button or stick names with optional waits and gauges, joined
 * by ',', '+', '>' and '|', and it reports through toMacro how much of the text it accepted.
 * GoKeyMacro walks PlayForm.MacroPanel.lstMacroKey on a worker task, and GoKeyMacro2 plays one
 * entry using MacroSleep, MacroGetKey and MacroJoystick. Playback state is shared through
 * PlayForm.MacroPanel and its bMacroRun flag, which is checked between steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace BELDELIX
{
    /// <summary>
    /// MacroSwitchData maps each accepted name to the code passed to PlayForm. Aliases share a code
    /// (L and LB, PLUS and START), and stick names share one code per axis (LSL and LSR, LSU and
    /// LSD). MacroJoystickData lists the stick names the parser accepts, including two-letter
    /// diagonals in either order, such as LSUL and LSLU.
    /// </summary>
    public class clsKeyMacro
    {
        #region About Joystick
        // Joystick Neutral
        private const int JoyXNeutral = 63;
        /// <summary>
        /// Rest value for the vertical axes; JoyXNeutral is the horizontal one. MacroJoystick
        /// scales travel from these values, so a full LSU gives 64 + 64 = 128 and a full LSD gives
        /// 0.
        /// </summary>
        private const int JoyYNeutral = 64;

        /// <summary>
        /// USB出力のコマンドに含まれる切り替えデータを取得するディクショナリ
        /// </summary>
#pragma warning disable IDE1006 // 命名スタイル
        private static Dictionary<string, int> MacroSwitchData = new Dictionary<string, int> {
#pragma warning restore IDE1006 // 命名スタイル
                        { "UP", 1 },        { "DOWN", 2 },      { "LEFT", 3 },      { "RIGHT", 4},
                    { "A", 9 },         { "B", 10 },        { "X", 11 },        { "Y", 12 },
                    { "L", 13 },        { "LB", 13 },       { "R", 14 },        { "RB", 14 },
                    { "ZL", 15 },       { "LT", 15 },       { "ZR", 16 },       { "RT", 16 },
                    { "LSB", 17 },      { "RSB", 18 },      { "PLUS", 19 },     { "START", 19 },
                    { "MINUS", 20 },    { "BACK", 20 },     { "HOME", 21 },     { "CAPTURE", 22 },
                    { "LSL", 23 },      { "LSR", 23 },      { "LSU", 24 },      { "LSD", 24 },
                    { "RSL", 25 },      { "RSR", 25 },      { "RSU", 26 },      { "RSD", 26 }
        };

        /// <summary>
        /// ジョイスティックのリスト
        /// </summary>
#pragma warning disable IDE1006 // 命名スタイル
        private static List<string> MacroJoystickData = new List<string>()
#pragma warning restore IDE1006 // 命名スタイル
        {
            "LSL", "LSR", "LSU", "LSD",
            "RSL", "RSR", "RSU", "RSD",
            "LSUL", "LSUR", "LSDL", "LSDR",
            "LSLU", "LSLD", "LSRU", "LSRD",
            "RSUL", "RSUR", "RSDL", "RSDR",
            "RSLU", "RSLD", "RSRU", "RSRD"
        };
        #endregion

        /// <summary>
        /// マクロキー情報構造体
        /// </summary>
        public struct MACROKEY
        {
            /// <summary>
            /// Unit text in the macro syntax; GoKeyMacro2 splits it on commas and plays each piece
            /// in order.
            /// </summary>
            public string macro;
            /// <summary>
            /// Number of times GoKeyMacro2 repeats the whole unit: the n of FOR(n){...}, otherwise
            /// 1.
            /// </summary>
            public int count;
        }

        /// <summary>
        /// マクロのパース
        /// </summary>
        /// <param name="fromMacro">単位データ</param>
        /// <param name="toMacro">出力用</param>
        /// <param name="iRoopCnt">ループの深さ</param>
        public static void MacroParsing(string fromMacro, ref string toMacro, int iRoopCnt, ref List<MACROKEY> lstMacroKey)
        {
            // Consumes fromMacro from the front and appends each accepted piece to toMacro. If
            // toMacro ends up shorter than the input, that marks where parsing stopped. Plain
            // tokens collect in strPrs until a FOR or >{ block flushes them, or until the end at
            // depth 0 adds them as one entry with count 1. bAnd records that the last token was
            // joined by '>', so a following '|' can close that chain.
            bool bAnd = false;      // >
            // bPlus records a '+' join. A unit that gets both a '+' and a '>' join before any
            // comma stops parsing, for example A+B>C or A>B+C.
            bool bPlus = false;     // +
            // 単位プロセスにつめこむ

            string strPrs = "";

            // リストにためるローカル関数

            string SetStrPrs(List<MACROKEY> lstKey)
            {
                // Flushes the pending plain tokens as one entry with count 1 and empties strPrs,
                // so the block that follows becomes its own entry.
                MACROKEY rcd;

                rcd.macro = strPrs;
                rcd.count = 1;

                lstKey.Add(rcd);
                strPrs = ""; // Clear

                return ""; // 関数じゃない動作を無理矢理関数にした
            }

            // 確認場所  
            toMacro = "";

            // 最後まで接続する場合の処理
            while (0 < fromMacro.Length)
            {
                string work = "";
                string orgWork;

                try
                {

                    // FOR文が先頭にある場合 Recursive call
                    int nR = fromMacro.IndexOf("FOR(");
                    // At depth 0 a FOR block is taken only at the very start of what remains.
                    // Inside a block, any FOR( makes the call return, so a nested block leaves the
                    // body short and the outer parse stops.
                    if (0 == nR || (1 <= iRoopCnt && 0 <= nR))
                    {
                        if (1 <= iRoopCnt)
                        {   // LOOPの中でLOOPするのは避ける
                            return;
                        }
                        // A block starts a new unit, so an open '>' chain does not carry into it.
                        bAnd = false;
                        // 単位プロセスにマクロを入れておく
                        if (1 <= strPrs.Length)
                        {
                            // Pending tokens become their own entry ahead of the block's entry, so
                            // list order follows text order.
                            SetStrPrs(lstMacroKey);
                        }
                        // for All
                        work = fromMacro.Substring(nR + 3);
                        int nA = work.IndexOf("(");  // 繰り返し回数
                        int nB = work.IndexOf(")");

                        // 繰り返し回数がない場合
                        if (nA + 1 >= nB)
                        {
                            // FOR(){...} returns here with nothing added to toMacro.
                            return;
                        }

                        int nCount;
                        bool bCount = int.TryParse(work.Substring(nA + 1, nB - nA - 1), out nCount);
                        int nAS = work.IndexOf("{");
                        // A count that is not an int, or any text between ')' and '{', falls
                        // through to the return below without adding to toMacro.
                        if (true == bCount && nB + 1 == nAS)
                        {
                            // 中身の処理
                            int nAE = work.IndexOf("}");
                            // {abc}
                            string strTemp = work.Substring(nAS + 1, nAE - nAS - 1);
                            // The nested call fills subMacro with the part of the body it accepted
                            // and adds nothing to the list itself, because strPrs is only flushed
                            // at depth 0.
                            string subMacro = "";

                            // Recursive call
                            MacroParsing(strTemp, ref subMacro, iRoopCnt + 1, ref lstMacroKey);
                            // 処理できた場合だけ次へすすめる。An empty "{}" ends parsing, as it
                            // does after ">".
                            if (0 < strTemp.Length && strTemp.Length == subMacro.Length)
                            {
                                // The whole body becomes one entry repeated nCount times; in the
                                // example that is {A,B, count 3}.
                                MACROKEY rcd;
                                rcd.macro = subMacro;       // {} の中身
                                rcd.count = nCount;
                                lstMacroKey.Add(rcd);

                                // 次に比較対象になる文字列 FOR(){}を次へ送る
                                if (work.Length > (nAE + 1))
                                {
                                    // A comma right after '}' is consumed with the block, so the
                                    // next token does not begin with a delimiter.
                                    if (work.Substring(nAE + 1, 1).Equals(","))
                                    {
                                        nAE++;
                                    }
                                }
                                // Indexes in work run 3 behind fromMacro and nR is 0 here, so nAE
                                // + 4 characters reach through '}' or the comma. In the example
                                // that is FOR(3){A,B}, (12 characters), which leaves X.
                                toMacro += fromMacro.Substring(nR, nAE + 4);
                                fromMacro = fromMacro.Substring(nAE + 4);
                                continue;
                            }
                            else
                            {
                                // On a partial body, toMacro gets FOR(n){ plus the accepted part
                                // of the body, marking the stop point, and the call returns.
                                toMacro += fromMacro.Substring(nR, nAS + subMacro.Length + 4);
                            }
                        }
                        return;
                    }
                }
                catch
                {
                    // Index errors, such as a '{' with no '}', end the call here. At depth 0 this
                    // skips the final flush of strPrs.
                    return;
                }

                try
                {
                    // ループの場合 Recursive call
                    int nA = fromMacro.IndexOf(">{");
                    // ">{" reaches position 0 because the plain-token step leaves the '>' in place
                    // when '{' follows it. For A>{B} the entries are A> and B, and GoKeyMacro2
                    // holds A down while it plays B.
                    if (0 == nA || (1 <= iRoopCnt && 0 <= nA))
                    {
                        if (1 <= iRoopCnt)
                        {   // LOOPの中でLOOPするのは避ける
                            return;
                        }
                        // for
                        bAnd = false;
                        // 単位プロセスにマクロを入れておく
                        if (1 <= strPrs.Length)
                        {
                            SetStrPrs(lstMacroKey);
                        }

                        // 対象の文字列をとる
                        int nAS = fromMacro.IndexOf("{");
                        int nAE = fromMacro.IndexOf("}");

                        // 中身がない場合
                        if (nAS + 1 >= nAE)
                        {
                            // An empty >{} returns here with nothing added.
                            return;
                        }
                        string strTemp = fromMacro.Substring(nAS + 1, nAE - nAS - 1);
                        //中身の処理
                        string subMacro = "";

                        // Recursive call
                        MacroParsing(strTemp, ref subMacro, iRoopCnt + 1, ref lstMacroKey);

                        // 処理できた場合だけ次へすすめる。
                        if (strTemp.Length == subMacro.Length)
                        {
                            // Unlike FOR, this block entry runs once.
                            MACROKEY rcd;
                            rcd.macro = subMacro;
                            rcd.count = 1;
                            lstMacroKey.Add(rcd);
                            // 次に比較対照になる文字列を次へ送る
                            if (fromMacro.Length > (nAE + 1))
                            {
                                if (fromMacro.Substring(nAE + 1, 1).Equals(","))
                                {
                                    nAE++;
                                }
                            }
                            // nAE already indexes fromMacro, so nAE + 1 characters cover through
                            // '}' or the trailing comma.
                            toMacro += fromMacro.Substring(0, nAE + 1);
                            fromMacro = fromMacro.Substring(nAE + 1);
                            continue;
                        }
                        else
                        {
                            // On a partial body, toMacro gets the two characters >{ plus the
                            // accepted part of the body.
                            toMacro += fromMacro.Substring(0, subMacro.Length + 2);
                        }
                        return;
                    }
                }
                catch
                {
                    return;
                }

                work = "";
                // ここから抜けてくる処理は、通常マクロ
                int nComma = fromMacro.IndexOf(",");
                int nPls = fromMacro.IndexOf("+");
                int nAnd = fromMacro.IndexOf(">");
                int nPos = -1;

                if (0 <= nComma)
                {
                    nPos = nComma;
                }

                if (-1 == nPos || (0 <= nPls && nPls < nPos))
                {
                    nPos = nPls;
                }

                if (-1 == nPos || (0 <= nAnd && nAnd < nPos))
                {
                    nPos = nAnd;
                }

                if (0 < nPos)
                {
                    work = fromMacro.Substring(0, nPos);
                }
                if (0 >= work.Length)
                {
                    work = fromMacro;
                }

                try
                {
                    // orgWork keeps the token with its wait and gauge; work is cut down to the
                    // bare name for the table lookups.
                    orgWork = work;

                    // A name followed by a wait, as in A(0.5), is cut at '('. Without a wait, a
                    // closing '|' inside a '>' chain is cut off, so B| is looked up as B.
                    int nEnb = work.IndexOf("(");
                    if (0 < nEnb)
                    {
                        work = work.Substring(0, nEnb);
                    }
                    else if (true == bAnd)
                    {
                        nEnb = work.IndexOf("|");
                        if (0 < nEnb)
                        {
                            work = work.Substring(0, nEnb);
                        }
                    }

                    bool bCheckY = false;
                    bool bJoystick = false;
                    // Names starting with LS or RS, other than LSB and RSB, are stick moves and
                    // must appear in MacroJoystickData.
                    if (2 <= work.Length)
                    {
                        // ジョイスティック
                        if (work.Substring(0, 2).Equals("LS") || work.Substring(0, 2).Equals("RS"))
                        {
                            if (!work.Substring(2, 1).Equals("B"))           //Cover both LSB and RSB, Should go straight to LSD and RSD
                            {
                                bJoystick = true;
                                int nGauge = work.IndexOf("[");
                                int nGaugeE = work.IndexOf("]");
                                // An optional gauge [n] must hold an int; empty or non-numeric
                                // brackets stop parsing. For LSL[50] the name checked is LSL.
                                if (0 <= nGauge)
                                {
                                    if (nGauge + 1 >= nGaugeE)
                                    {
                                        break;
                                    }
                                    int nRet;
                                    if (!int.TryParse(work.Substring(nGauge + 1, nGaugeE - nGauge - 1), out nRet))
                                    {
                                        break;
                                    }
                                    //通常データ
                                    work = work.Substring(0, nGauge);
                                }
                                foreach (string strTemp in MacroJoystickData)
                                {
                                    if (strTemp == work)
                                    {
                                        bCheckY = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Any other name must be a key of MacroSwitchData, compared case-sensitively.
                    if (false == bJoystick)
                    {
                        foreach (string strTemp in MacroSwitchData.Keys.ToList())
                        {
                            if (strTemp == work)
                            {
                                bCheckY = true;
                                break;
                            }
                        }
                    }
                    // 括弧はスキップ
                    if (false == bCheckY)
                    {
                        nEnb = orgWork.IndexOf("(");
                        // An unknown name stops parsing, unless the token starts with '(' and so
                        // is a bare wait such as (1.5).
                        if (0 == nEnb)
                        {
                            bCheckY = true;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // 単位プロセスにつめる処理
                    if (true == bCheckY)
                    {
                        // nB becomes the index just past the token in fromMacro: after ')' when
                        // there is a wait, otherwise the token length. For A(0.5),B, nB is 6.
                        bool bCheckK = true;
                        int nA = 0;
                        int nB = orgWork.Length;

                        // A bare wait starting at position 0 skips this check, so its number is
                        // first parsed when MacroSleep runs.
                        nEnb = orgWork.IndexOf("(");
                        if (0 < nEnb)
                        {
                            nA = orgWork.IndexOf("(");
                            nB = orgWork.IndexOf(")");
                            // Empty parentheses, or a wait that is not a double, stop parsing.
                            if (nA + 1 >= nB)
                            {
                                break;
                            }
                            double dRet;
                            bCheckK = double.TryParse(orgWork.Substring(nA + 1, nB - nA - 1), out dRet);
                            nB++;
                        }

                        if (true == bCheckK)
                        {
                            // '+' または ',' の直後に '>' が続く場合は中断
                            if (fromMacro.Length > nB)
                            {
                                if (fromMacro.Substring(nB, 1).Equals("+") && fromMacro.Substring(nB + 1, 1).Equals(">"))
                                {
                                    break;
                                }

                                if (fromMacro.Substring(nB, 1).Equals(",") && fromMacro.Substring(nB + 1, 1).Equals(">"))
                                {
                                    break;
                                }

                                if (fromMacro.Substring(nB, 1).Equals(",") || fromMacro.Substring(nB, 1).Equals("+") || fromMacro.Substring(nB, 1).Equals(">") || fromMacro.Substring(nB, 1).Equals("|"))
                                {
                                    // A '|' closes a '>' chain. The flag clears and nB moves past
                                    // the '|', so the slice also takes the delimiter after it: for
                                    // B(0.5)|,C, 8 characters are taken. A '|' outside a chain is
                                    // treated like a comma.
                                    if ((fromMacro.Substring(nB, 1).Equals("|") == true) && bAnd == true)
                                    {
                                        bAnd = false;
                                        nB++;               //ulitimate亜種のためのデクリメント対策
                                    }
                                    else if (fromMacro.Substring(nB, 1).Equals(">"))
                                    {
                                        bAnd = true;
                                    }
                                    else if (fromMacro.Substring(nB, 1).Equals("+"))
                                    {
                                        bPlus = true;
                                    }
                                    else
                                    {
                                        bAnd = false;
                                        bPlus = false;
                                    }


                                    if (true == bAnd && true == bPlus)
                                    {
                                        break;
                                    }

                                    int nSlice = nB;
                                    // When '{' follows '>', the '>' is left in fromMacro for the
                                    // >{ branch. strPrs still ends with '>', so the unit is played
                                    // as a hold.
                                    if (fromMacro.Substring(nB, 1).Equals(">") && fromMacro.Substring(nB + 1, 1).Equals("{"))
                                    {
                                        nSlice--;
                                    }

                                    strPrs += fromMacro.Substring(0, nB + 1);      // ","までマクロを抽出して 単位プロセスに登録する
                                    toMacro += fromMacro.Substring(0, nSlice + 1); // 出力マクロを更新する
                                    fromMacro = fromMacro.Substring(nSlice + 1);   // マクロから使った部分を消す
                                    continue;
                                }
                                // Anything other than a delimiter right after the token, such as
                                // text after ')', stops parsing.
                                break;
                            }

                            strPrs += fromMacro.Substring(0); // 残りのマクロを 単位プロセスに登録する
                            toMacro += fromMacro.Substring(0); // 出力マクロを更新する

                            break;
                        }
                        break;
                    }
                }
                catch
                {
                    // Index errors end the call and skip the final flush. For A> alone, the
                    // look-ahead for '{' throws and nothing is added.
                    return;
                }
            }
            // リスト更新
            if (0 == iRoopCnt && 1 <= strPrs.Length)
            {
                MACROKEY rcd;
                rcd.macro = strPrs;
                rcd.count = 1;
                lstMacroKey.Add(rcd);
            }
        }
        #region "マクロコントローラ"

        // マクロ操作

        /// <summary>
        /// マクロの動作本体
        /// </summary>
        public static async void GoKeyMacro()
        {
            // The method returns at its first await, so the caller continues while the task plays.
            // It returns at once unless PlayForm.MacroPanel has been set.
            await Task.Run(() =>
            {
                if (PlayForm.MacroPanel == null)
                {
                    return;
                }
                // Every step below checks this flag and MacroPanel, so clearing either one ends
                // playback at the next check.
                PlayForm.MacroPanel.bMacroRun = true;
                PlayForm.MacroPanel.BackColor = ColorTranslator.FromHtml(PlayForm.MacroPanel.settingPanel.PanelColorOutput);
                try
                {
                    // iMax is read once, so entries added after the run starts are not played.
                    int iMax = PlayForm.MacroPanel.lstMacroKey.Count;
                    for (int i = 0; i < iMax; i++)
                    {
                        if (PlayForm.MacroPanel == null || !PlayForm.MacroPanel.bMacroRun)
                        {
                            break;
                        }

                        // GoKeyMacro2 returns the last index it played. A hold unit also plays the
                        // next entry and returns that index, so i++ moves past it. A negative
                        // return stops the run.
                        i = GoKeyMacro2(PlayForm.MacroPanel.lstMacroKey, i);
                        if (i < 0)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    return;
                }
                finally
                {
                    if (PlayForm.MacroPanel != null)
                    {
                        PlayForm.MacroPanel.bMacroRun = false;
                        PlayForm.MacroPanel.BackColor = ColorTranslator.FromHtml(PlayForm.MacroPanel.settingPanel.PanelColorBack);
                        // With the reference dropped, a later call returns at once unless
                        // MacroPanel is set again.
                        PlayForm.MacroPanel = null;
                    }
                }
            });
        }
        /// <summary>
        /// Plays entry num, count times. It returns num, or the index of a following entry it also
        /// played, or -1 when any step throws, for example on a name missing from MacroSwitchData
        /// or a bad wait number.
        /// </summary>
        private static int GoKeyMacro2(List<MACROKEY> lstMacroKey, int num)
        {
            try
            {
                string thisMacro = lstMacroKey[num].macro;
                int iCount = lstMacroKey[num].count;
                bool bCheckY;

                for (int j = 0; j < iCount; j++)
                {
                    if (PlayForm.MacroPanel == null || !PlayForm.MacroPanel.bMacroRun)
                    {
                        break;
                    }


                    bCheckY = false;
                    // Outer commas are trimmed and the rest is split, so A,B(1), plays A and then
                    // B. bCheckY is reset for each repeat, not for each piece.
                    string[] strWork = thisMacro.Trim(new char[] { ',' }).Split(',');

                    // 複数判定

                    int cnt = strWork.Length;
                    for (int i = 0; i < cnt; i++)
                    {
                        if (PlayForm.MacroPanel == null || !PlayForm.MacroPanel.bMacroRun)
                        {
                            break;
                        }
                        string strMacro = strWork[i];

                        // and判定

                        if (strMacro.Last() == '>' && lstMacroKey.Count >= (num + 1))
                        {
                            bCheckY = true;
                            strMacro = strMacro.Trim(new char[] { '>' });
                        }
                        // A piece starting with '(' is a bare wait and sends nothing.
                        if (0 == strMacro.IndexOf('('))
                        {
                            // sleep
                            MacroSleep(strMacro);
                        }
                        else if (0 > strMacro.IndexOf('+') && 0 > strMacro.IndexOf('>') && false == bCheckY)
                        {
                            string strKey = MacroGetKey(strMacro);
                            if (2 <= strKey.Length)
                            {
                                // ジョイスティック
                                if (strKey.Substring(0, 2).Equals("LS") || strKey.Substring(0, 2).Equals("RS"))
                                {
                                    if (!strKey.Substring(2, 1).Equals("B"))           //Cover both LSB and RSB, Should go straight to LSD and RSD
                                    {
                                        // With ch empty, MacroJoystick sets a second axis only for
                                        // a diagonal such as LSUL.
                                        int key1= 0;
                                        int key2= 0;
                                        byte move1 = 0;
                                        byte move2 = 0;
                                        byte neutral1 = 0;
                                        byte neutral2 = 0;

                                        MacroJoystick(strMacro, "", ref key1,ref move1, ref neutral1,ref key2, ref move2, ref neutral2);
                                        // USB送信
                                        PlayForm.writeData(key1, move1, key2, move2);

                                        // sleep
                                        MacroSleep(strMacro);

                                        PlayForm.writeData(key1, neutral1, key2, neutral2);
                                        continue;
                                    }
                                }
                            }
                            // A name that is not in the table throws KeyNotFoundException; the
                            // catch turns it into -1 and the run stops.
                            int nDevice = MacroSwitchData[strKey];

                            // USB送信
                            PlayForm.writeData(nDevice, 100, 0, 255);
                            // sleep
                            MacroSleep(strMacro);

                            // USB送信
                            PlayForm.writeData(nDevice, 0, 0, 255);
                        }
                        else if (0 < strMacro.IndexOf('+'))
                        {
                            // Combination: every key in A+B is set in one 60-slot buffer and sent
                            // with a single writeData2 call. The keys are held for the first wait
                            // found in the whole piece, so A(1)+B(2) waits 1 s. A second buffer
                            // write then sets each key back to its rest value.
                            List<int> lstJoy = new List<int>();
                            List<byte> lstPow = new List<byte>();
                            string[] strsMacro = strMacro.Split('+');
                            // Slots come from PlayForm.WriteSwitchData for each code; updates
                            // flags the slots that datas fills.
                            byte[] datas = new byte[60];
                            byte[] updates = new byte[60];

                            foreach (string strJuge in strsMacro)
                            {
                                // 接続
                                string strKey = MacroGetKey(strJuge);
                                bool bJoystick = false;
                                if (2 <= strKey.Length)
                                {
                                    // ジョイスティック
                                    if (strKey.Substring(0, 2).Equals("LS") || strKey.Substring(0, 2).Equals("RS"))
                                    {
                                        if (!strKey.Substring(2, 1).Equals("B"))           //Cover both LSB and RSB, Should go straight to LSD and RSD
                                        {
                                            bJoystick = true;
                                            int key1 = 0;
                                            int key2 = 0;
                                            byte move1 = 0;
                                            byte move2 = 0;
                                            byte neutral1 = 0;
                                            byte neutral2 = 0;
                                            byte work;
                                            MacroJoystick(strJuge, "+", ref key1, ref move1, ref neutral1, ref key2, ref move2, ref neutral2);

                                            // USB送信（データ化）

                                            work = PlayForm.WriteSwitchData[key1];
                                            datas[work] = move1;
                                            updates[work] = 1;

                                            lstJoy.Add(key1);
                                            // neutral1 is the stick's rest value, kept in lstPow
                                            // for the release write.
                                            lstPow.Add(neutral1);

                                            // Because ch is '+', key2 is set only for a diagonal.
                                            if (0 < key2)
                                            {
                                                work = PlayForm.WriteSwitchData[key2];
                                                datas[work] = move2;
                                                updates[work] = 1;

                                                lstJoy.Add(key2);
                                                lstPow.Add(neutral2);
                                            }
                                        }
                                    }
                                }
                                if (false == bJoystick)
                                {
                                    int nDev = MacroSwitchData[strKey];
                                    byte slot = PlayForm.WriteSwitchData[nDev];

                                    // USB送信（データ化）
                                    datas[slot] = 100;
                                    updates[slot] = 1;
                                    lstJoy.Add(nDev);
                                    // Buttons rest at 0.
                                    lstPow.Add(0);
                                }

                                if (PlayForm.MacroPanel == null || !PlayForm.MacroPanel.bMacroRun)
                                {
                                    break;
                                }
                            }
                            // USB送信
                            PlayForm.writeData2(datas, updates);
                            // sleep
                            if (PlayForm.MacroPanel != null && PlayForm.MacroPanel.bMacroRun)
                            {
                                MacroSleep(strMacro);
                            }

                            // ゼロクリア
                            for (int n = 0; n < 60; n++)
                            {
                                datas[n] = 0;
                                updates[n] = 0;
                            }

                            // USB送信（データ化）
                            int k = 0;
                            foreach (int key in lstJoy)
                            {
                                byte slot = PlayForm.WriteSwitchData[key];
                                byte rest = lstPow[k++];
                                datas[slot] = rest;
                                updates[slot] = 1;
                            }
                            // USB送信
                            PlayForm.writeData2(datas, updates);

                        }
                        else if (0 < strMacro.IndexOf('>') || (true == bCheckY))
                        {
                            // Chain: the keys in A>B are sent one at a time, each followed by its
                            // own wait, and all stay held until the chain ends.
                            bool bCheck = false;
                            List<int> lstJoy = new List<int>();
                            List<byte> lstPow = new List<byte>();

                            // A trailing '|' releases all held keys in one writeData2 call instead
                            // of one by one in reverse.
                            if (strMacro.EndsWith("|"))
                            {
                                bCheck = true;
                                strMacro = strMacro.Substring(0, strMacro.Length - 1);
                            }
                            // 接続
                            string[] strsMacro = strMacro.Split('>');
                            foreach (string strJuge in strsMacro)
                            {
                                // 接続
                                string strKey = MacroGetKey(strJuge);
                                bool bJoystick = false;
                                if (2 <= strKey.Length)
                                {
                                    // ジョイスティック
                                    if (strKey.Substring(0, 2).Equals("LS") || strKey.Substring(0, 2).Equals("RS"))
                                    {
                                        if (!strKey.Substring(2, 1).Equals("B"))           //Cover both LSB and RSB, Should go straight to LSD and RSD
                                        {
                                            bJoystick = true;
                                            int key1 = 0;
                                            int key2 = 0;
                                            byte move1 = 0;
                                            byte move2 = 0;
                                            byte neutral1 = 0;
                                            byte neutral2 = 0;

                                            MacroJoystick(strJuge, ">", ref key1,  ref move1, ref neutral1, ref key2,  ref move2, ref neutral2);

                                            // USB送信
                                            PlayForm.writeData(key1, move1, key2, move2);
                                            // With ch '>', key2 is always the same stick's other
                                            // axis, so both axes are recorded and later restored.
                                            lstJoy.Add(key1);
                                            lstJoy.Add(key2);
                                            lstPow.Add(neutral1);
                                            lstPow.Add(neutral2);
                                        }
                                    }
                                }
                                if (false == bJoystick)
                                {
                                    int nDev = MacroSwitchData[strKey];

                                    // USB送信
                                    PlayForm.writeData(nDev, 100, 0, 255);
                                    lstJoy.Add(nDev);
                                    lstPow.Add(0);
                                }

                                // sleep
                                MacroSleep(strJuge);

                                if (PlayForm.MacroPanel == null || !PlayForm.MacroPanel.bMacroRun)
                                {
                                    break;
                                }
                            }
                            // A hold unit plays the next entry while these keys are down. num
                            // takes the returned index so the caller skips that entry, or -1 if it
                            // failed.
                            if (true == bCheckY)
                            {
                                num = GoKeyMacro2(lstMacroKey, num + 1);
                            }

                            // and判定
                            if (true == bCheck)
                            {
                                byte[] datas = new byte[60];
                                byte[] updates = new byte[60];
                                // ゼロクリア
                                for (int n = 0; n < 60; n++)
                                {
                                    datas[n] = 0;
                                    updates[n] = 0;
                                }

                                // USB送信（データ化）
                                int k = 0;
                                foreach (int nWork in lstJoy)
                                {
                                    byte nDev = PlayForm.WriteSwitchData[nWork];
                                    byte nRest = lstPow[k++];

                                    datas[nDev] = nRest;
                                    updates[nDev] = 1;
                                }
                                // USB送信
                                PlayForm.writeData2(datas, updates);

                            }
                            else
                            {
                                // The release runs in reverse. When the entry before is a stick
                                // axis code (LSL 23 up to RSD 26), both go out in one writeData
                                // call and n steps back by two.
                                for (int n = lstJoy.Count - 1; n >= 0; n--)
                                {
                                    int key1 = lstJoy[n];
                                    byte move1 = lstPow[n];
                                    int key2 = 0;
                                    byte move2 = 0;
                                    // ひとつ前がジョイスティックの場合は一緒に戻す
                                    if ((0 < n) && MacroSwitchData["LSL"] <= lstJoy[n - 1] && MacroSwitchData["RSD"] >= lstJoy[n - 1])
                                    {
                                        key2 = lstJoy[n - 1];
                                        move2 = lstPow[n - 1];
                                        n--;
                                    }
                                    PlayForm.writeData(key1, move1, key2, move2);
                                }
                            }
                            // A failed nested entry ends the remaining pieces of this repeat.
                            if (0 > num)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception gives -1, which makes GoKeyMacro stop the run.
                num = -1;
            }
            return num;
        }
        /// <summary>
        /// The wait is the number between the first '(' and the first ')', in seconds, with a
        /// default of 0.2. A(0.5) gives 500 ms and A gives 200 ms. double.Parse throws on a bad
        /// number, which GoKeyMacro2 turns into -1.
        /// </summary>
        private static int MacroSleep(string str)
        {
            // 表示する秒数で指定
            double dTime = 0.2;
            int nA = str.IndexOf('(');
            int nB = str.IndexOf(')');
            if (0 <= nA && 2 <= nB)
            {
                dTime = double.Parse(str.Substring(nA + 1, nB - nA - 1));
            }
            int nRet = (int)(dTime * 1000);

            // Without a panel nothing waits, but the computed milliseconds are still returned.
            if (PlayForm.MacroPanel != null)
            {
                PlayForm.MacroPanel.TaskSleep(nRet);
            }
            return nRet;
        }
        /// <summary>
        /// Returns the text before '(' when '(' is past position 0, otherwise the whole string. A
        /// gauge such as LSL[50] therefore stays attached, and only its first characters are used
        /// for stick names.
        /// </summary>
        private static string MacroGetKey(string str)
        {
            string key;

            int nB = str.IndexOf('(');
            if (0 < nB)
            {
                key = str.Substring(0, nB);
            }
            else
            {
                key = str;
            }
            return key;
        }
        private static void MacroJoystick(string str, string ch, ref int key1,ref byte move1, ref byte neutral1, ref int key2,  ref byte move2, ref byte neutral2)
        {
            // movePercent is the gauge [n] divided by 100, with a default of 1. L and D subtract
            // neutral times percent from neutral, R and U add it, and the result is truncated to
            // byte. LSL[50] gives 63 - 31.5 = 31, LSR gives 126, LSU gives 128 and LSD gives 0.
            double movePercent = 1;

            int nEgD = str.IndexOf('[');
            int nEgE = str.IndexOf(']');
            if (0 <= nEgD && 2 <= nEgE)
            {
                movePercent = double.Parse(str.Substring(nEgD + 1, nEgE - nEgD - 1)) / 100;
            }

            move1 = 0;
            // The first three characters give the axis code, so LSL and LSR both give 23.
            key1 = MacroSwitchData[str.Substring(0, 3)];
            string mPos = str.Substring(2, 1);
            if (mPos.Equals("L"))
            {
                move1 = (byte)(JoyXNeutral - (JoyXNeutral) * movePercent);
                neutral1 = JoyXNeutral;
            }
            else if (mPos.Equals("R"))
            {
                move1 = (byte)(JoyXNeutral + (JoyXNeutral) * movePercent);
                neutral1 = JoyXNeutral;
            }
            else if (mPos.Equals("U"))
            {
                move1 = (byte)(JoyYNeutral + (JoyYNeutral) * movePercent);
                neutral1 = JoyYNeutral;
            }
            else if (mPos.Equals("D"))
            {
                move1 = (byte)(JoyYNeutral - (JoyYNeutral) * movePercent);
                neutral1 = JoyYNeutral;
            }

            // key2 and move2 default to 0; neutral2 keeps the caller's value unless it is set
            // below.
            key2 = 0;
            move2 = 0;
            // もう一方の軸をニュートラルにする
            if (ch.Equals(">"))
            {
                // Only in a '>' chain, the other axis of the same stick is sent too, held at that
                // axis's neutral for both move and rest. Codes are per axis, so LSD also matches
                // this LSU test and RSR matches the RSL test.
                if (key1 == MacroSwitchData["LSU"])       //LS 縦 → LS 横
                {
                    key2 = MacroSwitchData["LSL"];
                    move2 = JoyXNeutral;
                    neutral2 = JoyXNeutral;

                }
                else if (key1 == MacroSwitchData["LSL"]) //LS 横 → LS 縦
                {
                    key2 = MacroSwitchData["LSU"];
                    move2 = JoyYNeutral;
                    neutral2 = JoyYNeutral;
                }
                else if (key1 == MacroSwitchData["RSU"])  //RS 縦 → RS 横
                {
                    key2 = MacroSwitchData["RSL"];
                    move2 = JoyXNeutral;
                    neutral2 = JoyXNeutral;
                }
                else if (key1 == MacroSwitchData["RSL"])  //RS 横 → RS 縦
                {
                    key2 = MacroSwitchData["RSU"];
                    move2 = JoyYNeutral;
                    neutral2 = JoyYNeutral;
                }
            }

            // 斜め方向
            if (3 < str.Length)
            {
                // A fourth letter adds the second axis of a diagonal with the same percentage,
                // replacing the other-axis values set for '>'. LSUL gives key1 24 moved up and
                // key2 23 moved left. A '(' or '[' in fourth place matches no direction and adds
                // nothing.
                string xPos = str.Substring(3, 1);
                if (xPos.Equals("L"))
                {
                    key2 = MacroSwitchData[str.Substring(0, 2) + xPos];
                    move2 = (byte)(JoyXNeutral - (JoyXNeutral) * movePercent);
                    neutral2 = JoyXNeutral;
                }
                else if (xPos.Equals("R"))
                {
                    key2 = MacroSwitchData[str.Substring(0, 2) + xPos];
                    move2 = (byte)(JoyXNeutral + (JoyXNeutral) * movePercent);
                    neutral2 = JoyXNeutral;
                }
                else if (xPos.Equals("U"))
                {
                    key2 = MacroSwitchData[str.Substring(0, 2) + xPos];
                    move2 = (byte)(JoyYNeutral + (JoyYNeutral) * movePercent);
                    neutral2 = JoyYNeutral;
                }
                else if (xPos.Equals("D"))
                {
                    key2 = MacroSwitchData[str.Substring(0, 2) + xPos];
                    move2 = (byte)(JoyYNeutral - (JoyYNeutral) * movePercent);
                    neutral2 = JoyYNeutral;
                }
            }
        }
        #endregion
    }
}
