/*
 * Holds one shared set of text-search options: the search term as bytes, a case flag, a whole-word
 * flag, two direction flags and a new-search flag. Callers get the single instance from
 * GetInstance and read or write its properties, so a value set by one caller is seen by every
 * other.
 */
namespace Builder.PDF.Core;

/// <summary>
/// 搜尋資訊
/// </summary>
public class PDFFindInfo
{
    /// <summary>
    /// Private, so instances come only from GetInstance. It starts with a null search word and
    /// every flag false.
    /// </summary>
    private PDFFindInfo( )
    {
        m_searchword = null;
        m_matchcase = false;
        m_wholeword = false;
        m_down = false;
        m_up = false;
        m_bnewsearch = false;
    }
    /// <summary>
    /// unsafe pattern
    /// </summary>
    public static PDFFindInfo GetInstance( )
    {
        // The object is created on the first call and stored in the static field. Later calls
        // return that same object.
        if( m_instance == null )
        {
            return m_instance = new PDFFindInfo( );
        }
        return m_instance;
    }
    #region 表格設定屬性
    /// <summary>
    /// 要搜索字串屬性
    /// </summary>
    public byte[] SearchWord
    {
        get
        {
            return m_searchword;
        }
        set
        {
            m_searchword = value;
        }
    }
    /// <summary>
    /// 區分大小寫
    /// </summary>
    public bool MatchCase
    {
        get
        {
            return m_matchcase;
        }
        set
        {
            m_matchcase = value;
        }
    }
    public bool WholeWord
    {
        get
        {
            return m_wholeword;
        }
        set
        {
            m_wholeword = value;
        }
    }
    /// <summary>
    /// Down and Up are stored independently. Neither setter changes the other, so both can be true
    /// or both false.
    /// </summary>
    public bool Down
    {
        get
        {
            return m_down;
        }
        set
        {
            m_down = value;
        }
    }
    public bool Up
    {
        get
        {
            return m_up;
        }
        set
        {
            m_up = value;
        }
    }
    /// <summary>
    /// 是否要開始新的搜尋
    /// </summary>
    public bool BnewSearch
    {
        get
        {
            return m_bnewsearch;
        }
        set
        {
            m_bnewsearch = value;
        }
    }
    #endregion
    /// <summary>
    /// Null until the first GetInstance call. After that it keeps the one shared instance.
    /// </summary>
    static private PDFFindInfo m_instance;
    private byte[] m_searchword;
    private bool m_matchcase;
    private bool m_wholeword;
    private bool m_down;
    private bool m_up;
    private bool m_bnewsearch;
}
