/*
 * Keeps a list of registered names. Add returns the name itself or, if it is taken, the first free
 * variant with a three-digit suffix, and registers whichever it returns; Remove frees a name for
 * reuse.
 */
using System;
using System.Collections.Generic;

namespace Mix.Tool.Utility
{
    /// <summary>
    /// 名前の衝突をチェックし解決する機能を持つサービスクラスです。
    /// </summary>
    public class NamingService
    {
        /// <summary>
        /// 名前の衝突回避に付加する数字の最大値
        /// </summary>
        private static int MAX_NUMBER = 999;

        /// <summary>
        /// 衝突を回避するための数字の上限をオーバーした場合に補足される例外クラスです。
        /// </summary>
        public class OverlapNumberException : Exception
        {
            public OverlapNumberException() : base() { }
        }

        List<string> m_List = new List<string>();

        public NamingService()
        {
        }

        /// <summary>
        /// 新しい名前を追加(登録)します。<br/>
        /// 引数 name が現在既に登録済みならば、新たな名前を生成し返します。
        /// </summary>
        /// <param name="name">追加登録しようとしている名前</param>
        /// <returns>登録を行った名前</returns>
        /// <exception cref="OverlapNumberException">
        /// 重複回避のために追加した数字の値が限界を超過しました。
        /// </exception>
        public string Add(string name)
        {
            //既に登録済みか？
            string regName = "";
            // Suffixed results are registered too, so adding "Box" three times returns "Box",
            // "Box_001" and "Box_002".
            if (m_List.Contains(name))
            {
                //重複回避の数字を追加して再チェック
                int aftNum; for (aftNum = 1; aftNum <= MAX_NUMBER && regName.Length == 0; ++aftNum)
                {
                    //指定の名前に番号を付加した名前を生成
                    string rslt;

                    // D3 pads the counter to three digits: "Box" with aftNum 7 gives "Box_007".
                    // The loop stops once regName is set.
                    rslt = string.Format("{0}_{1:D3}", name, aftNum);

                    //既に登録されていない場合採用する
                    if (m_List.Contains(rslt) == false)
                        regName = rslt;
                }
                // Still empty means Box_001 through Box_999 are all taken; the exception leaves
                // the list unchanged.
                if (regName.Length == 0)
                    throw new OverlapNumberException();
            }
            else
            {
                regName = name;
            }
            m_List.Add(regName);
            return (regName);
        }

        /// <summary>
        /// 名前を削除(除外)します。
        /// </summary>
        /// <param name="name"></param>
        public void Remove(string name)
        {
            // After "Box_001" is removed, the next Add("Box") returns "Box_001" again, because the
            // search restarts at 1.
            if (m_List.Contains(name))
                m_List.Remove(name);
        }
    }
}
