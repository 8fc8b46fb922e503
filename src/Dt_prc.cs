/*
 * Builds photo and text file paths, pulls bare file names out of paths, and handles the
 * delimiter-packed strings that hold photo and remark fields. For those strings it can append an
 * item, count items, read or delete the item at an index, read a 1-based field, or decode a
 * separator-terminated list of offset byte values into UTF-8 text. Get_Picfl_Count feeds the range
 * checks in Getint_Picfl, Delint_Picfl and Get_Picfl. The splitting methods catch their own
 * exceptions and return an empty or unchanged string instead. Two converters move dates between
 * yyyyMMdd strings and DateTimePicker text.
 */
using System;
using System.Text;
using System.Data.SQLite;       // ADO.NET
using System.Windows.Forms;
using System.IO;

namespace OpenCvShp_Ap
{
    class Dt_prc
    {
        /// <summary>
        /// Returns "" when either argument is null or empty. Otherwise it joins the two, adding
        /// .jpg only if the name does not already contain .jpg anywhere: (dir, "p1") gives
        /// dir\p1.jpg, while (dir, "p1.jpg") is kept as is.
        /// </summary>
        public static string pic_FlName(string hpath, string flname)
        {
            string ret = "";
            int w;

            if (hpath == null || hpath == "")
            {
                return ret;
            }
            if (flname == null || flname == "")
            {
                return ret;
            }
            w = flname.IndexOf(DtConst.fl_jpgext);
            if (w < 0)
            {
                ret = Path.Combine(hpath, flname + DtConst.fl_jpgext);
            }
            else
            {
                ret = Path.Combine(hpath, flname);
            }
            return ret;
        }

        /// <summary>
        /// Strips both the directory and everything from the first dot of the file name onward, by
        /// way of Get_FnameOnly.
        /// </summary>
        public static string pic_NameOnly(string flpath)
        {
            return Get_FnameOnly(flpath);
        }

        /// <summary>
        /// Uses the same empty-argument rule as pic_FlName, but .txt is always appended, even when
        /// flname already carries an extension.
        /// </summary>
        public static string txt_FlName(string hpath, string flname)
        {
            string ret = "";

            if (hpath == null || hpath == "")
            {
                return ret;
            }
            if (flname == null || flname == "")
            {
                return ret;
            }
            ret = Path.Combine(hpath, flname + ".txt");
            return ret;
        }

        public static string txt_NameOnly(string flpath)
        {
            return Get_FnameOnly(flpath);
        }

        // パス名からファイル名だけ抽出する
        public static string Get_FnameOnly(string fpath)
        {
            int i_ff;
            int i_bfore;
            int w;
            string w_tmp;
            string ret = "";

            if (fpath == null || fpath == "")
            {
                return ret;
            }
            // Looks for a dot only after the last backslash or platform separator, so dots in
            // directory names are ignored. The cut is at the first such dot: "C:\d.x\a.b.jpg"
            // becomes "C:\d.x\a".
            i_ff = fpath.IndexOf(".", fpath.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar }) + 1);
            if (i_ff >= 0)
            {
                    w_tmp = fpath.Substring(0, i_ff);
            }
            else
            {
                    w_tmp = fpath;
            }

            // Walks every separator from left to right. When the loop ends, i_bfore is one past
            // the last separator, or 0 if there is none, so the remaining tail is the bare name; a
            // path ending in a separator yields "".
            i_bfore = 0;
            i_ff = 0;
            while (i_ff < w_tmp.Length)
            {
                i_ff = w_tmp.IndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar }, i_bfore);
                if (i_ff < 0)
                {
                    break;
                }
                i_bfore = i_ff + 1;
            }
            w = w_tmp.Length - i_bfore;
            ret = w_tmp.Substring(i_bfore, w);
            return ret;
        }


        // パス名からファイル名だけ抽出する
        // 拡張子はつけたまま
        public static string Get_FnameOnly2(string fpath)
        {
            int i_ff;
            int i_bfore;
            int w;
            string w_tmp;
            string ret = "";

            if (fpath == null || fpath == "")
            {
                return ret;
            }
            // Same separator walk as Get_FnameOnly but with no cut at a dot, so "C:\d\a.b.jpg"
            // returns "a.b.jpg".
            w_tmp = fpath;

            i_bfore = 0;
            i_ff = 0;
            while (i_ff < w_tmp.Length)
            {
                i_ff = w_tmp.IndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar }, i_bfore);
                if (i_ff < 0)
                {
                    break;
                }
                i_bfore = i_ff + 1;
            }
            w = w_tmp.Length - i_bfore;
            ret = w_tmp.Substring(i_bfore, w);
            return ret;
        }

        // 区切り文字　;
        public static string Add_Picfl(string sepa, string btext, string addtext)
        {
            // btext and addtext must not be null, since their Length and TrimEnd are used without
            // a check.
            string w_t = btext;
            string w_c;
            int siz = btext.Length;
            string w_s = addtext;
            string w_r;

            // Trailing NUL characters are cut from the new item first; if nothing is left, btext
            // is returned untouched.
            w_r = w_s.TrimEnd('\0');

            if (!(w_r.Equals("")))
            {
                // The separator is added only when btext is non-empty and does not already end
                // with it. sepa is compared against one character, so a longer separator never
                // matches and is always inserted. Example: (";", "a.jpg", "b.jpg") and (";",
                // "a.jpg;", "b.jpg") both give "a.jpg;b.jpg".
                if (siz > 0)
                {
                    w_c = w_t.Substring(siz - 1, 1);
                    if (w_c.Equals(sepa))
                    {
                        w_t = w_t + w_r;
                    }
                    else
                    {
                        w_t = w_t + sepa + w_r;
                    }
                }
                else
                {
                    if (btext.Equals(""))
                    {
                        w_t = w_t + w_r;
                    }
                    else
                    {
                        w_t = w_t + sepa + w_r;
                    }
                }
            }
            
            return w_t;
        }

        public static string Add_teki(string sepa, string btext, string addtext)
        {
            string w_t = btext;
            string w_c;
            int siz = btext.Length;
            // Every copy of sepa is removed from the new item so it cannot split into extra
            // fields. Unlike Add_Picfl, an empty item still appends a separator, and the first
            // item put into an empty btext gets a leading separator. So each call adds one slot:
            // (";", "", "x") gives ";x", then adding "" gives ";x;;", then adding "y" gives
            // ";x;;y".
            string w_r = addtext.Replace(sepa,"");
            string w_s = w_r;
            string w_r2;

            w_r2 = w_s.TrimEnd('\0');

            if (!(w_r2.Equals("")))
            {
                if (siz > 0)
                {
                    w_c = w_t.Substring(siz - 1, 1);
                    if (w_c.Equals(sepa))
                    {
                        w_t = w_t + w_r2;
                    }
                    else
                    {
                        if (btext.Equals(""))
                        {
                            w_t = w_t + w_r2;
                        }
                        else
                        {
                            w_t = w_t + sepa + w_r2;
                        }
                    }
                }
                else
                {
                    w_t = w_t + sepa + w_r2;
                }
            }
            else
            {
                // An empty item becomes a lone separator: one more is added if btext already ends
                // with sepa, otherwise two, and an empty btext becomes just sepa.
                w_r2 = sepa;
                if (siz > 0)
                {
                    w_c = w_t.Substring(siz - 1, 1);
                    if (w_c.Equals(sepa))
                    {
                        w_t = w_t + w_r2;
                    }
                    else
                    {
                        w_t = w_t + sepa + w_r2;
                    }
                }
                else
                {
                    w_t = w_t + w_r2;
                }
            }
            return w_t;
        }

        // 区切り文字とpara番号
        // 区切り文字　;  写真情報
        public static int Get_Picfl_Count(string sepa, string textt)
        {
            int ret = 0;
            int siz = 0;
            string tex;
            int bef;
            int ind;
            string w_t;

            tex = textt;

            try
            {
                // Counts segments by cutting off everything up to and including each separator. A
                // leading or middle empty segment counts, but a trailing separator adds none:
                // "a;b;c" and "a;b;c;" both give 3, ";a" gives 2, and "" gives 0. The cut skips
                // exactly one character, so sepa is taken to be one character long.
                if (tex != "")
                {
                    bef = 0;
                    ind = 0;
                    while (true)
                    {
                        siz = tex.Length;
                        if (siz <= 0)
                        {
                            break;
                        }
                        ret++;
                        ind = tex.IndexOf(sepa, 0);
                        if (ind < 0)
                        {
                            break;
                        }
                        bef = ind + 1;
                        tex = tex.Substring(bef,  siz - bef);
                    }
                }
            }
            catch (Exception e)
            {
                w_t = e.Message;
            }

            return ret;
        }

        // 区切り文字に基づいて、int番目の文字列を取得する
        // 区切り文字　;   写真名情報
        public static string Getint_Picfl(string sepa, int idx, string textt)
        {
            string ret = "";
            int siz;
            int ind, bef;
            string w_t;
            int count;
            int i;

            count = Get_Picfl_Count(sepa, textt);

            // An out-of-range index falls back to 0, so a bad index returns the first item rather
            // than "".
            i = idx;
            if (i < 0)
            {
                i = 0;
            }
            else if (i >= count)
            {
                i = 0;
            }

            try
            {
                if (textt != "")
                {
                    siz = 0;
                    bef = 0;
                    ind = 0;

                    while (true)
                    {
                        if (siz >= textt.Length)
                        {
                            ret = "";
                            break;
                        }

                        ind = textt.IndexOf(sepa, siz);

                        // The last field has no trailing separator and is returned whole once bef
                        // has reached the wanted index.
                        if (ind < 0)
                        {
                            if (bef >= i)
                            {
                                ret = textt.Substring(siz, textt.Length - siz);
                                break;
                            }
                            else
                            {
                                ret = "";
                                break;
                            }
                        }
                        // An empty field, with the separator right at siz, cancels the increment
                        // below, so idx counts only non-empty fields: for "a;;b", idx 1 returns
                        // "b". Get_Picfl_Count does count empty fields, so an idx accepted above
                        // can still run out of fields and return "", as idx 2 does here.
                        if (ind == siz)
                        {
                            bef--;
                        }
                        if (bef >= i)
                        {
                            ret = textt.Substring(siz, ind - siz);
                            break;
                        }
                        else
                        {
                            bef++;
                            siz = ind + 1;
                        }
                    }

                }

            }
            catch (Exception e)
            {
                // Any exception gives "". A null textt is one such case: its count is 0 and the
                // textt != "" test passes for null, so Length then throws.
                w_t = e.Message;
                ret = "";
            }

            return ret;
        }

        // 区切り文字　;   写真名情報
        // 区切り文字inの番目を削除する
        public static string Delint_Picfl(string sepa, int idx, string textt)
        {
            string ret = "";
            int siz;
            int ind, bef;
            string w_t;
            int count;
            int i;

            count = Get_Picfl_Count(sepa, textt);

            // Out-of-range indexes return textt unchanged, with nothing removed.
            i = idx;
            if (i < 0)
            {
                return (textt);
            }
            else if (i >= count)
            {
                return (textt);
            }

            try
            {
                if (textt != "")
                {
                    siz = 0;
                    bef = 0;
                    ind = 0;

                    while (true)
                    {
                        if (siz >= textt.Length)
                        {
                            break;
                        }
                        ind = textt.IndexOf(sepa, siz);

                        // The final field, which has no trailing separator, is appended only when
                        // it is field count-1 and is not the one being removed.
                        if (ind < 0)
                        {
                            if (bef < count - 1)
                            {
                                break;
                            }
                            if (bef == i)
                            {
                                break;
                            }
                            ret = ret + textt.Substring(siz, textt.Length - siz);
                            break;
                        }
                        // Each kept field is copied together with its trailing separator (ind -
                        // siz + 1 characters). Removing the middle of "a;b;c" gives "a;c",
                        // removing the first gives "b;c", and removing the last gives "a;b;" with
                        // its separator left in place.
                        if (bef != i)
                        {
                            ret = ret + textt.Substring(siz, ind - siz + 1);
                        }
                            
                        // Stops once field count-1 has been handled, so nothing after the last
                        // counted field is copied.
                        if (bef >= count - 1)
                        {
                            break;
                        }
                        bef++;
                        siz = ind + 1;
                    }

                }
                else
                {
                    return (ret);
                }

            }
            catch (Exception e)
            {
                // On an exception the input is returned unchanged.
                w_t = e.Message;
                ret = textt;
            }

            return ret;
        }

        public static string Get_Picfl(string sepa, string numb, string textt)
        {
            string ret = "";
            int count;
            int inum = 0;

            count = Get_Picfl_Count(sepa, textt);

            // numb is a field number written as text. Empty text, a single space, "0", non-numeric
            // text and values at or beyond the item count all select item 0. Negative numbers pass
            // through here and are reset to 0 by Getint_Picfl. A null numb throws, since nothing
            // in this method catches it.
            if (numb.Equals("") || numb.Equals(" ") || numb.Equals("0"))
            {
                inum = 0;
            }
            else
            {
                if (!Int32.TryParse(numb, out inum))
                {
                    inum = 0;
                }
                if (inum >= count)
                {
                    inum = 0;
                }
            }

            ret = Getint_Picfl(sepa, inum, textt);
            
            return ret;
        }

        // 区切り文字と ＆  選択フィールド番号
        public static string Get_Para(string sepa, string textt, int fld_no)
        {
            string ret = "";
            int siz;
            int ind, bef;
            string w_t;

            try
            {
                if (textt != "")
                {

                    siz = 0;
                    ind = 0;
                    bef = 0;

                    // fld_no is 1-based and, unlike in Getint_Picfl, empty fields are counted. For
                    // "a&b&c" with fld_no 2, the loop reads "a", then "b", and stops. fld_no 0 and
                    // 1 both return "a". With fld_no 5 the loop reaches the unterminated "c" with
                    // bef at 2, and since 3 < 5 it returns "".
                    while (true)
                    {
                        // A separator at the very end leaves siz at the end of the text, so asking
                        // for the empty field after it returns "".
                        if (siz >= textt.Length)
                        {
                            ret = "";
                            break;
                        }

                        ind = textt.IndexOf(sepa, siz);

                        if (ind < 0)
                        {
                            if (bef + 1 >= fld_no)
                            {
                                ret = textt.Substring(siz, textt.Length - siz);
                                break;
                            }
                            else
                            {
                                ret = "";
                                break;
                            }
                        }
                        bef++;
                        ret = textt.Substring(siz, ind - siz);
                        if (bef >= fld_no)
                        {
                            break;
                        }
                        else
                        {
                            siz = ind + 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                w_t = e.Message;
            }

            return ret;
        }


        // 区切り文字　|
        public static string Get_m_info(string sepa, string textt)
        {
            string ret = "";
            string w_s;
            int szi;
            int ind, bef,isum;
            string w_t,w_r;
            byte[] w_k = null;

            try
            {
                if (textt != "")
                {

                    // textt is a run of decimal numbers, each followed by sepa. Each number has
                    // 128 subtracted and its low byte stored, and the bytes are then decoded as
                    // UTF-8; "200|" stores byte 72. The array is sized by the text length, which
                    // is always enough because each number takes at least two characters. Unused
                    // zero bytes are trimmed after decoding.
                    w_k = new byte[textt.Length];

                    bef = 0;
                    ind = 0;
                    isum = 0;
                    while (true)
                    {
                        if (bef >= textt.Length)
                        {
                            break;
                        }

                        ind = textt.IndexOf(sepa, bef);

                        // Reading stops at the first empty field or when no separator remains, so
                        // a final number without a trailing separator is ignored.
                        if (ind < 0)
                        {
                            break;
                        }
                        w_s = textt.Substring(bef,ind - bef);

                        if (w_s == "")
                        {
                            break;
                        }
                        szi = int.Parse(w_s) - 128; //  UTF8 で値が入力されている為128引く
                        w_k[isum] = (byte)(szi);
                        isum++;
                        bef = ind + 1;
                    }
                    w_r = System.Text.Encoding.UTF8.GetString(w_k);

                    w_s = w_r.Trim('\0');

                    ret = w_s;
                }
            }
            catch (Exception e)
            {
                // A non-numeric field makes int.Parse throw, and the whole result becomes "".
                w_t = e.Message;
                ret = "";
            }

            return ret;
        }

        public static string date_Tostr(string dtp_txt)
        {
            string ret = "";
            DateTimePicker datetime = null;
            string w_s;
            try
            {
                // Parses by handing the text to a temporary DateTimePicker and reading back its
                // Value, then formats that value as yyyyMMdd with zero padding so month and day
                // always take two digits. Text the picker rejects throws here and leaves ret as
                // "".
                datetime = new DateTimePicker();

                datetime.Text = dtp_txt;
                ret = datetime.Value.Year.ToString("D4") + datetime.Value.Month.ToString("D2") + datetime.Value.Day.ToString("D2");
            }
            catch (Exception e)
            {
                w_s = e.Message;
            }
            // The temporary picker is disposed whether or not parsing succeeded.
            if (datetime != null)
            {
                datetime.Dispose();
            }
            return ret;
        }

        public static void date_Topick(string dt_str, DateTimePicker dtp)
        {
            int i;
            string w_s;
            try
            {
                // Text without 年 is read as digit-only yyyyMMdd. It is rewritten as 年/月/日 text
                // without zero padding, so month "03" becomes 3月, and then assigned to dtp.Text.
                i = dt_str.IndexOf("年");
                if (i < 0)
                {
                    // 20151103
                    int yy = (Convert.ToInt32(dt_str.Substring(0, 4)));
                    int mm = (Convert.ToInt32(dt_str.Substring(4, 2)));
                    int dd = (Convert.ToInt32(dt_str.Substring(6, 2)));

                    dtp.Text = (yy.ToString() + "年" + mm.ToString() + "月" + dd.ToString() + "日");
                }
                else
                {
                    // Text that already contains 年, 月 and 日 is passed through as is; if 月 or 日 is
                    // missing, the picker is left unchanged.
                    i = dt_str.IndexOf("月");
                    if (i > 0)
                    {
                        i = dt_str.IndexOf("日");
                        if (i > 0)
                        {
                            dtp.Text = dt_str;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                w_s = e.Message;
            }
        }
    }
}
