namespace IDRSNET
{
    /// <summary>
    /// 폰트 종류
    /// </summary>
    public enum FontType
    {
        /// <summary>
        /// IDRS_FONT_ARIAL 폰트와 같음
        /// </summary>
        Arial = 0,
        /// <summary>
        /// IDRS_FONT_TIMES_NEW_ROMAN 폰트와 같음
        /// </summary>
        TimesNewRoman = 1,
        /// <summary>
        /// IDRS_FONT_COURIER_NEW 폰트와 같음
        /// </summary>
        CourierNew = 2,
        /// <summary>
        /// IDRS_FONT_BATANG 폰트와 같음
        /// </summary>
        Batang = 3,
        /// <summary>
        /// IDRS_FONT_PMINCHO 폰트와 같음
        /// </summary>
        PMincho = 4,
        /// <summary>
        /// IDRS_FONT_SIMSUN 폰트와 같음
        /// </summary>
        SimSun = 5,
        /// <summary>
        /// IDRS_FONT_PMINGLIU 폰트와 같음
        /// </summary>
        PMingliu = 6,
        /// <summary>
        /// IDRS_FONT_TIMES 폰트와 같음
        /// </summary>
        Times = 7,
        /// <summary>
        /// IDRS_FONT_HELVETICA 폰트와 같음
        /// </summary>
        Helvetica = 8,
        /// <summary>
        /// IDRS_FONT_COURIER 폰트와 같음
        /// </summary>
        Courier = 9,
        /// <summary>
        /// IDRS_FONT_TIMES_CY 폰트와 같음
        /// </summary>
        TimesCyrillic = 10,
        /// <summary>
        /// IDRS_FONT_HELVETICA_CY 폰트와 같음
        /// </summary>
        HelveticaCyrillic = 11,
        /// <summary>
        /// IDRS_FONT_COURIER_CY폰트와 같음
        /// </summary>
        CourierCyrillic = 12,
        /// <summary>
        /// IDRS_FONT_FREESANS 폰트와 같음
        /// </summary>
        FreeSans = 13,
        /// <summary>
        /// IDRS_FONT_FREESERIF 폰트와 같음
        /// </summary>
        FreeSerif = 14,
        /// <summary>
        /// IDRS_FONT_APPLE_MYUNGJO 폰트와 같음
        /// </summary>
        Myungjo = 17,
        /// <summary>
        /// IDRS_FONT_HIRAMINPRO_W3 폰트와 같음
        /// </summary>
        HiraginoMinchoProW3 = 18,
        /// <summary>
        /// IDRS_FONT_SIL_KAI_REG 폰트와 같음
        /// </summary>
        SIL_Kai_Reg_Jian = 19,
        /// <summary>
        /// IDRS_FONT_DFKAISHU 폰트와 같음
        /// </summary>
        DFKaiShu = 20,
        /// <summary>
        /// IDRS_FONT_ARIAL_UNICODE 폰트
        /// </summary>
        ArialUnicode = 21
    }

    /// <summary>
    /// 폰트 종류
    /// </summary>
    public enum eFontType
    {
        /// <summary>
        /// Arial 폰트
        /// </summary>
        IDRS_FONT_ARIAL = 1,
        /// <summary>
        /// Times New Roman 폰트
        /// </summary>
        IDRS_FONT_TIMES_NEW_ROMAN,
        /// <summary>
        /// Courier New 폰트
        /// </summary>
        IDRS_FONT_COURIER_NEW,
        /// <summary>
        /// Korean(Windows) 폰트
        /// </summary>
        IDRS_FONT_BATANG,
        /// <summary>
        /// Japanese(Windows) 폰트
        /// </summary>
        IDRS_FONT_PMINCHO,
        /// <summary>
        /// Chinese Simplified(Windows) 폰트
        /// </summary>
        IDRS_FONT_SIMSUN,
        /// <summary>
        /// Chinese Traditional(Windows) 폰트
        /// </summary>
        IDRS_FONT_PMINGLIU,
        /// <summary>
        /// Times(Windows) 폰트
        /// </summary>
        IDRS_FONT_TIMES,
        /// <summary>
        /// Helvetica(Windows) 폰트
        /// </summary>
        IDRS_FONT_HELVETICA,
        /// <summary>
        /// Courier(Windows) 폰트
        /// </summary>
        IDRS_FONT_COURIER,
        /// <summary>
        /// Times Cyrillic(Windows) 폰트
        /// </summary>
        IDRS_FONT_TIMES_CY,
        /// <summary>
        /// Helvetica Cyrillic(Windows) 폰트
        /// </summary>
        IDRS_FONT_HELVETICA_CY,
        /// <summary>
        /// Courier Cyrillic(Windows) 폰트
        /// </summary>
        IDRS_FONT_COURIER_CY,
        /// <summary>
        /// FreeSanse 폰트
        /// </summary>
        IDRS_FONT_FREESANS,
        /// <summary>
        /// FreeSerif 폰트
        /// </summary>
        IDRS_FONT_FREESERIF,
        /// <summary>
        /// Reserved 폰트
        /// </summary>
        IDRS_FONT_RESERVED,
        /// <summary>
        /// Korean(macOS) 폰트
        /// </summary>
        IDRS_FONT_APPLE_MYUNGJO,
        /// <summary>
        /// Japanese(macOS) 폰트
        /// </summary>
        IDRS_FONT_HIRAMINPRO_W3,
        /// <summary>
        /// Chinese Simplified(macOS) 폰트
        /// </summary>
        IDRS_FONT_SIL_KAI_REG,
        /// <summary>
        /// Chiinese Traditional(macOS) 폰트
        /// </summary>
        IDRS_FONT_DFKAISHU,
        /// <summary>
        ///  Arial Bold 폰트
        /// </summary>
        IDRS_FONT_ARIAL_BOLD,
        /// <summary>
        /// Arial Italic 폰트
        /// </summary>
        IDRS_FONT_ARIAL_ITALIC,
        /// <summary>
        /// Arial Bold Italic 폰트
        /// </summary>
        IDRS_FONT_ARIAL_BOLD_ITALIC,
        /// <summary>
        /// Times New Roman Bold 폰트
        /// </summary>
        IDRS_FONT_TIMES_NEW_ROMAN_BOLD,
        /// <summary>
        /// Times New Roman Italic 폰트
        /// </summary>
        IDRS_FONT_TIMES_NEW_ROMAN_ITALIC,
        /// <summary>
        /// Times New Roman Bold Italic 폰트
        /// </summary>
        IDRS_FONT_TIMES_NEW_ROMAN_BOLD_ITALIC,
        /// <summary>
        /// Courier New Bold 폰트
        /// </summary>
        IDRS_FONT_COURIER_NEW_BOLD,
        /// <summary>
        /// Courier New Italic 폰트
        /// </summary>
        IDRS_FONT_COURIER_NEW_ITALIC,
        /// <summary>
        /// Courier New Bold Italic 폰트
        /// </summary>
        IDRS_FONT_COURIER_NEW_BOLD_ITALIC }

    /// <summary>
    /// Target OS 설정
    /// </summary>
    public enum eTargetOs
    {
        /// <summary>
        /// 실행되는 OS와 동일
        /// </summary>
        IDRS_TARGET_OS_DEFAULT,
        /// <summary>
        /// Windows
        /// </summary>
        IDRS_TARGET_OS_WINDOWS,
        /// <summary>
        /// macOS
        /// </summary>
        IDRS_TARGET_OS_MACOS
    };
}
