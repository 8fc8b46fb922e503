namespace OpenCvShp_Ap
{
    // フォルダ情報
    static class G_dir
    {
        public static string home_dir = "";     // ホームフォルダ（SEKOU_IK.db の場所）
        public static string bukken_dir = "";   // 物件フォルダ　<home>/<物件>_<yyyyMMdd>
    }
}
