namespace OpenCvShp_Ap
{
    // File I/O
    class DtConst
    {
        // write file extent
        public const string fl_jpgext = ".jpg"; // ファイル拡張子

        // test file name
        public const string prn_testnm = "prntmp";  //  test file name

        // 台割ファイル固定ID
        public const int daifl_id = 170516;     // 台割ファイル固定リビジョン
        
    }
}
