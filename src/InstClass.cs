/*
 * Reads and writes license values under a fixed subkey of HKEY_CURRENT_USER, validates a license
 * key by its first 13 characters, and turns a stored or key-embedded expiry value into a status
 * code. Inst_LicenCheck maps each key character through G_sys.lic_tbl and G_sys.lic_etbl into
 * G_sys.lic_w. Inst_PeriodCheck2 reads its expiry parts back out of lic_w, so it gives a
 * meaningful result only after a key has been checked. Both period checks store the expiry they
 * derive in G_sys.licen_k. The Put methods open the subkey for writing but never create it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace OpenCvShp_Ap
{
    class InstClass
    {
        // ライセンス番号取得
        public static string Inst_Licen_Get()
        {
            string ret = "";
            RegistryKey mkey;
            // Unlike the other readers, this one has no try block, so a registry error or a
            // non-string value reaches the caller. A missing subkey gives "", and a missing value
            // gives null.
            mkey = Registry.CurrentUser.OpenSubKey("DORSABEX");
            if (mkey == null)
            {
                return ret;
            }
            ret = (string)mkey.GetValue("Licen");
            mkey.Close();
            return ret;
        }
        // 有効期間取得
        public static string Inst_Period_Get()
        {
            string ret = "";
            try
            {
                RegistryKey mkey;
                mkey = Registry.CurrentUser.OpenSubKey("DORSABEX");
                if (mkey == null)
                {
                    return ret;
                }
                // A missing value makes GetValue return null, which is returned as is; only an
                // absent subkey gives "".
                ret = (string)mkey.GetValue("Period");
                mkey.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Inst_Peri1", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = "";
            }
            return ret;
        }
        // 有効期間チェック
        public static int Inst_PeriodCheck()
        {
            int ret = 0;
            string hzuke = "";
            string w_s;
            int    w;
            int w_p;
            int w_fu, w_fg, w_fd;
            DateTime dt;
            string w_ts;
            int w_t;
            string w_ths;
            int w_th;
            string w_tts;
            int w_tt;
            
            try
            {
                // The first-use value takes priority; Period is read only when that value is null
                // or empty.
                hzuke = Inst_First_Get();
                if (string.IsNullOrEmpty(hzuke))
                {
                    RegistryKey mkey;
                    mkey = Registry.CurrentUser.OpenSubKey("DORSABEX");
                    if (mkey == null)
                    {
                        return -1;
                    }
                    hzuke = (string)mkey.GetValue("Period");
                    mkey.Close();
                }
                if (hzuke == null || hzuke == "")
                {
                    return -1;
                }
                // One fixed value returns 0 at once, before any decoding.
                if (hzuke == "20160601") { return ret; }
                // The stored value is shaped like yyyyMMdd but shifted: its first four digits get
                // 321 added, and the next two and last two have 12 and 23 subtracted. Each part is
                // padded back to its width and all are joined into one eight-digit number. A part
                // that goes negative formats with a minus sign, so Convert.ToInt32 throws and the
                // method shows a message and returns 0.
                w_s = hzuke.Substring(0, 4);
                w = Convert.ToInt32(w_s);
                w_p = w + 321;
                w_s = w_p.ToString("0000");
                w_fu = Convert.ToInt32(w_s);

                w_s = hzuke.Substring(4, 2);
                w = Convert.ToInt32(w_s);
                w_p = w - 12;
                w_s = w_p.ToString("00");
                w_fg = Convert.ToInt32(w_s);

                w_s = hzuke.Substring(6, 2);
                w = Convert.ToInt32(w_s);
                w_p = w - 23;
                w_s = w_p.ToString("00");
                w_fd = Convert.ToInt32(w_s);

                w_s = w_fu.ToString("0000") + w_fg.ToString("00") + w_fd.ToString("00");
                w = Convert.ToInt32(w_s);
                // The decoded value is stored here even if the status later comes out as expired.
                G_sys.licen_k = w_s;
                
                // 今日
                dt = System.DateTime.Now;
                // Dates are compared as yyyyMMdd integers, whose numeric order matches calendar
                // order.
                w_ts = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00");

                w_t = Convert.ToInt32(w_ts);

                // 今日　＋　１ヶ月
                dt = System.DateTime.Now.AddMonths(1);
                w_ths = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00");
                w_th = Convert.ToInt32(w_ths);

                // 今日　＋　１０日
                dt = System.DateTime.Now.AddDays(10);
                w_tts = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00");
                w_tt = Convert.ToInt32(w_tts);

                // Status is 4 if the expiry is before today, 1 if it is at least one month away, 2
                // if it is at least ten days away, and 3 otherwise. An expiry 20 days ahead falls
                // below the one-month mark but past the ten-day mark, giving 2.
                if (w >= w_t)
                {
                    if (w >= w_th  )
                    {
                        ret = 1;    // 正常
                    }
                    else if ( w >= w_tt )
                    {
                        ret = 2;    // 期限迫る
                    }
                    else
                    {
                        ret = 3;
                    }
                }
                else
                {
                    ret = 4;    // 有効期限切れ
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Inst_Peri2", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = 0;
            }
            return ret;
        }

        // 有効期間チェック
        public static int Inst_PeriodCheck2()
        {
            int ret = 0;
            string hzuke = "";
            string w_s;
            string ym;
            int w;
            DateTime dt;
            string w_ts;
            int w_t;
            string w_ths;
            int w_th;
            string w_tts;
            int w_tt;

            try
            {
                // The expiry parts come from the decoded key: lic_w[1] plus 2016 forms the
                // four-digit first part, and lic_w[2] and lic_w[3] are padded to two digits each,
                // so lic_w[2] = 7 gives "07". lic_w must already hold a key filled in by
                // Inst_LicenCheck.
                w_s = G_sys.lic_w[1].ToString();
                ym = G_sys.lic_w[2].ToString("00");
                hzuke = G_sys.lic_w[3].ToString("00");
                w = Convert.ToInt32(w_s);
                w = w + 2016;
                w_s = w.ToString();
                hzuke = w_s + ym + hzuke;

                if (hzuke == null || hzuke == "")
                {
                    return -1;
                }
                // Unlike in Inst_PeriodCheck, licen_k is set before the fixed-value test, so it is
                // filled even when that test returns 0.
                G_sys.licen_k = hzuke;
                if (hzuke == "20160601") { return ret; }

                w = Convert.ToInt32(hzuke);
                // 今日
                dt = System.DateTime.Now;
                w_ts = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00"); ;
                w_t = Convert.ToInt32(w_ts);

                // 今日　＋　１ヶ月
                dt = System.DateTime.Now.AddMonths(1);
                w_ths = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00"); ;
                w_th = Convert.ToInt32(w_ths);

                // 今日　＋　１０日
                dt = System.DateTime.Now.AddDays(10);
                w_tts = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00"); ;
                w_tt = Convert.ToInt32(w_tts);

                // Same status mapping as in Inst_PeriodCheck, from 1 for far off to 4 for expired.
                if (w >= w_t)
                {
                    if (w >= w_th)
                    {
                        ret = 1;    // 正常
                    }
                    else if (w >= w_tt)
                    {
                        ret = 2;    // 期限迫る
                    }
                    else
                    {
                        ret = 3;
                    }
                }
                else
                {
                    ret = 4;    // 有効期限切れ
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Inst_Peri2", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = 0;
            }
            return ret;
        }

        // ライセンス番号書き込み
        public static int Inst_Licen_Put(string lice)
        {
            int ret = 0;
            RegistryKey mkey;
            try
            {
                // Opened for writing. A missing subkey returns -1 without creating it, an
                // exception returns -2 after a message box, and success returns 0.
                mkey = Registry.CurrentUser.OpenSubKey("DORSABEX",true);
                if (mkey == null)
                {
                    ret = -1;
                    return ret;
                }
                mkey.SetValue("Licen",lice);
                mkey.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Inst_Lic", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = -2;
            }
            return(ret);
        }

        // 有効期間書き込み
        public static int Inst_Period_Put(string peri)
        {
            int ret = 0;
            RegistryKey mkey;
            try
            {
                // Same return codes as Inst_Licen_Put, here for the Period value.
                mkey = Registry.CurrentUser.OpenSubKey("DORSABEX",true);
                if (mkey == null)
                {
                    ret = -1;
                    return ret;
                }
                mkey.SetValue("Period",peri);
                mkey.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Inst_Peri3", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = -2;
            }
            return (ret);
        }


        // 初回使用日付取得
        public static string Inst_First_Get()
        {
            string ret = "";
            try
            {
                RegistryKey mkey;
                mkey = Registry.CurrentUser.OpenSubKey("DORSABEX");
                if (mkey == null)
                {
                    return ret;
                }
                // Value name Fperiod, which Inst_PeriodCheck reads before falling back to Period.
                ret = (string)mkey.GetValue("Fperiod");
                mkey.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Inst_Peri1", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = "";
            }
            return ret;
        }
        // 初回使用日付書き込み
        public static int Inst_First_Put(string peri)
        {
            int ret = 0;
            RegistryKey mkey;
            try
            {
                // Same return codes as Inst_Licen_Put, here for the Fperiod value that
                // Inst_First_Get reads.
                mkey = Registry.CurrentUser.OpenSubKey("DORSABEX", true);
                if (mkey == null)
                {
                    ret = -1;
                    return ret;
                }
                mkey.SetValue("Fperiod",peri);
                mkey.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Inst_Peri3", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = -2;
            }
            return (ret);
        }

        
        // MACアドレス取得
        public static string Get_MacAdr()
        {
            string ret = "";
            NetworkInterface[] nif = NetworkInterface.GetAllNetworkInterfaces();

            // Only interfaces that are Up are looked at. Their unicast and gateway addresses are
            // only written to the console.
            foreach (NetworkInterface ni in nif)
            {
                //動作中のものに限定
                if (ni.OperationalStatus != OperationalStatus.Up)
                    continue;
                IPInterfaceProperties ip_prop = ni.GetIPProperties();
                UnicastIPAddressInformationCollection ipargColl = ip_prop.UnicastAddresses;

                foreach (UnicastIPAddressInformation ipInfo in ipargColl)
                {
                    Console.WriteLine(ipInfo.Address.ToString());
                }

                GatewayIPAddressInformationCollection ipgwColl = ip_prop.GatewayAddresses;

                foreach (GatewayIPAddressInformation gwInfo in ipgwColl)
                {
                    Console.WriteLine(gwInfo.Address.ToString());
                }

                PhysicalAddress pp_adr = ni.GetPhysicalAddress();
                Console.WriteLine("MAC address:" + pp_adr.ToString());

                // Overwritten on each pass, so the result is the physical address of the last Up
                // interface in the order GetAllNetworkInterfaces lists them, as hex digits without
                // separators, or "" if no interface is Up.
                ret = pp_adr.ToString();
            }
            return ret;
        }
        

        /// <summary>
        /// ライセンスキーチェック
        /// </summary>
        /// <param name="lice">ライセンスキー</param>
        /// <returns>正常:0 未登録:-1</returns>
        public static int Inst_LicenCheck(string lice, int opt)
        {
            int i;
            int fin = 0;
            int w_nn = 0;
            int w_sou = 0;
            int w_amari = 0;
            int wc;
            string w_lic = "";
            string w_lico = "";

            // lice must not be null, since its Length is read without a check.
            wc = lice.Length;

            if(wc < 13)
                return -1;
            // With opt 0 the key must be exactly 13 characters. Otherwise it may also carry a
            // suffix equal to G_sys.licen_op, and any other suffix or length returns -1.
            if (opt == 0)
            {
                if (wc != 13)
                    return -1;
                w_lic = lice;
            }
            else
            {

                if (wc != 13 && wc != (13 + G_sys.licen_op.Length))
                    return -1;

                w_lic = lice.Substring(0, 13);
                if (wc == (13 + G_sys.licen_op.Length))
                {
                    w_lico = lice.Substring(13, G_sys.licen_op.Length);
                    if (!w_lico.Equals(G_sys.licen_op))
                        return -1;
                }
               
            }


            // Cleared first so that a failed check leaves no option string behind.
            G_sys.licen_opstr = "";

            // Each of the 13 characters is looked up in lic_tbl, and the value at the same index
            // in lic_etbl goes into lic_w[i]; a character not in the table stops the loop with -2.
            // lic_w is written even when the check fails later.
            for (i = 0; i < w_lic.Length; i++)
            {
                string w_key;
                int fb = 0;
                int key_i;

                w_key = w_lic.Substring(i,1);
                
                for (key_i = 0; key_i < G_sys.lic_tbl.Length; key_i++)
                {
                    if (w_key == G_sys.lic_tbl[key_i])
                    {
                        fb = 1;
                        break;
                    }
                }
                if (fb != 1)
                {
                    fin = -2;       // 翻訳エラー 
                    break;
                }
                G_sys.lic_w[i] = G_sys.lic_etbl[key_i];
            }

            if (fin == 0)
            {   // 地文字チェック
                // Checksum rule: let S be the sum of lic_w[0..11] without lic_w[5]. lic_w[12] must
                // equal S % 34, else -3, and (S + lic_w[12]) % 34 must equal lic_w[5], else -4.
                // For S = 100 that means lic_w[12] = 32 and, since 132 % 34 = 30, lic_w[5] = 30.
                for (i = 0; i < 12; i++)
                {
                    w_nn += G_sys.lic_w[i];
                }
                w_nn = w_nn - G_sys.lic_w[5];     // 分母からちの文字を抜く

                w_amari = w_nn % 34;
                if(w_amari == G_sys.lic_w[12])
                {
                    w_nn = w_nn + w_amari;
                    w_sou = w_nn % 34;
                    if (w_sou != G_sys.lic_w[5])
                    {
                        fin = -4;       // ちチェックエラー
                    }
                }
                else
                {
                    fin = -3;       // 地文字チェックエラー 
                }

            }

            // Only a fully passed check publishes the suffix, or "" when there was none.
            if(fin == 0)
                G_sys.licen_opstr = w_lico;

            return fin;
        }
    }
}
